namespace DeviceMonitor.Core.Models
{
    /// <summary>
    /// Input state on snapshot
    /// </summary>
    public enum InputState
    {
        /// <summary>
        /// No violation
        /// </summary>
        NoViolation,

        /// <summary>
        /// Violation
        /// </summary>
        Violation,

        /// <summary>
        /// Lock
        /// </summary>
        Lock,

        /// <summary>
        /// Tamper
        /// </summary>
        Tamper,

        /// <summary>
        /// Unused
        /// </summary>
        Unused,

        /// <summary>
        /// No information
        /// </summary>
        NoInformation
    }
}
