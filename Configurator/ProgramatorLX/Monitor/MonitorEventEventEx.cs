/*
 * Decodes a generic device event record and turns its type and number bytes into readable names.
 * The constructor reads an 8-byte header (index, type, number, priority, group id, little-endian
 * group member, count) and then a null-terminated text. Two static tables hold names by event type
 * and detail names by type and number. They are shared by every instance and by the report classes
 * that call getEvtName and getEvtNameDetail. setEventName and setPattern change them for the whole
 * process. Category flags and colour are derived from the type and number bytes.
 */
using System;
using ProgramatorLX.Common;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventEventEx : MonitorEventEx
  {
    // static table
    private static string[] event_names = new string[]
        {
            "INPUT_ON",
            "INPUT_OFF",
            "ZONE_ARM",
            "ZONE_DISARM",
            "OUTPUT_ON",
            "OUTPUT_OFF",
            "MALFUNCTION_ON",
            "MALFUNCTION_OFF",
            "SERVICE_BEGIN", // 8
            "SERVICE_END",   // 9
            "TIMEOUT_ON",
            "TIMEOUT_OFF",
            "INPUT_LOCK",
            "INPUT_UNLOCK",
            "FACILITY_LOCK",
            "FACILITY_UNLOCK",
            "BEARER_LOST",
            "BEARER_RESTORE",
            "NOTIFICATION",
            "RFID125K_READOUT",
            "STATE_BEGIN",
            "STATE_END",
            "EC_TIMER_TIMEOUT",
            "EC_TIMER_UPDATE",
            "ACCESS_CODE",
            "DIALER_DATA",
            "INPUT_TAMPER",
            "INPUT_TAMPER_RESTORE",
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            "KEYPAD_ALARM",
            "UNK"
        };

    /// <summary>
    /// The row is the event type and the column is the event number; a null row or null cell means
    /// there is no detail name. Rows 0/1, 6/7, 14/15, 16/17 and 20/21 hold equal but separate
    /// arrays, so changing one through setEventDetails leaves its partner unchanged. Row 39 names
    /// only numbers 10, 20 and 30.
    /// </summary>
    private static string[][] event_name_details = new string[][]
    {
      new []{"TMP", "RFID", "CALL", "PANIC", "GPS"},
      new []{"TMP", "RFID", "CALL", "PANIC", "GPS"},
      null,
      null,
      null,
      null,
      new []{null, "BATTERY", null, "VERY_LOW_BATTERY" },
      new []{null, "BATTERY", null, "VERY_LOW_BATTERY" },
      null,
      null,
      null,
      null,
      null,
      null,
      new []{"SMS LIMIT"},
      new []{"SMS LIMIT"},
      new []{"GSM", "GPRS", "SERVER", "SMSCHANNEL", "VOICE", null, null, "2G", "3G"},
      new []{"GSM", "GPRS", "SERVER", "SMSCHANNEL", "VOICE", null, null, "2G", "3G"},
      new []{"STARTUP", "TIME_UPDATE", "TIME_RESTORE", "MODEM_RESET", "CONFIGURATION_CHANGED",
              "CLIP", "GSM_WATCHDOG", "GPRS_WATCHDOG", "SHOCK", "FIFO_FAILURE", "FIFO_OVERFLOW", "FIFO_FLUSHED",
              "RESET", "POWER_OFF", "LOCATION_UPDATE", "CONFIGURATION_UPDATE_START", "FIRMWARE_UPGRADE_START",
              "FIRMWARE_CHANGED", "TIME_LOST"},
      new []{null, "RFID TAG"},
      new []{null, "OUTGOING_VOICECALL", "INCOMING_DATACALL", "INCOMING_VOICECALL", "CHARGER", "CHARGING", "MANDOWN", "TILT"},
      new []{null, "OUTGOING_VOICECALL", "INCOMING_DATACALL", "INCOMING_VOICECALL", "CHARGER", "CHARGING", "MANDOWN", "TILT"},
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      null,
      new []{null, null, null, null, null, null, null, null, null, null,
              "FIRE", null, null, null, null, null, null, null, null, null,
              "HELP", null, null, null, null, null, null, null, null, null,
              "PANIC"}
    };


    /// <summary>
    /// Shared by all instances: {0} takes the event name, {1} the detail name and {2} the
    /// displayable text.
    /// </summary>
    private static string _pattern = "EventEx {0} {1} {2}";

    // event
    private readonly byte event_idx;
    private readonly byte event_type;
    private readonly byte event_numer;
    private readonly byte event_priority;
    private readonly byte group_id;
    private readonly ushort group_member;
    private readonly byte count;
    protected string info { get; private set; }
    private readonly bool _nullCharFound = false;

    public MonitorEventEventEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
        :
        base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
      _nullCharFound = true;
      {
        // The header is 8 bytes. A shorter payload leaves every field 0 and info null, while
        // _nullCharFound stays true.
        if (input.Length >= offset + 8)
        {
          event_idx = input[offset++];
          event_type = input[offset++];
          event_numer = input[offset++];
          event_priority = input[offset++];
          group_id = input[offset++];
          // The group member takes two little-endian bytes, hence the separate advance by 2 before
          // count is read.
          group_member = Memory.Common.getLEUshort(input, offset);
          offset += 2;
          count = input[offset++];
          // If the text fails to parse, a message box lists the header fields already decoded, and
          // info falls back to an empty string so the record can still be displayed.
          try
          {
            this.info = this.getNullTerminatedString(input, offset, ref _nullCharFound);
          }
          catch (System.Exception e)
          {
            System.Windows.Forms.MessageBox.Show(
                                   "event_idx: "
                            + this.event_idx
                            + "\n\r"
                            + "event_type: "
                            + this.event_type
                            + "\n\r"
                            + "event_number: "
                            + this.event_numer
                            + "\n\r"
                            + "event_priority: "
                            + this.event_priority
                            + "\n\r"
                            + "group_id: "
                            + this.group_id
                            + "\n\r"
                            + "group_member: "
                            + this.group_member
                            + "\n\r"
                            + "count: "
                            + this.count
                            + "\n\r"
                            + "opis: "
                            + e.ToString(),
                            "Wystąpił błąd"
                                       );
            this.info = "";
          }
        }
      }
    }

    public bool isNullCharFound()
    {
      return _nullCharFound;
    }

    public string getInfo()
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

    internal void setInfo(string p)
    {
      this.info = p;
    }

    /// <summary>
    /// Event types past the table end come back as their number, so 45 gives "45". Types inside the
    /// table that have no name (28 to 38) return null.
    /// </summary>
    public static string getEvtName(int idx) 
    {
      if (idx >= event_names.Length)
        return idx.ToString();
      return event_names[idx];
    }

    /// <summary>
    /// Lookup order: GD30v2 delegates entirely to MonitorEventEvent. ActiveTrack and ActiveTrack2
    /// name number 1 of types 0 and 1 as CHECKPOINT. Everything else, including FPX after its
    /// console line, falls through to the table. An out-of-range type or number, or a null row,
    /// yields the number as text; a null cell yields null. Examples: type 6, number 1 gives
    /// BATTERY; type 39, number 20 gives HELP; type 2, number 5 gives "5".
    /// </summary>
    public static string getEvtNameDetail(ENDeviceType deviceType, int evt, int idx) 
    {
      if (deviceType == ENDeviceType.FPX)
        Console.WriteLine("FPX 3344!");
      if (deviceType == ENDeviceType.GD30v2)
        return MonitorEventEvent.getEvtNameDetailGD30v2(evt, idx);
      if (deviceType == ENDeviceType.ActiveTrack)
      {
        if (evt == 0x00 || evt == 0x01)
          switch (idx) 
          {
            case 0x01:
              return "CHECKPOINT";
          }
      }
      if (deviceType == ENDeviceType.ActiveTrack2)
      {
        if (evt == 0x00 || evt == 0x01)
          switch (idx)
          {
            case 0x01:
              return "CHECKPOINT";
          }
      }
      if (evt >= 0 && evt < event_name_details.Length 
        && event_name_details[evt] != null 
        && idx >= 0 && idx < event_name_details[evt].Length)
        return event_name_details[evt][idx];
      return idx.ToString();
    }

    public override string ToString() 
    {
      // Types 0x10 and 0x11 with number 0 use localized resource texts instead of the tables. This
      // branch fills only {0} and {1}, so the info text is not included.
      if (event_type == 0x11 || event_type == 0x10)
      {
        if (event_numer == 0x00)
        {
          if (event_type == 0x11)
          {
            return _pattern.Replace("{0}", LXResource.ResourceManager.GetString("MonitorEventEventBEARER_RESTORE_GSM"))
                           .Replace("{1}", LXResource.ResourceManager.GetString("CellularNetwork"));
          }
          else
          {
            return _pattern.Replace("{0}", LXResource.ResourceManager.GetString("MonitorEventEventBEARER_LOST_GSM"))
                           .Replace("{1}", LXResource.ResourceManager.GetString("CellularNetwork"));
          }
        }
      }
      // Uses ENDeviceType.NONE, so device-specific detail names appear only through ToStringDt.
      return
                  _pattern
                  .Replace("{0}", getEvtName(event_type))
                  .Replace("{1}", getEvtNameDetail(ENDeviceType.NONE, event_type, event_numer))
                  .Replace("{2}", MonitorEvent.getDisplayable(info));
    }

    /// <summary>
    /// Matches the general case of ToString but uses the caller's device type, and it has no
    /// localized special case for types 0x10 and 0x11.
    /// </summary>
    public override string ToStringDt(ENDeviceType dt)
    {
      return
                  _pattern
                  .Replace("{0}", getEvtName(event_type))
                  .Replace("{1}", getEvtNameDetail(dt, event_type, event_numer))
                  .Replace("{2}", MonitorEvent.getDisplayable(info));
    }

    public override System.Drawing.Color getColorForLogGUI()
    {
      return System.Drawing.Color.DarkGreen;
    }

    /// <summary>
    /// Only records whose type maps to RFID125K_READOUT count as binary data.
    /// </summary>
    protected override bool isBinaryData()
    {
      return MonitorEventEvent.getEvtType(event_type) == MonitorEventEvent.EVT_TYPE.RFID125K_READOUT;
    }

    public override bool isPower()
    {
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

    /// <summary>
    /// Overwrites the shared name for that type, which affects every record. The cast value must
    /// fall within the 41 slots, or an IndexOutOfRangeException is thrown.
    /// </summary>
    public static void setEventName(MonitorEventEvent.EVT_TYPE evt, string name)
    {
      event_names[(int)evt] = name;
    }

    /// <summary>
    /// The detail row for evt must exist and be long enough for detailNo, or this throws. Null
    /// rows, such as type 2, cannot be filled here.
    /// </summary>
    static void setEventDetails(Memory.ENAGEventType evt, int detailNo, string detailDescription)
    {
      event_name_details[(int)evt][detailNo] = detailDescription;
    }

    /// <summary>
    /// A null type name keeps the current name. The detail is written in every case.
    /// </summary>
    public static void setEventName(Memory.ENAGEventType evt, string nameOfEventType, int detailNo, string detailDescription)
    {
      if (nameOfEventType != null)
        event_names[(int)evt] = nameOfEventType;
      setEventDetails(evt, detailNo, detailDescription);
    }

    /// <summary>
    /// Null or empty patterns are ignored, so the previous pattern stays in effect for all
    /// instances.
    /// </summary>
    public static void setPattern(string pat)
    {
      if (pat != null && pat.Length > 0)
      {
        _pattern = pat;
      }
    }
  }
}
