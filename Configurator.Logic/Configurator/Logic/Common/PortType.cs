namespace Configurator.Logic.Common
{
    /// <summary>
    /// Type of port, there is only three possible ways of connecting to any device.
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// BT connection type.
        /// </summary>
        Bluetooth,

        /// <summary>
        /// RS232 connection type.
        /// </summary>
        RS232,

        /// <summary>
        /// USB connection type.
        /// </summary>
        USB
    }
}
