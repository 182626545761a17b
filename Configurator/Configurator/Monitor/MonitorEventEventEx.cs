/*
 * Decodes a device event record. It reads five single bytes, a little-endian 16-bit group member
 * and a count byte, then a null-terminated text. Two static tables turn the type and number into
 * readable names: event_names is indexed by type, and event_name_details is indexed by type and
 * then number. getEvtNameDetail can let device-specific rules override the tables. The tables are
 * shared by all instances and by the GPRS and SMS report classes, and setEventName can rewrite
 * them at runtime. ToString renders with _pattern and no device type, while ToStringDt uses a
 * given device type and lets the device event manager assemble the text. The classification
 * queries pass the type and number to base helpers.
 */
namespace Configurator.Monitor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Configurator.Logic.Device;
    using Configurator.Logic.Device.Events;
    using Configurator.Primitives;
    using Configurator.Resources;
    using Configurator.Utils.Types;

    /// <summary>
    /// This message informs about different events that occured in the device.
    /// </summary>
    public class MonitorEventEventEx : MonitorEventEx
    {
        /// <summary>
        /// Each header field stays zero when the record is shorter than eight bytes.
        /// </summary>
        private readonly byte event_idx;
        private readonly byte event_type;
        /// <summary>
        /// The event number selects the detail entry within the type's row in event_name_details.
        /// </summary>
        private readonly byte event_numer;
        private readonly byte event_priority;
        private readonly byte group_id;
        /// <summary>
        /// This value is read as two little-endian bytes, the only multi-byte header field.
        /// </summary>
        private readonly ushort group_member;
        private readonly byte count;

        /// <summary>
        /// The table is indexed by event type and holds 41 entries for types 0 to 40. Entries 28 to
        /// 38 are null, so those types get a null name. Types past 40 are shown as their number by
        /// getEvtName.
        /// </summary>
        private static string[] event_names = new string[] {
        /* 0*/ "INPUT_ON",
        /* 1*/ "INPUT_OFF",
        /* 2*/ "ZONE_ARM",
        /* 3*/ "ZONE_DISARM",
        /* 4*/ "OUTPUT_ON",
        /* 5*/ "OUTPUT_OFF",
        /* 6*/ "MALFUNCTION_ON",
        /* 7*/ "MALFUNCTION_OFF",
        /* 8*/ "SERVICE_BEGIN",
        /* 9*/ "SERVICE_END",
        /*10*/ "TIMEOUT_ON",
        /*11*/ "TIMEOUT_OFF",
        /*12*/ "INPUT_LOCK",
        /*13*/ "INPUT_UNLOCK",
        /*14*/ "FACILITY_LOCK"/* don't count SMS_LIMIT (for messages sent)*/,
        /*15*/ "FACILITY_UNLOCK"/* don't count SMS_LIMIT (for messages received)*/,
        /*16*/ "BEARER_LOST",
        /*17*/ "BEARER_RESTORE",
        /*18*/ "NOTIFICATION",
        /*19*/ "RFID125K_READOUT",
        /*20*/ "STATE_BEGIN",
        /*21*/ "STATE_END",
        /*22*/ "EC_TIMER_TIMEOUT",
        /*23*/ "EC_TIMER_UPDATE",
        /*24*/ "ACCESS_CODE",
        /*25*/ "DIALER_DATA",
        /*26*/ "INPUT_TAMPER",
        /*27*/ "INPUT_TAMPER_RESTORE",
        /*28*/ null,
        /*29*/ null,
        /*30*/ null,
        /*31*/ null,
        /*32*/ null,
        /*33*/ null,
        /*34*/ null,
        /*35*/ null,
        /*36*/ null,
        /*37*/ null,
        /*38*/ null,
        /*39*/ "KEYPAD_ALARM",
        /*40*/ "UNK"
        };

        /// <summary>
        /// The outer array is indexed by event type and has 40 rows, for types 0 to 39. Each inner
        /// array is indexed by event number. For example, type 16 with number 1 gives "GPRS", and
        /// type 39 with numbers 10, 20 and 30 gives "FIRE", "HELP" and "PANIC". A null row or null
        /// entry makes getEvtNameDetail fall back to "(type,number)".
        /// </summary>
        private static string[][] event_name_details = new string[][] {
        /* 0: INPUT_ON */               new string[] { "TMP", "RFID", "CALL", "PANIC", "GPS" },
        /* 1: INPUT_OFF */              new string[] { "TMP", "RFID", "CALL", "PANIC", "GPS" },
        /* 2: ZONE_ARM */                null,
        /* 3: ZONE_DISARM */             null,
        /* 4: OUTPUT_ON */               null,
        /* 5: OUTPUT_OFF */               null,
        /* 6 MALFUNCTION_ON */           new string[] { null, /*MAL_BATTERY*/"BATTERY", null, /*MAL_VERY_LOW_BATTERY*/"VERY_LOW_BATTERY" },
        /* 7 MALFUCTION_OFF */           new string[] { null, /*MAL_BATTERY*/"BATTERY", null, /*MAL_VERY_LOW_BATTERY*/"VERY_LOW_BATTERY"},
        /* 8 SERVICE_BEGIN */            null,
        /* 9 SERVICE_END */               null,
        /*10 TIMEOUT_ON*/                null,
        /*11 TIMEOUT_OFF */              null,
        /*12 INPUT_LOCK */               null,
        /*13 INPUT_UNLOCK */             null,
        /*14 FACILITY_LOCK */           new string[] { "SMS LIMIT" },
        /*15 FACILITY_UNLOCK */         new string[] { "SMS LIMIT" },
        /*16 BEARER_LOST */             new string[] { "GSM", "GPRS", "SERVER", "SMSCHANNEL" /*SMS CHANNEL*/, "VOICE", null, null, "2G", "3G" },
        /*17 BEARER_RESTORE */          new string[] { "GSM", "GPRS", "SERVER", "SMSCHANNEL" /*SMS CHANNEL*/, "VOICE", null, null, "2G", "3G" },
        /*18 NOTIFICATION */            new string[] { "STARTUP", "TIME_UPDATE", "TIME_RESTORE", "MODEM_RESET", "CONFIGURATION_CHANGED", "CLIP", "GSM_WATCHDOG", "GPRS_WATCHDOG", "SHOCK", "FIFO_FAILURE", "FIFO_OVERFLOW", "FIFO_FLUSHED", "RESET", "POWER_OFF", "LOCATION_UPDATE", "CONFIGURATION_UPDATE_START", "FIRMWARE_UPGRADE_START", "FIRMWARE_CHANGED", "TIME_LOST" },
        /*19 RFID125K_READOUT */        new string[] { null, "RFID TAG" },
        /*20 STATE_BEGIN */              new string[] { null, "OUTGOING_VOICECALL", "INCOMING_DATACALL", "INCOMING_VOICECALL", "CHARGER", "CHARGING", /*MALF_MANDOWN*/"MANDOWN", /*MALF_TILT*/"TILT", null, /*MALF_SERVISE*/"SERVICE" },
        /*21 STATE_END */                new string[] { null, "OUTGOING_VOICECALL", "INCOMING_DATACALL", "INCOMING_VOICECALL", "CHARGER", "CHARGING", /*MALF_MANDOWN*/"MANDOWN", /*MALF_TILT*/"TILT", null, /*MALF_SERVISE*/"SERVICE" },
        /*22 EC_TIMER_TIMEOUT */         null,
        /*23 EC_TIMER_UPDATE */          null,
        /*24,25,26,27, 28..31 */         null, null, null, null, null, null, null, null,
        /*32,...,38 */                    null, null, null, null, null, null, null,
        /*39 */                         new string[] { /*keypad alarm*/null, null, null, null, null, null, null, null, null, null, "FIRE", null, null, null, null, null, null, null, null, null, "HELP", null,  null, null, null, null, null, null, null, null,"PANIC"  }
        };
        /// <summary>
        /// In the pattern, {0} is the event name, {1} the detail and {2} the displayable text.
        /// setPattern can replace it for all instances.
        /// </summary>
        private static string _pattern = "EventEx {0} {1} {2}";
        /// <summary>
        /// Is used to indicate if a '\0' char was found.
        /// </summary>
        private readonly bool _nullCharFound = true;

        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventEventEx(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // Eight bytes are required, five single bytes plus the two-byte group member plus
            // count, and the text follows them.
            if (input.Length >= offset + 7 + 1)
            {
                event_idx = input[offset];
                offset++;
                event_type = input[offset];
                offset++;
                event_numer = input[offset];
                offset++;
                event_priority = input[offset];
                offset++;
                group_id = input[offset];
                offset++;
                // The two bytes are read little-endian, so the offset advances by 2.
                group_member = Memory.Common.getLEUshort(input, offset);
                offset += 2;
                count = input[offset];
                offset++;

                // If reading the text fails, a modal message box shows the decoded header fields
                // and the exception. The event is then still built with empty text instead of the
                // constructor throwing.
                try
                {
                    info = this.getNullTerminatedString(input, offset, out _nullCharFound);
                }
                catch (Exception e)
                {
                    MessageBox.Show("event_idx: " + event_idx + "\n\revent_type: " + event_type + "\n\revent_number: " + event_numer +
                                    "\n\revent_priority: " + event_priority + "\n\rgroup_id: " + group_id + "\n\rgroup_member: " +
                                    group_member + "\n\rcount: " + count + "\n\ropis: " + e, "Wystąpił błąd");
                    // Empty text, rather than null, is what later formatting receives after a read
                    // failure.
                    info = "";
                }
            }
        }

        ///<summary>
        /// Is used to indicate if a '\0' char was found.
        /// Otherwise MonitorFields.info will not be considered 0-terminated string (MonitorRecord::NULL_TERM == 0x00).
        /// </summary>
        public bool isNullCharFound()
        {
            return _nullCharFound;
        }

        public String getInfo()
        {
            return info;
        }
        public byte getEventIdx()
        {
            return event_idx;
        }
        public byte getEventType()
        {
            return event_type;
        }
        public byte getEventNumber()
        {
            return event_numer;
        }
        public byte getEventPriority()
        {
            return event_priority;
        }
        public byte getGroupId()
        {
            return group_id;
        }
        public ushort getGroupMembers()
        {
            return group_member;
        }
        public byte getCount()
        {
            return count;
        }

        internal void setInfo(String p)
        {
            info = p;
        }
        protected String info { get; private set; }

        public override string ToString()
        {
            // Bearer lost and restore events (types 16 and 17) with number 0 bypass the tables.
            // They use localized resource strings for both the name and the network label.
            if (event_type == 17 || event_type == 16)
            {
                if (event_numer == 0)
                {
                    if (event_type == 17)
                    {
                        return _pattern.Replace("{0}", LocalResource.ResourceManager.GetString("MonitorEventEvent_BEARER_RESTORE_GSM")).Replace("{1}", LocalResource.ResourceManager.GetString("CellularNetwork"));
                    }
                    else
                    {
                        return _pattern.Replace("{0}", LocalResource.ResourceManager.GetString("MonitorEventEvent_BEARER_LOST_GSM")).Replace("{1}", LocalResource.ResourceManager.GetString("CellularNetwork"));
                    }
                }
            }
            // In every other case the device type is UNKNOWN, so no device-specific detail
            // override applies and the tables decide.
            return _pattern
                .Replace("{0}", getEvtName(event_type))
                .Replace("{1}", getEvtNameDetail(DeviceType.UNKNOWN, event_type, event_numer))
                .Replace("{2}", MonitorEvent.getDisplayable(info));
        }

        /// <summary>
        /// The parts are the same as in ToString, but the detail honours the given device type. The
        /// bearer special case is not applied, and the pattern is filled by BuildEventName.
        /// </summary>
        public override string ToStringDt(DeviceType dt)
        {
            string fname = getEvtName(event_type);
            string fdet = getEvtNameDetail(dt, event_type, event_numer);
            string fstring = MonitorEvent.getDisplayable(info);

            return deviceEventManager.BuildEventName(_pattern, fname, fdet, fstring);
        }

        /// <summary>
        /// The write goes to the shared static table, so the new name appears for every instance
        /// and in both report classes. The enum value must lie within 0 to 40, otherwise the array
        /// index throws.
        /// </summary>
        public static void setEventName(MonitorEventEvent.Type evt, String name)
        {
            event_names[(int)evt] = name;
        }

        /// <summary>
        /// The type must already have a non-null details row that is longer than detailNo. The row
        /// is only written into, never created or grown.
        /// </summary>
        private static void setEventDetails(Memory.ENAGEventType evt, int detailNo, String detailDescription)
        {
            event_name_details[(int)evt][detailNo] = detailDescription;
        }

        public static void setEventName(Memory.ENAGEventType evt, String nameOfEventType, int detailNo, String detailDescription)
        {
            // A null name keeps the existing type name, but the detail entry is written
            // regardless.
            if (nameOfEventType != null)
            {
                event_names[(int)evt] = nameOfEventType;
            }
            setEventDetails(evt, detailNo, detailDescription);
        }
        public static String getEvtName(int idx)
        {
            // A type at or past the table length returns its decimal text, so 45 gives "45". An
            // in-range null entry returns null.
            if (idx < event_names.Length)
                return event_names[idx];
            return Convert.ToString(idx);
        }

        public static String getEvtNameDetail(DeviceType deviceType, int evt, int idx)
        {
            // The detail is resolved in three steps: first a device-specific rule, then the shared
            // table, and finally the "(type,number)" text.
            string ret_value = null;
            switch (deviceType)
            {
                // If the GD_30_v2 helper returns null, lookup continues in the shared table.
                case DeviceType.GD_30_v2: ret_value = MonitorEventEvent.getEvtNameDetailGD30v2(evt, idx); break;
                case DeviceType.GT10A:
                case DeviceType.SECTRACK:
                    // For these devices, types 0 and 1 with number 1 read "CHECKPOINT" in place of
                    // the table's "RFID".
                    if ((evt == 0 || evt == 1) && idx == 1)
                    {
                        ret_value = "CHECKPOINT";
                    }
                    break;
            }
            if ((ret_value == null) && evt >= 0 && evt < event_name_details.Length)
            {
                if (event_name_details[evt] != null && idx >= 0 && idx < event_name_details[evt].Length)
                {
                    ret_value = event_name_details[evt][idx];
                }
            }
            if (ret_value == null)
            {
                // For example, type 16 with number 5 hits a null table entry and gives "(16,5)".
                ret_value = "(" + evt + "," + idx + ")";
            }

            return ret_value;
        }


        public override Color getColorForLogGUI()
        {
            return System.Drawing.Color.DarkGreen;
        }

        protected override bool isBinaryData()
        {
            // Only the RFID readout type is treated as binary data.
            return MonitorEventEvent.getEvtType(event_type) == MonitorEventEvent.Type.Rfid125kReadout;
        }

        public override bool isPower()
        {
            // The power, malfunction, link and system checks all pass the event type and number to
            // the matching base helper.
            return isPowerForEvtAndEvtNumber(event_type, event_numer);
        }

        public override bool isMalfunction()
        {
            return isMalfunctionForEvtAndEvtNumber(event_type, event_numer);
        }

        public override bool isLink()
        {
            return isLinkForEvtAndEvtNumber(event_type, event_numer);
        }

        public override bool isSystem()
        {
            return isSystemForEvtAndEvtNumber(event_type, event_numer);
        }

        public override bool isEvent()
        {
            return true;
        }

        public static new void setPattern(string pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }
    }
}
