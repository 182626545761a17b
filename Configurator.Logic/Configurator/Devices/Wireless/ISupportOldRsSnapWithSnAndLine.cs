namespace Configurator.Devices.Wireless
{
    /// <summary>
    /// ISupportOldRsSnapWithSnAndLineModel interface.
    /// </summary>
    public interface ISupportOldRsSnapWithSnAndLine : IWirelessDeviceInfo
    {
        /// <summary>
        /// Gets the line number for the associated device.
        /// Usable only if the device supports OLD RS Snap (Card Active Guard devices).
        /// </summary>
        uint LineNum { get; set; }

        /// <summary>
        /// Gets or sets secret sync counter for the associated device.
        /// Usable only if the device supports OLD RS Snap (Card Active Guard devices).
        /// </summary>
        uint SyncCounter { get; set; }
    }
}
