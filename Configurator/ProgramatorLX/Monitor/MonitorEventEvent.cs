using LXEventType = Configurator.Devices.Events.LXEventType;
using System;

namespace ProgramatorLX.Monitor
{
    /// <summary>
    /// A device event of the monitor stream (type MonitorState.EVENT): event index, event type,
    /// event number (input, output, zone...) and, for some types, data bytes after them.
    /// Base of MonitorEventWireless; the monitors and the log read it by type (getEvtType,
    /// getEvtTypeGD30) and number (getEvtNum).
    /// </summary>
    public class MonitorEventEvent : MonitorEvent
    {
        /// <summary>
        /// Event types; the numbers are the device's event codes (LXEventType).
        /// </summary>
        public enum EVT_TYPE
        {
            INPUT_ON = 0,
            /// <summary>Input state change: the same code as INPUT_ON.</summary>
            STATUS = INPUT_ON,
            INPUT_OFF = 1,
            ZONE_ARM = 2,
            ZONE_DISARM = 3,
            OUTPUT_ON = 4,
            OUTPUT_OFF = 5,
            MALFUNCTION_ON = 6,
            MALFUNCTION_OFF = 7,
            SERVICE_BEGIN = 8,
            SERVICE_END = 9,
            TIMEOUT_ON = 10,
            TIMEOUT_OFF = 11,
            INPUT_LOCK = 12,
            INPUT_UNLOCK = 13,
            FACILITY_LOCK = 14,
            FACILITY_UNLOCK = 15,
            BEARER_LOST = 16,
            BEARER_RESTORE = 17,
            NOTIFICATION = 18,
            RFID125K_READOUT = 19,
            STATE_BEGIN = 20,
            STATE_END = 21,
            EC_TIMER_TIMEOUT = 22,
            EC_TIMER_UPDATE = 23,
            ACCESS_CODE = 24,
            DIALER_DATA = 25,
            INPUT_TAMPER = 26,
            TAMPER_RESTORE = 27,
            KEYPAD_ALARM = 39,
            UNK = 40
        }

        /// <summary>
        /// Event types of the report records (MonitorEventReport*). ZONE and OUTPUT are the zone
        /// arming and output codes of EVT_TYPE; the others have no code in that table and take
        /// the free codes after it.
        /// </summary>
        public enum E_EVT
        {
            ZONE = (int)EVT_TYPE.ZONE_ARM,
            OUTPUT = (int)EVT_TYPE.OUTPUT_ON,
            ARM = 48,
            DISARM = 49,
            CANAL_IN_TEST = 50,
            CANAL_OUT_TEST = 51,
            RELAY = 52
        }

        /// <summary>
        /// Event types of the GD30, in the order of their codes (from 0).
        /// </summary>
        public enum EVT_TYPE_GD30
        {
            EVENT_ARMING,
            EVENT_ARMED,
            EVENT_DISARMED,
            EVENT_BUTTON_0,
            EVENT_BUTTON_1,
            EVENT_BUTTON_2,
            EVENT_BUTTON_3,
            EVENT_BUTTON_4,
            EVENT_BUTTON_5,
            EVENT_BUTTON_6,
            EVENT_BUTTON_7,
            EVENT_BUTTON_8,
            EVENT_BUTTON_9,
            EVENT_BUTTON_STAR,
            EVENT_BUTTON_HASH,
            EVENT_BUTTON_ARM,
            EVENT_BUTTON_DISARM,
            EVENT_BUTTON_ESCAPE,
            EVENT_BUTTON_SETUP,
            EVENT_INPUT_1_ARM,
            EVENT_INPUT_1_DISARM,
            EVENT_INPUT_2_ARM,
            EVENT_INPUT_2_DISARM,
            EVENT_INPUT_T_ARM,
            EVENT_INPUT_T_DISARM,
            EVENT_OUTPUT_1_ON,
            EVENT_OUTPUT_1_OFF,
            EVENT_OUTPUT_2_ON,
            EVENT_OUTPUT_2_OFF,
            EVENT_LED_POWER_ON,
            EVENT_LED_POWER_OFF,
            EVENT_LED_POWER_BLINK,
            EVENT_LED_CONN_ON,
            EVENT_LED_CONN_OFF,
            EVENT_LED_CONN_BLINK,
            EVENT_LED_BATT_ON,
            EVENT_LED_BATT_OFF,
            EVENT_LED_BATT_BLINK,
            EVENT_LED_ARMED_ON,
            EVENT_LED_ARMED_OFF,
            EVENT_LED_ARMED_BLINK
        }

