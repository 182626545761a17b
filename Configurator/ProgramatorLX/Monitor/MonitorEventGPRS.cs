/*
 * Formats a GPRS report fragment with a class-wide pattern that defaults to the same text as the
 * SMS and command variants; it is shown in blue and flagged as debug.
 */
using System;
using System.Drawing;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventGPRS : MonitorEventFragmentedMessage
    {
        private static string  _pattern = "Report {0} {1}";

        public MonitorEventGPRS(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber, input, offset)
        { }

        public override string ToString()
        {
            // With the default pattern, fragment 3 gives "Report 3 " followed by the
            // getDisplayable form of info.
            return _pattern.Replace("{0}", this.fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
        }

        public static void setPattern(string pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override Color getColorForLogGUI()
        {
            return Color.Blue;
        }

        public override bool isDebug()
        {
            return true;
        }
    }
}
