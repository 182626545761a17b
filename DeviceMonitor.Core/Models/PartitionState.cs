namespace DeviceMonitor.Core.Models
{
    /// <summary>
    /// Partition state on snapshot
    /// </summary>
    public enum PartitionState
    {
        /// <summary>
        /// Disarmed
        /// </summary>
        Disarmed = 0,

        /// <summary>
        /// Stay day
        /// </summary>
        StayDay = 1,

        /// <summary>
        /// Arm away
        /// </summary>
        ArmAway = 2,

        /// <summary>
        /// Sleep night
        /// </summary>
        SleepNight = 4
    }
}
