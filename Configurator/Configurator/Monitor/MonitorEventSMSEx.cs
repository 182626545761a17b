/*
 * Displays an SMS report fragment parsed by the fragmented-message base. The fragment number and
 * displayable text fill a replaceable static pattern. The event is shown in blue in the log and is
 * classed as debug output.
 */
using System.Drawing;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
    using System;

    public class MonitorEventSMSEx : MonitorEventFragmentedMessageEx
    {
        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventSMSEx(IDeviceEventManager deviceEventManager, System.DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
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
            // A null or empty pattern keeps the current one for all instances.
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override Color getColorForLogGUI()
        {
            return System.Drawing.Color.Blue;
        }

        public override bool isDebug()
        {
            return true;
        }

        private static string _pattern = "Report {0} {1}";
    }
}
