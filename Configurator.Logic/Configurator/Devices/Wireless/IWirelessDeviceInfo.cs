using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;

namespace Configurator.Devices.Wireless
{
    /// <summary>
    /// Defines the wireless Device Info class.
    /// </summary>
    public enum WirelessDeviceClass
    {
        /// <summary>
        /// Unknown (default).
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// Input.
        /// </summary>
        INPUT = 1,

        /// <summary>
        /// Remote device.
        /// </summary>
        REMOTE = 2,

        /// <summary>
        /// Output.
        /// </summary>
        OUTPUT = 3
    }

    /// <summary>
    /// IWirelessDeviceInfo interface.
    /// </summary>
    public interface IWirelessDeviceInfo
    {
        /// <summary>
        /// Gets the class that device belongs to.
        /// </summary>
        WirelessDeviceClass Class { get; }

        /// <summary>
        /// Gets or sets associated device serial number.
        /// </summary>
        uint Sn { get; set; }

        /// <summary>
        /// Gets prefix for the associated device.
        /// </summary>
        string Prefix { get; }

        /// <summary>
        /// Gets the length of associated device serial number in chars.
        /// </summary>
        int SerialLength { get; }

        /// <summary>
        /// Entry point for a visitor over the concrete device info kinds; each implementation
        /// passes itself to the matching visitor method.
        /// </summary>
        void Accept(WiLessDeviceInfoVisitor visitor);
    }
}
