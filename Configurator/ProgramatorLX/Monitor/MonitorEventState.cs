/*
 * Decodes a state-change record made of a category byte, a state byte and a four-byte value, and
 * renders it through a four-slot pattern: category name, configurable state name, built-in state
 * name, and a value whose formatting depends on the category. All names and labels live in static
 * tables and strings that the static setters replace, so they apply to every instance and should
 * be set before events are printed. PSTN DTMF-end values go through a fixed table, InHAS values
 * are read as a bit set of labels, and all other values print as decimal numbers.
 */
using System;
using System.Drawing;
using ProgramatorLX.Monitor;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventState : MonitorEvent
    {
        /// <summary>
        /// The numeric values match the first index of category_names, category_events and
        /// category_events_orig_codes, so reordering them breaks the lookups.
        /// </summary>
        public enum CATEGORY_TYPE
        {
            GENERAL = 0, PSTN = 1, InHAS,
        }

        public enum CAT_GENERAL_EVENTS {
            SERVICE_CABLE_BEGIN,
            SERVICE_CABLE_END,
            GSM_WATCHDOG,
            GPRS_WATCHDOG,
            SIM_ERROR,
            SIM_OK,
            VOICE_LIMIT_EXCEEDED,
            ETH_CABLE_ERROR,
            ETH_CABLE_10,
            ETH_CABLE_100,
        }

        /// <summary>
        /// The order gives the PSTN state byte; ToString relies on PSTN_DTMF_END being 4.
        /// </summary>
        public enum CAT_PSTN_EVENTS
        {
            PSTN_ONHOOK,
            PSTN_OFFHOOK,
            PSTN_DIALTONE_BEGIN,
            PSTN_DIALTONE_END,
            PSTN_DTMF_END,
            PSTN_TELNUM_VALID,
            PSTN_CID_FORMAT_INVALID,
            PSTN_CID_CRC_INVALID,
            PSTN_CID_VALID,
            PSTN_CID_KISSOFF,
            PSTN_CID_HANDSHAKE,
            PSTN_SIA_HANDSHAKE,
            PSTN_SIA_ACK,
            PSTN_SIA_NAK,
            PSTN_DTMF_HANDSHAKE_NONE,
            PSTN_SIGNALING_END,
            PSTN_IGNORE_NUMBER_DUE_TO_PSTN,
        }
        
        public enum CAT_InHAS_EVENTS
        {
            InHAS_SETTING_PREVENTION_OVERRIDED,
            InHAS_SETTING_PREVENTION,
        }

        /// <summary>
        /// Slots: {0} is the category, {1} the state name, {2} the built-in state name and {3} the
        /// formatted value.
        /// </summary>
        private static string _pattern = "State {0} {1} {2} {3}";
        /// <summary>
        /// Labels for the InHAS value bits and prevention states; they have no initializer, so they
        /// are null until their setters run.
        /// </summary>
        private static string PREVENTION, PREVENTION_OVERRIDED, INPUT_ARMED, WD_ACTIVE_OR_FAILURE, IC_FAILURE_OR_TAMPER,
            AC_FAILURE, BATTERY_FAILURE, ATS_FAILURE, OTHER_FAILURES, ARMED;

        private static string[] category_names = {
            "GENERAL", "PSTN", "InHAS",
        };

        /// <summary>
        /// Display names indexed by category, then state; setCategoryEvent and the prevention
        /// setters overwrite entries. The InHAS row is built from PREVENTION_OVERRIDED and
        /// PREVENTION while those are still null.
        /// </summary>
        private static string[][] category_events = {
            new String[] { "SERVICE CABLE BEGIN", "SERVICE CABLE END", "GSM WATCHDOG", "GPRS WATCHDOG", "SIM ERROR", "SIM OK", "VOICE_LIMIT_EXCEEDED", "ETH_CABLE_ERROR", "ETH_CABLE_10", "ETH_CABLE_100", "ETH_WATCHDOG" },
            new String[] { "PSTN_ONHOOK", "PSTN_OFFHOOK", "PSTN_DIALTONE_BEGIN", "PSTN_DIALTONE_END", "PSTN_DTMF_END", "PSTN_TELNUM_VALID", "PSTN_CID_FORMAT_INVALID", "PSTN_CID_CRC_INVALID", "PSTN_CID_VALID", "PSTN_CID_KISSOFF", "PSTN_CID_HANDSHAKE", "PSTN_SIA_HANDSHAKE", "PSTN_SIA_ACK", "PSTN_SIA_NAK", "PSTN_DTMF_HANDSHAKE_NONE", "PSTN_SIGNALING_END", "PSTN_IGNORE_NUMBER_DUE_TO_PSTN" },
            new String[] { PREVENTION_OVERRIDED, PREVENTION },
        };

        /// <summary>
        /// A parallel table for slot {2}. setCategoryEvent leaves it alone, so it keeps the
        /// built-in names while slot {1} can be renamed, except for the InHAS row, which the
        /// prevention setters update in both tables.
        /// </summary>
        private static string[][] category_events_orig_codes = {
            new String[] { "SERVICE CABLE BEGIN", "SERVICE CABLE END", "GSM WATCHDOG", "GPRS WATCHDOG", "SIM ERROR", "SIM OK", "VOICE_LIMIT_EXCEEDED", "ETH_CABLE_ERROR", "ETH_CABLE_10", "ETH_CABLE_100" },
            new String[] { "PSTN_ONHOOK", "PSTN_OFFHOOK", "PSTN_DIALTONE_BEGIN", "PSTN_DIALTONE_END", "PSTN_DTMF_END", "PSTN_TELNUM_VALID", "PSTN_CID_FORMAT_INVALID", "PSTN_CID_CRC_INVALID", "PSTN_CID_VALID", "PSTN_CID_KISSOFF", "PSTN_CID_HANDSHAKE", "PSTN_SIA_HANDSHAKE", "PSTN_SIA_ACK", "PSTN_SIA_NAK", "PSTN_DTMF_HANDSHAKE_NONE", "PSTN_SIGNALING_END", "PSTN_IGNORE_NUMBER_DUE_TO_PSTN" },
            new String[] { PREVENTION_OVERRIDED, PREVENTION },
        };

        private readonly byte category;
        private readonly byte state;
        private readonly int value;

        public MonitorEventState(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber)
        {
            // Six bytes are needed from offset. With a shorter buffer, category, state and value
            // stay zero, which reads as GENERAL with its first state.
            if (input.Length >= offset + 6)
            {   category = input[offset + 0];
                state = input[offset + 1];
                value = Memory.Common.getLEInt(input, offset + 2);
            }
        }

        public int getCategory()
        {
            return category;
        }

        public int getState()
        {
            return state;
        }

        public static void setPrevention(string prevention)
        {
            PREVENTION = prevention;
            // Writes both tables, so slots {1} and {2} show the same text for this InHAS state.
            category_events[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION] = prevention;
            category_events_orig_codes[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION] = prevention;
        }

        public static void setPreventionOverrided(string preventionOverrided)
        {
            PREVENTION_OVERRIDED = preventionOverrided;
            category_events[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION_OVERRIDED] = preventionOverrided;
            category_events_orig_codes[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION_OVERRIDED] = preventionOverrided;
        }

        public static void setInputArmed(string inputArmed)
        {
            INPUT_ARMED = inputArmed;
        }

        public static void setWdActiveOrFailure(string wdActiveOrFailure)
        {
            WD_ACTIVE_OR_FAILURE = wdActiveOrFailure;
        }

        public static void setIcFailureOrTamper(string icFailureOrTamper)
        {
            IC_FAILURE_OR_TAMPER = icFailureOrTamper;
        }

        public static void setAcFailure(string acFailure)
        {
            AC_FAILURE = acFailure;
        }

        public static void setBatteryFailure(string batteryFailure)
        {
            BATTERY_FAILURE = batteryFailure;
        }

        public static void setAtsFailure(string atsFailure)
        {
            ATS_FAILURE = atsFailure;
        }

        public static void setOtherFailures(string otherFailures)
        {
            OTHER_FAILURES = otherFailures;
        }

        public static void setArmed(string armed)
        {
            ARMED = armed;
        }

        /// <summary>
        /// Out-of-range categories are ignored silently; a null name is stored as given.
        /// </summary>
        public static void setCategoryName(int cat, string name)
        {
            if (cat >= 0 && cat < category_names.Length)
            {
                category_names[cat] = name;
            }
        }

        /// <summary>
        /// Renames one entry of category_events only; an out-of-range category or index changes
        /// nothing.
        /// </summary>
        public static void setCategoryEvent(int cat, int idx, string name)
        {
            if (cat >= 0 && cat < category_events.Length)
            {
                string[] ev = category_events[cat];
                if (idx >= 0 && idx < ev.Length)
                {
                    ev[idx] = name;
                }
            }
        }

        public override string ToString()
        {
            string value2;

            // State 4 of category 1, PSTN_DTMF_END, carries a code in value that the switch below
            // turns into text.
            if ((int)category == (int)MonitorEventState.CATEGORY_TYPE.PSTN && state == (byte)CAT_PSTN_EVENTS.PSTN_DTMF_END)
            {
                // Codes 0 and 0xA to 0xF map to fixed strings; for example, 0xC gives "# (CID:
                // C)". Any other code, such as 7, prints as its decimal number.
                switch (value)
                {
                    case 0x0:  value2 = "D (CID: null)"; break;
                    case 0xA:  value2 = "0"; break;
                    case 0xB:  value2 = "* (CID: B)"; break;
                    case 0xC:  value2 = "# (CID: C)"; break;
                    case 0xD:  value2 = "A (CID: D)"; break;
                    case 0xE:  value2 = "B (CID: E)"; break;
                    case 0xF:  value2 = "C (CID: F)"; break;
                    default:   value2 = value.ToString(); break;
                }
            } else if ((int)category == (int)MonitorEventState.CATEGORY_TYPE.InHAS) {
                value2 = "";
                // Each set bit appends a space and its label in bit order, so value 0x09 gives " "
                // + INPUT_ARMED + " " + AC_FAILURE; a null label leaves just the space.
                if ((value & 0x01) == 0x01) { value2 = value2 + " " + MonitorEventState.INPUT_ARMED; }
                if ((value & 0x02) == 0x02) { value2 = value2 + " " + MonitorEventState.WD_ACTIVE_OR_FAILURE; }
                if ((value & 0x04) == 0x04) { value2 = value2 + " " + MonitorEventState.IC_FAILURE_OR_TAMPER; }
                if ((value & 0x08) == 0x08) { value2 = value2 + " " + MonitorEventState.AC_FAILURE; }
                if ((value & 0x10) == 0x10) { value2 = value2 + " " + MonitorEventState.BATTERY_FAILURE; }
                if ((value & 0x20) == 0x20) { value2 = value2 + " " + MonitorEventState.ATS_FAILURE; }
                if ((value & 0x40) == 0x40) { value2 = value2 + " " + MonitorEventState.OTHER_FAILURES; }
                // When none of the bits 0x01 to 0x40 is set, including value 0 or only higher
                // bits, the result is READY.
                if (value2 == "") { value2 = "READY"; }
            } else
            {
                value2 = value.ToString();
            }

            // The replacements run in slot order on the growing string, so text inserted for {0}
            // that itself contains {1} would be replaced again.
            return _pattern.Replace("{0}", getCategory(category))
                .Replace("{1}", getState(category, state))
                .Replace("{2}", getStateOrig(category, state))
                .Replace("{3}", value2);
        }

        /// <summary>
        /// Looks up the slot {2} text; an unknown category or state falls back to the state number,
        /// so category 5 with state 2 yields "2".
        /// </summary>
        public string getStateOrig(byte cat, byte state)
        {
            if (cat >= 0 && cat < category_events_orig_codes.Length)
            {
                string[] ev = category_events_orig_codes[cat];
                if (state >= 0 && state < ev.Length)
                {
                    return ev[state];
                }
            }
            return state.ToString();
        }

        public static void setPattern(string pat)
        {
            if (pat != null && pat.Length > 0)
            {
                MonitorEventState._pattern = pat;
            }
        }

        private String getCategory(byte cat)
        {
            // Names come from category_names, filled by setCategoryName; categories beyond the
            // table print as their number.
            if (category < 0 || category >= category_names.Length)
            {
                return category.ToString();
            }

            return category_names[category];
        }

        /// <summary>
        /// The same lookup as getStateOrig, but on the renameable category_events table.
        /// </summary>
        private String getState(byte cat, byte state)
        {
            if (cat >= 0 && cat < category_events.Length)
            {
                string[] ev = category_events[cat];
                if (state >= 0 && state < ev.Length)
                {
                    return ev[state];
                }
            }
            return state.ToString();
        }

        public override Color getColorForLogGUI()
        {
            return Color.DarkGreen;
        }

        public override bool isSystem()
        {
            return true;
        }
    }
}
