using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Sequential layout with Pack = 1 and no padding: six bytes followed by a ushort, 8 bytes in
    /// all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct event_options_config_s
    {
        /// <summary>
        /// Event type
        /// </summary>
        public byte event_type;

        /// <summary>
        /// Event number (event id)
        /// </summary>
        public byte event_number;

        /// <summary>
        /// Priority
        /// </summary>
        public byte event_priority;

        /// <summary>
        /// Event options (0-bypass, 1-buzz)
        /// </summary>
        public byte event_options;

        /// <summary>
        /// Remote notification mask
        /// </summary>
        public byte event_output_notify_mask;

        /// <summary>
        /// Event SMS text index
        /// </summary>
        public byte event_sms_text_index;

        /// <summary>
        /// Number bitmask
        /// </summary>
        public ushort event_sms_numbers_bitmask;
    };
}
