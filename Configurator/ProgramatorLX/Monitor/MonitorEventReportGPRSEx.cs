/*
 * Decodes a GPRS report record: an 8-byte payload of little-endian seconds, hundredth, event type,
 * number and priority that follows the base status fields. Names come from the shared tables of
 * MonitorEventEventEx, and the device type given at construction selects device-specific detail
 * names. The category flags apply the base helpers to the type and number bytes.
 */
using System;
using ProgramatorLX.Common;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventReportGPRSEx : MonitorEventEx
  {
    // event
    private readonly uint event_seconds;
    private readonly byte event_hundredth;
    private readonly byte event_type;
    private readonly byte event_number;
    private readonly byte event_priority;
    /// <summary>
    /// Set at construction and used by ToString; ToStringDt uses the caller's device type instead.
    /// </summary>
    private readonly ENDeviceType deviceType;
    private static string _pattern = "MonitorEventReportGPRSEx {0} {1}";
    public MonitorEventReportGPRSEx(ENDeviceType deviceType, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset) 
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
      this.deviceType = deviceType;
      // With fewer than 8 bytes every field stays 0, so the record renders as event type 0, number
      // 0.
      if (input.Length >= offset + 8)
      {
        // Seconds take four little-endian bytes. The last field is read without advancing because
        // nothing follows it.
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
      return 
        _pattern
        .Replace("{0}", MonitorEventEventEx.getEvtName(event_type))
        .Replace("{1}", MonitorEventEventEx.getEvtNameDetail(deviceType, event_type, event_number));
    }

    /// <summary>
    /// The argument replaces the stored deviceType for this call only.
    /// </summary>
    public override string ToStringDt(ENDeviceType dt)
    {
      return 
        _pattern
        .Replace("{0}", MonitorEventEventEx.getEvtName(event_type))
        .Replace("{1}", MonitorEventEventEx.getEvtNameDetail(dt, event_type, event_number));
    }

    /// <summary>
    /// Null or empty patterns are ignored, which keeps the current one for all instances.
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
