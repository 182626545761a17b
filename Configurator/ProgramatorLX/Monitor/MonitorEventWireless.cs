/*
 * Extends the base event with a signal level taken from the fourth byte at offset, and appends it
 * to the base text as a percentage.
 */
using System;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventWireless : MonitorEventEvent
    {
        public readonly byte signal_level;

        public MonitorEventWireless(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base (ev, hundreth, sq_Sq, sq_Ber, input, offset)
        {
            // A shorter buffer leaves the level at zero.
            if (input.Length >= offset + 4)
            {
                this.signal_level = input[offset + 3];
            }
        }

        public override string ToString() {
            return base.ToString() + "; Signal strength: " + signal_level.ToString() + "%";
        }
    }
}
