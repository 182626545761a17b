/*
 * Describes device events. EventId hands out one shared instance per pair of event type and byte
 * number. event_info bundles an event's display names, CID and SIA codes, on and off references
 * and a flag word. The flag word is a bitmask read through checkFlag, where a query is true only
 * when every bit of its constant is set. Several constants include MONITORING_VISIBLE or
 * IS_OUTPUT, so they imply those bits as well.
 */
using System;
using LXEventType = Configurator.Devices.Events.LXEventType;
using System.Collections.Generic;

namespace Memory
{
    /// <summary>
    /// An interned identifier. Because Get hands out one instance per type and number, instances
    /// compare equal by reference as well as by Equals.
    /// </summary>
    public class EventId
    {
        /// <summary>
        /// For each event type, a 256-slot array indexed by event number, filled lazily and shared
        /// by all callers for the life of the process.
        /// </summary>
        internal static Dictionary<LXEventType, EventId[]> _keys = new Dictionary<LXEventType, EventId[]>();

        private LXEventType event_type;
        private byte event_no;

        /// <summary>
        /// Private, so new instances come only through Get.
        /// </summary>
        private EventId(LXEventType event_type, byte event_no)
        {
            this.event_type = event_type;
            this.event_no = event_no;
        }

        public LXEventType Type { get { return event_type; } }
        public byte No { get { return event_no; } }

        /// <summary>
        /// Creates the type's array on first use and the instance on first request; later calls
        /// with the same pair return that same object. A byte number always fits the 256 slots.
        /// </summary>
        public static EventId Get(LXEventType event_type, byte event_no)
        {
            EventId[] evids;
            if(!_keys.TryGetValue(event_type, out evids))
            {
                evids = new EventId[256];
                _keys.Add(event_type, evids);
            }

            if (evids[event_no] == null)
            {
                evids[event_no] = new EventId(event_type, event_no);
            }

            return evids[event_no];
        }

        public override bool Equals(object obj)
        {
            EventId eobj = obj as EventId;

            return eobj != null && event_type == eobj.event_type && event_no == eobj.event_no;
        }

