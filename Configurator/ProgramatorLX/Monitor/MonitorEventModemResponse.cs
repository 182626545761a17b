/*
 * Formats a modem response fragment as text using a replaceable class-wide pattern and flags it as
 * debug output.
 */
using System;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventModemResponse : MonitorEventFragmentedMessage
    {
        private static string _pattern = "ModemResponse {0} {1}";

        public MonitorEventModemResponse(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber, input, offset)
        { }

        public override string ToString()
        {
            return _pattern.Replace("{0}", this.fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
        }

        public static void setPattern(string pat)
        {
            // Null or empty patterns are rejected; any other string replaces the pattern for all
            // instances, even one with no placeholders.
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override bool isDebug()
        {
            return true;
        }
    }
}
