namespace DeviceMonitor.Core.Models
{
    /// <summary>
    /// Theme type
    /// </summary>
    public enum Theme
    {
        /// <summary>
        /// Light
        /// </summary>
        Light = 0,

        /// <summary>
        /// Dark
        /// </summary>
        Dark = 1
    }
}
