using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    using System;

    /// <summary>
    /// Message with Level of importance
    /// </summary>
    public class MonitorEventDebugStringEx : MonitorEventEx
    {
        private readonly byte level;

        /// <summary>
        /// Is used to indicate if a '\0' char was found.
        /// </summary>
        private readonly bool _nullCharFound = true;

        /// <summary>
        /// Is used to indicate if a '\0' char was found. Otherwise MonitorFields.info will not be considered 0-terminated
        /// string (MonitorRecord.NULL_TERM == 0x00).
        /// </summary>
        public bool isNullCharFound()
        {
            return _nullCharFound;
        }

        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventDebugStringEx(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // Only the level byte is checked for. When it is missing, level stays 0 and info stays
            // null.
            if (input.Length >= offset + 1)
            {
                level = input[offset];
                offset++;
                // The string starts right after the level byte.
                info = this.getNullTerminatedString(input, offset, out _nullCharFound);
            }
        }

        public String getInfo()
        {
            return info;
        }
        public byte getLevel()
        {
            return level;
        }

        internal void setInfo(String p)
        {
            info = p;
        }
        protected String info { get; private set; }

        public override string ToString()
        {
            // The pattern is static and has no setter in this class, so the default text is always
            // used.
            return _pattern
                .Replace("{0}", level.ToString())
                .Replace("{1}", MonitorEvent.getDisplayable(info));
        }
        public override bool isDebug()
        {
            return true;
        }
        private static string _pattern = "MonitorEventDebugStringEx {0} {1}";
    }
}
