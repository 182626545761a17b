/*
 * Displays a modem response fragment parsed by the fragmented-message base. The fragment number
 * and displayable text are filled into a static pattern that setPattern can replace. The event is
 * classed as debug output.
 */
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    using System;

    public class MonitorEventModemResponseEx : MonitorEventFragmentedMessageEx
    {
        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventModemResponseEx(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, input, offset)
        {
        }

        public override string ToString()
        {
            // {0} receives the fragment number and {1} the displayable text.
            return _pattern
                .Replace("{0}", fragment.ToString())
                .Replace("{1}", MonitorEvent.getDisplayable(info));
        }

        public static new void setPattern(string pat)
        {
            // A null or empty pattern leaves the current one in place.
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override bool isDebug()
        {
            return true;
        }

        private static string _pattern = "ModemResponseEx {0} {1}";
    }
}
