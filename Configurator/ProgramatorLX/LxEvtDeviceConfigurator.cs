/*
 * Adds helpers that each append one event_info entry to the inherited evt list for an on/off pair
 * of events. Each helper looks up the entry's display name in the ResourceManager for the given
 * culture and advances evt_id by two, so an entry gets ids n and n+1. Input and facility entries
 * can also carry code strings from the static tables, which hold two codes for each number. The
 * order in which callers invoke the helpers therefore decides every entry's ids.
 */
using LXEventType = Configurator.Devices.Events.LXEventType;
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Memory;
using ProgramatorLX.Common;

using ProgramatorLX.Localization;

namespace ProgramatorLX {
    /// <summary>
    /// Summary description for LxEvtConfigurator.
    /// </summary>
    public class LxEvtDeviceConfigurator : EvtDeviceConfigurator {
        public LxEvtDeviceConfigurator(ResourceManager resourceManager, ENDeviceType deviceType, LocalizactionConstans resourceConstans)
            : base(resourceManager, deviceType, resourceConstans) {
        }

        protected void addInputSIA(byte nr, ushort flags, CultureInfo cul) {
            // Number 0 selects the Tamper resource; any other number uses Input followed by the
            // number, so nr 3 looks up Input3.
            string fname = nr == 0 ? "Tamper" : "Input" + nr;

            // Codes come in pairs: the on code is at index 2*nr and the off code at 2*nr+1, so nr
            // 1 reads indexes 2 and 3. Each table holds 18 entries, so nr 0 gets the empty pair
            // and nr 9 or above throws IndexOutOfRangeException.
            string cid_on  = cid_codes[nr * 2];
            string cid_off = cid_codes[nr * 2 + 1];
            string sia_on  = sia_codes[nr * 2];
            string sia_off = sia_codes[nr * 2 + 1];

            evt.Add(new Memory.event_info(_ResourceManager.GetString(fname, cul),
                resourceConstans.Naruszenie, resourceConstans.Powrot,
                cid_on, cid_off, sia_on, sia_off, (uint)flags, evt_id + 0, LXEventType.INPUT_ON, nr, evt_id + 1, LXEventType.INPUT_OFF, nr));

            evt_id += 2;
        }

        /// <summary>
        /// Builds the same input entry as addInputSIA but without code strings, using flags
        /// supplied by the caller.
        /// </summary>
        protected void addInput(byte nr, uint flags, CultureInfo cul) {
            string fname = nr == 0 ? "Tamper" : "Input" + nr;

            evt.Add(new Memory.event_info(_ResourceManager.GetString
                 (fname, cul), resourceConstans.Naruszenie, resourceConstans.Powrot,
                 flags, evt_id + 0, LXEventType.INPUT_ON, nr, evt_id + 1, LXEventType.INPUT_OFF, nr));
            evt_id += 2;
        }

        private static string[] cid_codes = new string[] { string.Empty, string.Empty, "114000999", "314000999", "112000999", "312000999", "140000999", "340000999", "130000999", "330000999", "111000999", "311000999", "134100999", "334100999", "115100999", "315100999", "135700999", "335700999" };
        private static string[] sia_codes = new string[] { string.Empty, string.Empty, "BA999", "BH999", "PA999", "PH999", "CL999", "OP999", "AT999", "AR999", "FA999", "FH999", "YX999", "YZ999", "TA998", "TR998", "TA999", "TR999" };

        protected void addInputLock(byte nr, CultureInfo cul) {
            // nr 0 gives InputLockTamper; any other number is appended as is, so nr 2 gives
            // InputLock2.
            string fname = "InputLock" + ((nr == 0) ? "Tamper" : nr.ToString());

            uint flags = 3865u;

            evt.Add(new Memory.event_info(_ResourceManager.GetString(fname, cul),
                resourceConstans.Zalaczone, resourceConstans.Wylaczone,
                flags, (int)evt_id, LXEventType.INPUT_LOCK, nr, (int)evt_id + 1, LXEventType.INPUT_UNLOCK, nr));
            evt_id += 2;
        }

        protected void addOutput(byte nr, CultureInfo cul) {
            // nr 0 gives OutputSabotaz, nr 1 gives OutputDodatkowe and nr 2 gives
            // OutputDodatkowe1, so the numeric suffix is one less than nr.
            string fname = nr == 0 ? "OutputSabotaz" : "OutputDodatkowe" + ((nr == 1) ? string.Empty : (nr - 1).ToString());

            uint flags = 1052443u;

            evt.Add(new Memory.event_info(_ResourceManager.GetString(fname, cul),
                resourceConstans.Zalaczone, resourceConstans.Wylaczone,
                flags, (int)evt_id, LXEventType.OUTPUT_ON, nr, (int)evt_id + 1, LXEventType.OUTPUT_OFF, nr));
            evt_id += 2;
        }

        protected void addPart(byte nr, CultureInfo cul) {
            // Resource names count from one, so part 0 looks up Strefa1.
            string fname = "Strefa" + (nr + 1).ToString();

            uint flags = 7963u;

            evt.Add(new Memory.event_info(_ResourceManager.GetString(fname, cul),
            resourceConstans.Naruszenie, resourceConstans.Powrot,
            flags, (int)evt_id, LXEventType.ZONE_ARM, nr, (int)evt_id + 1, LXEventType.ZONE_DISARM, nr));
            evt_id += 2;
        }

        protected void addTimeout(byte nr, string name, CultureInfo cul) {
            uint flags = 69403u;

            // Unlike the other helpers, the first id goes to TIMEOUT_OFF and the second to
            // TIMEOUT_ON.
            evt.Add(new Memory.event_info(_ResourceManager.GetString(name, cul),
                resourceConstans.Zanik, resourceConstans.Powrot,
                flags, (int)evt_id, LXEventType.TIMEOUT_OFF, nr, (int)evt_id + 1, LXEventType.TIMEOUT_ON, nr));
            evt_id += 2;
        }

        protected void addFacility(byte nr, uint flags, CultureInfo cul) {
            // fs_names holds a single entry, so only nr 0 is valid; it reads the codes at indexes
            // 0 and 1.
            evt.Add(new Memory.event_info(_ResourceManager.GetString(fs_names[nr], cul),
                resourceConstans.Zalaczone, resourceConstans.Wylaczone,
                fs_cid[nr * 2], fs_cid[nr * 2 + 1], fs_sia[nr * 2], fs_sia[nr * 2 + 1], flags, evt_id + 0, LXEventType.FACILITY_LOCK, nr, evt_id + 1, LXEventType.FACILITY_UNLOCK, nr));
            evt_id += 2;
        }

        private static string[] fs_cid = new string[] { "190100999", "" };
        private static string[] fs_sia = new string[] { "XX999", "" };
        private static string[] fs_names = new string[] { "lblMonitInputLimitSMS" };
    }
}
