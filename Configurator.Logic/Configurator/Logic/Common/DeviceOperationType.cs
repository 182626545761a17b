namespace Configurator.Logic.Common
{
    /// <summary>
    /// Available operations with connected or waiting device.
    /// </summary>
    public enum DeviceOperationType
    {
        /// <summary>
        /// Default value of the enum, used when no operation is pending.
        /// </summary>
        None,
        /// <summary>
        /// The remaining members each name one operation the tool can run against a device.
        /// </summary>
        Read,
        Write,
        Firmware,
        History,
        RestoreDefaults
    }
}
