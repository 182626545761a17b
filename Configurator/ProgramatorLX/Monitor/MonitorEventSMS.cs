/*
 * Formats an SMS report fragment as text with a class-wide pattern that setPattern may swap,
 * colouring it blue in the log view and flagging it as debug.
 */
using System;
using System.Drawing;
using ProgramatorLX.Monitor;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventSMS : MonitorEventFragmentedMessage
    {
        private static string _pattern = "Report {0} {1}";

        public MonitorEventSMS(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber, input, offset)
        { }

        public override string ToString()
        {
            // Replace is literal, so a pattern may omit or repeat {0} and {1}, and any other
            // braces are left untouched.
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
