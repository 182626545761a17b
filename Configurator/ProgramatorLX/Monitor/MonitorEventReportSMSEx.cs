/*
 * Decodes an SMS report record with the same 8-byte layout as the GPRS report: little-endian
 * seconds, hundredth, event type, number and priority. Unlike the GPRS report it carries no device
 * type, so ToString always asks MonitorEventEventEx for generic detail names. Category flags come
 * from the base helpers applied to the type and number bytes.
 */
using System;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventReportSMSEx : MonitorEventEx
  {
    // event
    private readonly uint event_seconds;
    private readonly byte event_hundredth;
    private readonly byte event_type;
    private readonly byte event_number;
    private readonly byte event_priority;
    private static string _pattern = "MonitorEventReportSMSEx {0} {1}";

    public MonitorEventReportSMSEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
      // A payload shorter than 8 bytes leaves every field 0.
      if (input.Length >= offset + 8)
      {
        // Byte offsets from the start: seconds at 0 to 3, hundredth at 4, type at 5, number at 6
        // and priority at 7.
        this.event_seconds = Memory.Common.getLEUint(input, offset);
        offset += 4;
        this.event_hundredth = input[offset++];
        this.event_type = input[offset++];
        this.event_number = input[offset++];
        this.event_priority = input[offset];
      }
    }

    public uint getEventSeconds()
    {
      return event_seconds;
    }

    public byte getEventType()
    {
      return event_type;
    }

    public byte getEventNumber()
    {
      return event_number;
    }

    public byte getEventPriority()
    {
      return event_priority;
    }

    public override string ToString()
    {
      // ENDeviceType.NONE skips the GD30v2 and ActiveTrack cases. For example, type 0, number 1
      // gives RFID from the table, where an ActiveTrack device would show CHECKPOINT.
      return
      _pattern
        .Replace("{0}", MonitorEventEventEx.getEvtName(event_type))
        .Replace("{1}", MonitorEventEventEx.getEvtNameDetail(ENDeviceType.NONE, event_type, event_number));
    }

    /// <summary>
    /// Null or empty patterns are ignored.
    /// </summary>
    public static void setPattern(string pat)
    {
      if (pat != null && pat.Length > 0)
      {
        _pattern = pat;
      }
    }

    public override System.Drawing.Color getColorForLogGUI()
    {
      return System.Drawing.Color.Blue;
    }

    public override bool isPower()
    {
      return isPowerForEvtAndEvtNumber(event_type, event_number);
    }

    public override bool isMalfunction()
    {
      return isMalfunctionForEvtAndEvtNumber(event_type, event_number);
    }

    public override bool isLink()
    {
      return isLinkForEvtAndEvtNumber(event_type, event_number);
    }

    public override bool isSystem()
    {
      return isSystemForEvtAndEvtNumber(event_type, event_number);
    }
    public override bool isReport()
    {
      return true;
    }
  }
}