        // Names by event code; "{0}" takes the event's detail.
        private static string[] event_names = new string[]
        {
            "INPUT_ON", "INPUT_OFF", "ZONE_ARM", "ZONE_DISARM", "OUTPUT_ON", "OUTPUT_OFF",
            "MALFUNCTION_ON", "MALFUNCTION_OFF", "SERVICE_BEGIN", "SERVICE_END", "TIMEOUT_ON",
            "TIMEOUT_OFF", "INPUT_LOCK", "INPUT_UNLOCK", "FACILITY_LOCK", "FACILITY_UNLOCK",
            "BEARER_LOST", "BEARER_RESTORE", "NOTIFICATION", "RFID125K_READOUT", "STATE_BEGIN",
            "STATE_END", "EC_TIMER_TIMEOUT", "EC_TIMER_UPDATE", "ACCESS_CODE", "DIALER_DATA",
            "INPUT_TAMPER", "INPUT_TAMPER_RESTORE", null, null, null, null, null, null, null, null,
            null, null, null, "KEYPAD_ALARM", "UNK", null, null, null, null, null, null, null,
            "ARM {0}", "DISARM {0}", "INPUT CHANNEL TEST {0}", "OUTPUT CHANNEL TEST {0}", "RELAY"
        };

        private static string _pattern = "Event {0} {1}";

        private readonly byte evt_idx;
        private readonly byte evt_type;
        private readonly byte evt_number;

        public static void setPattern(string pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public static void setEventName(EVT_TYPE evt, string name)
        {
            event_names[(int)evt] = name;
        }

        /// <summary>
        /// The record is index, type and number; a shorter record leaves them 0.
        /// </summary>
        public MonitorEventEvent(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset = 0)
            : base(ev, hundreth, sq_Sq, sq_Ber)
        {
            if (input.Length >= offset + 3)
            {
                evt_idx = input[offset];
                evt_type = input[offset + 1];
                evt_number = input[offset + 2];
            }
        }

        public byte getEvtIdx()
        {
            return evt_idx;
        }

        public EVT_TYPE getEvtType()
        {
            return getEvtType(evt_type);
        }

        public static EVT_TYPE getEvtType(int evtType)
        {
            return (EVT_TYPE)evtType;
        }

        public EVT_TYPE_GD30 getEvtTypeGD30()
        {
            return (EVT_TYPE_GD30)evt_type;
        }

        public byte getEvtNum()
        {
            return evt_number;
        }

        /// <summary>
        /// Codes beyond the table, or without a name, come back as their number.
        /// </summary>
        public static string getEvtName(int idx)
        {
            if (idx < 0 || idx >= event_names.Length || event_names[idx] == null)
                return idx.ToString();
            return event_names[idx];
        }

        public static string getEvtNameDetail(int evt, int idx)
        {
            return idx.ToString();
        }

        /// <summary>
        /// The GD30v2 counts inputs, outputs and zones from 1 on screen and from 0 in the event.
        /// </summary>
        public static string getEvtNameDetailGD30v2(int evt, int idx)
        {
            switch ((EVT_TYPE)evt)
            {
                case EVT_TYPE.INPUT_ON:
                case EVT_TYPE.INPUT_OFF:
                case EVT_TYPE.ZONE_ARM:
                case EVT_TYPE.ZONE_DISARM:
                case EVT_TYPE.OUTPUT_ON:
                case EVT_TYPE.OUTPUT_OFF:
                case EVT_TYPE.INPUT_LOCK:
                case EVT_TYPE.INPUT_UNLOCK:
                case EVT_TYPE.INPUT_TAMPER:
                case EVT_TYPE.TAMPER_RESTORE:
                    return (idx + 1).ToString();
            }
            return getEvtNameDetail(evt, idx);
        }

        public string ToStringCPX()
        {
            return ToStringByFirstOutputNum(1);
        }

        /// <summary>
        /// Output numbers are shown shifted so that firstOutput becomes 0 (as in the report records).
        /// </summary>
        public string ToStringByFirstOutputNum(int firstOutput)
        {
            if (evt_type == (byte)EVT_TYPE.OUTPUT_ON || evt_type == (byte)EVT_TYPE.OUTPUT_OFF)
            {
                return _pattern.Replace("{0}", getEvtName(evt_type))
                               .Replace("{1}", getEvtNameDetail(evt_type, evt_number == 0 ? evt_number : evt_number - firstOutput));
            }
            return ToString();
        }

        public string ToStringGD30()
        {
            return _pattern.Replace("{0}", getEvtTypeGD30().ToString()).Replace("{1}", evt_number.ToString());
        }

        public override string ToString()
        {
            return _pattern.Replace("{0}", getEvtName(evt_type).Replace("{0}", getEvtNameDetail(evt_type, evt_number)))
                           .Replace("{1}", getEvtNameDetail(evt_type, evt_number));
        }

        public override System.Drawing.Color getColorForLogGUI()
        {
            return System.Drawing.Color.DarkGreen;
        }

        protected override bool isBinaryData()
        {
            return getEvtType() == EVT_TYPE.RFID125K_READOUT;
        }

        public override bool isEvent()
        {
            return true;
        }

        public override bool isPower()
        {
            return isPowerForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isMalfunction()
        {
            return isMalfunctionForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isLink()
        {
            return isLinkForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isSystem()
        {
            return isSystemForEvtAndEvtNumber(evt_type, evt_number);
        }
    }
}
