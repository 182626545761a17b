/*
 * Plain data holder that pairs an event name with three boolean flags, set once by its constructor
 * and exposed as public mutable fields.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace Memory
{
    public class ag_event_info
    {
        public string evt_name;
        public bool allow_to_send, allow_to_send_by_sms, no_data_with_evt;

        public ag_event_info(string evt_name, bool allow_to_send,
            bool allow_to_send_by_sms, bool no_data_with_evt)
        {
            this.evt_name = evt_name;

            this.allow_to_send = allow_to_send;
            this.allow_to_send_by_sms = allow_to_send_by_sms;
            this.no_data_with_evt = no_data_with_evt;
        }
    }
}
