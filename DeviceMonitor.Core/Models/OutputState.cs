namespace DeviceMonitor.Core.Models
{
    ///<summary>
    /// Output state on snapshot
    ///</summary>
    public enum OutputState
    {
        /// <summary>
        /// Off
        /// </summary>
        Off,

        /// <summary>
        /// On
        /// </summary>
        On
    }
}
