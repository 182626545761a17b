namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails
{
    /// <summary>
    /// IDeviceSerializer interface.
    /// </summary>
    public interface IDeviceSerializer
    {
        /// <summary>
        /// Serialize model to byte array.
        /// </summary>
        /// <param name="wdi">Model to serialize.</param>
        /// <returns>Byte array memory representation.</returns>
        byte[] ToByteArray(ISupportOldRsSnapWithSnAndLine wdi);

        /// <summary>
        /// Deserialize input to model.
        /// </summary>
        /// <param name="data">The input raw data.</param>
        /// <returns>Configured wireless device info instance.</returns>
        IWirelessDeviceInfo FromByteArray(byte[] data);

        /// <summary>
        /// Deserialize WiLessData to model.
        /// </summary>
        /// <param name="data">The input WiLessData.</param>
        /// <returns>Configured wireless device info instance.</returns>
        ISupportOldRsSnapWithSnAndLine FromWiLessData(WiLessData data);
    }
}
