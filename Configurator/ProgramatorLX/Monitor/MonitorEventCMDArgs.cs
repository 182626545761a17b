/*
 * Formats a command-and-arguments monitor event as text from the inherited fragment number and
 * info, using a class-wide pattern that setPattern can replace, and getMixedMessageType tags it as
 * COMMAND_AND_ARGS.
 */
using MixedMessageType = Configurator.Logic.Monitor.MixedMessageType;
using System;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventCMDArgs : MonitorEventFragmentedMessage
    {
        private static string _pattern = "Report {0} {1}";

        public MonitorEventCMDArgs(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber, input, offset)
        { }

        public override string ToString()
        {
            // Plain Replace, not string.Format: every {0} becomes the fragment number and every
            // {1} becomes the getDisplayable form of info.
            return _pattern.Replace("{0}", this.fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
        }

        public static void setPattern(string pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override MixedMessageType getMixedMessageType()
        {
            return MixedMessageType.COMMAND_AND_ARGS;
        }
    }
}
