namespace DeviceMonitor.Core.Utils
{
    /// <summary>
    /// enum for combobox
    /// </summary>
    public enum ListenMode
    {
        /// <summary>
        /// stop listening
        /// </summary>
        Stop = 0x00,

        /// <summary>
        /// Start listening
        /// </summary>
        Play = 0x01,

        /// <summary>
        /// Pause listening
        /// </summary>
        Pause = 0x02
    }

    /// <summary>
    /// enum for working mode 
    /// </summary>
    public enum WorkingMode
    {
        /// <summary>
        /// normal working
        /// </summary>
        Normal = 0x00,

        /// <summary>
        /// get events from timer
        /// </summary>
        MockAllEvents = 0x01,

        /// <summary>
        /// get events from web-service
        /// </summary>
        MockService = 0x02
    }

    /// <summary>
    /// enum for mobile device tech info
    /// </summary>
    public enum MobileTechType
    {
        /// <summary>
        /// no signal
        /// </summary>
        NoSignal = 0,

        /// <summary>
        /// 2G type
        /// </summary>
        _2G = 1,

        /// <summary>
        /// 3G type
        /// </summary>
        _3G = 2,

        /// <summary>
        /// LTE
        /// </summary>
        _LTE = 3
    }
}