        /// <summary>
        /// Consistent with Equals, since both use only type and number; for example, number 5 adds
        /// 15 to the type's hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.event_type.GetHashCode() + this.event_no * 3;
        }
    };


	public class event_info
	{
		/// <summary>
		/// Without explicit ids, evt_id_on and evt_id_off are set to -1 and the CID and SIA codes
		/// to empty strings, while evLocInfo stays null.
		/// </summary>
		public event_info(String evt_name, String evt_name_active, String evt_name_restore, UInt32 flags, LXEventType type_on, Byte nr_on, LXEventType type_off, Byte nr_off) {
			this.evt_name = evt_name;
			this.flags = flags;
            this.evt_id_on = -1;
            this.evt_id_off = -1;
			this.evt_name_restore = evt_name_restore;
			this.evt_name_active = evt_name_active;
            this.cid_code_on = "";          
            this.sia_code_on = "";
            this.cid_code_off = "";
            this.sia_code_off = "";
			this.type_on = type_on;
			this.type_off = type_off;
			this.nr_on = nr_on;
			this.nr_off = nr_off;
		}

        /// <summary>
        /// Same defaults as the constructor above, with localization info attached.
        /// </summary>
        public event_info(String evt_name, String evt_name_active, String evt_name_restore, UInt32 flags, LXEventType type_on, Byte nr_on, LXEventType type_off, Byte nr_off, ProgramatorLX.Localization.EventLocalizationInfo evlocinfo)
        {
            this.evt_name = evt_name;
            this.flags = flags;
            this.evt_id_on = -1;
            this.evt_id_off = -1;
            this.evt_name_restore = evt_name_restore;
            this.evt_name_active = evt_name_active;
            this.cid_code_on = "";
            this.sia_code_on = "";
            this.cid_code_off = "";
            this.sia_code_off = "";
            this.type_on = type_on;
            this.type_off = type_off;
            this.nr_on = nr_on;
            this.nr_off = nr_off;
            this.evLocInfo = evlocinfo;
        }

        /// <summary>
        /// Takes explicit event ids, but the codes still default to empty strings.
        /// </summary>
        public event_info(String evt_name, String evt_name_active, String evt_name_restore, UInt32 flags, 
			int evt_id_on, LXEventType type_on, Byte nr_on, int evt_id_off, LXEventType type_off, Byte nr_off)
		{
			this.evt_name = evt_name;
			this.flags = flags;
			this.evt_id_on = evt_id_on;
			this.evt_id_off = evt_id_off;
			this.evt_name_restore = evt_name_restore;
			this.evt_name_active = evt_name_active;
            this.cid_code_on = "";
            this.sia_code_on = "";
            this.cid_code_off = "";
            this.sia_code_off = "";
			this.type_on = type_on;
			this.type_off = type_off;
			this.nr_on = nr_on;
			this.nr_off = nr_off;
		}

        public event_info(String evt_name, String evt_name_active, String evt_name_restore, UInt32 flags,
			int evt_id_on, LXEventType type_on, Byte nr_on, int evt_id_off, LXEventType type_off, Byte nr_off, ProgramatorLX.Localization.EventLocalizationInfo evlocinfo)
		{
			this.evt_name = evt_name;
			this.flags = flags;
			this.evt_id_on = evt_id_on;
			this.evt_id_off = evt_id_off;
			this.evt_name_restore = evt_name_restore;
			this.evt_name_active = evt_name_active;
            this.cid_code_on = "";
            this.sia_code_on = "";
            this.cid_code_off = "";
            this.sia_code_off = "";
			this.type_on = type_on;
			this.type_off = type_off;
			this.nr_on = nr_on;
			this.nr_off = nr_off;
			this.evLocInfo = evlocinfo;
		}



        /// <summary>
        /// The fullest form without localization; the copy constructor delegates here.
        /// </summary>
        public event_info(String evt_name, String evt_name_active, String evt_name_restore, 
            String cid_code_on, String cid_code_off,
			String sia_code_on, String sia_code_off,
			UInt32 flags,
			int evt_id_on, LXEventType type_on, Byte nr_on, int evt_id_off, LXEventType type_off, Byte nr_off)
		{
			this.evt_name = evt_name;
			this.flags = flags;
			this.evt_id_on = evt_id_on;
			this.evt_id_off = evt_id_off;
			this.evt_name_restore = evt_name_restore;
			this.evt_name_active = evt_name_active;
			this.cid_code_on = cid_code_on;
			this.sia_code_on = sia_code_on;
			this.cid_code_off = cid_code_off;
			this.sia_code_off = sia_code_off;
			this.type_on = type_on;
			this.type_off = type_off;
			this.nr_on = nr_on;
			this.nr_off = nr_off;
		}

        public event_info(String evt_name, String evt_name_active, String evt_name_restore, 
            String cid_code_on, String cid_code_off,
			String sia_code_on, String sia_code_off,
			UInt32 flags,
			int evt_id_on, LXEventType type_on, Byte nr_on, int evt_id_off, LXEventType type_off, Byte nr_off, ProgramatorLX.Localization.EventLocalizationInfo evlocinfo)
		{
			this.evt_name = evt_name;
			this.flags = flags;
			this.evt_id_on = evt_id_on;
			this.evt_id_off = evt_id_off;
			this.evt_name_restore = evt_name_restore;
			this.evt_name_active = evt_name_active;
			this.cid_code_on = cid_code_on;
			this.sia_code_on = sia_code_on;
			this.cid_code_off = cid_code_off;
			this.sia_code_off = sia_code_off;
			this.type_on = type_on;
			this.type_off = type_off;
			this.nr_on = nr_on;
			this.nr_off = nr_off;
			this.evLocInfo = evlocinfo;
		}

		/// <summary>
		/// Copies every field. evLocInfo is replaced by a new object built from constName and
		/// posValue, so the copy does not share it; it stays null when the source has none.
		/// </summary>
		public event_info(event_info rhs)
			: this(rhs.evt_name, rhs.evt_name_active, rhs.evt_name_restore, rhs.cid_code_on, rhs.cid_code_off,
			rhs.sia_code_on, rhs.sia_code_off, rhs.flags, rhs.evt_id_on, rhs.type_on, rhs.nr_on, rhs.evt_id_off, rhs.type_off, 
			rhs.nr_off)
		{
			if (rhs.evLocInfo != null)
				this.evLocInfo = new ProgramatorLX.Localization.EventLocalizationInfo(rhs.evLocInfo.constName, rhs.evLocInfo.posValue);
		}

		/// <summary>
		/// True only when all bits of flag are set. For example, with flags 0x0100 alone GprsOn is
		/// false, because MONITO_GPRS_ON is 0x0101 and also needs MONITORING_VISIBLE.
		/// </summary>
		private Boolean checkFlag(UInt32 flag)
		{
			return (flags & flag) == flag;
		}

		public Boolean showOnSMSStatus()
		{
            return checkFlag(SMS_STATUS_VISIBLE);
		}

        /// <summary>
        /// True when either the SMS status bit or the SMS events bit is set.
        /// </summary>
        public Boolean showOnSMSEvents()
        {
            return checkFlag(SMS_STATUS_VISIBLE) || checkFlag(SMS_EVENTS_VISIBLE);
        }

        public Boolean showOnDialer()
        {
            return checkFlag(DIALER_VISIBLE);
        }

        public Boolean isSMSStatusInverted()
        {
            return checkFlag(SMS_STATUS_INVERTED);
        }

		public Boolean isAlarmInverted()
		{
			return checkFlag(ALARM_INVERTED);
		}

        public Boolean GprsOn()
        {
            return checkFlag(MONITO_GPRS_ON);
        }
        public Boolean GprsOff()
        {
            return checkFlag(MONITO_GPRS_OFF);
        }

        public Boolean SmsOn()
        {
            return checkFlag(MONITO_SMS_ON);
        }
        public Boolean SmsOff()
        {
            return checkFlag(MONITO_SMS_OFF);
        }

        public Boolean IniVisible()
        {
            return checkFlag(MONITO_INI_VISIBLE);
        }
        /// <summary>
        /// MONITO_INI_ON is 0x3001, which contains all the bits of MONITO_INI_VISIBLE (0x1001), so
        /// IniOn true implies IniVisible true.
        /// </summary>
        public Boolean IniOn()
        {
            return checkFlag(MONITO_INI_ON);
        }

        public Boolean showOnMonitoring()
        {
            return checkFlag(MONITORING_VISIBLE);
        }

        public Boolean IsOutputEvent()
        {
            return checkFlag(IS_OUTPUT);
        }

        /// <summary>
        /// IS_OUTPUT_AUX2 contains IS_OUTPUT, so an aux2 event also answers true to IsOutputEvent.
        /// </summary>
        public Boolean IsOutputAux2Event()
        {
            return checkFlag(IS_OUTPUT_AUX2);
        }

		public Boolean showOnIO()
		{
			return checkFlag(IO_VISIBLE);
		}

		// includes visibility settings for monitoring.
		public const UInt32 NONE = 0x00;
		public const UInt32 MONITORING_VISIBLE = 0x01;
		public const UInt32 SMS_STATUS_VISIBLE = 0x02;
        public const UInt32 SMS_EVENTS_VISIBLE = 0x04;
        public const UInt32 DIALER_VISIBLE = 0x08;
		public const UInt32 IO_VISIBLE = 0x10;
        /// <summary>
        /// Each monitoring constant includes MONITORING_VISIBLE, so setting any of them also makes
        /// showOnMonitoring true.
        /// </summary>
        public const UInt32 MONITO_GPRS_ON = (0x0100 | MONITORING_VISIBLE);
        public const UInt32 MONITO_GPRS_OFF = (0x0200 | MONITORING_VISIBLE);
        public const UInt32 MONITO_SMS_ON = (0x0400 | MONITORING_VISIBLE);
        public const UInt32 MONITO_SMS_OFF = (0x0800 | MONITORING_VISIBLE);
        public const UInt32 MONITO_INI_VISIBLE = (0x1000 | MONITORING_VISIBLE);
        public const UInt32 MONITO_INI_ON = (0x3000 | MONITORING_VISIBLE);
        /// <summary>
        /// Combined masks: checking one requires every included bit, for example both GPRS on and
        /// GPRS off.
        /// </summary>
        public const UInt32 MONITO_GPRS_ON_AND_OFF = (MONITO_GPRS_ON | MONITO_GPRS_OFF);
        public const UInt32 MONITO_GPRS_SMS_ON_AND_OFF = (MONITO_GPRS_ON | MONITO_GPRS_OFF | 
            MONITO_SMS_ON | MONITO_SMS_OFF);

		/// <summary>
		/// The inversion and output bits sit above 0xFFFF, apart from the visibility and monitoring
		/// bits.
		/// </summary>
		public const UInt32 ALARM_INVERTED = 0x010000;      // Only Alarm inverts
		public const UInt32 SMS_STATUS_INVERTED = 0x020000; // Only SMS status inverts
        public const UInt32 IS_OUTPUT = 0x0100000;          // Event identification code, signifies that event is an output.
        public const UInt32 IS_OUTPUT_AUX2 = (0x200000|IS_OUTPUT);   // marks event as output event in PGMX2 output

        /// <summary>
        /// Bitmask built from the constants above and read only through checkFlag.
        /// </summary>
        public UInt32 flags;
        public String evt_name;
        public String evt_name_active;
        public String evt_name_restore;
        public String cid_code_on;
        public String sia_code_on;
        public String cid_code_off;
        public String sia_code_off;
        /// <summary>
        /// These are -1 when the constructor is not given them.
        /// </summary>
        public int evt_id_on, evt_id_off;
        public LXEventType type_on, type_off;
        public Byte nr_on, nr_off;

        public ProgramatorLX.Localization.EventLocalizationInfo evLocInfo;
	}
}
