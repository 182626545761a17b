/*
 * Accepts a buffer and offset but reads neither; only the base MonitorEvent fields are kept.
 */
using System;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventMultiString : MonitorEvent
    {
        public MonitorEventMultiString(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber) { }
    }
}
