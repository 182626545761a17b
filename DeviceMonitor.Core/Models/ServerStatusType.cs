namespace DeviceMonitor.Core.Models
{
    /// <summary>
    /// Type of server status
    /// </summary>
    public enum ServerStatusType
    {
        /// <summary>
        /// Device disconnected
        /// </summary>
        Disconnected,

        /// <summary>
        /// Device connected
        /// </summary>
        Connected
    }
}
