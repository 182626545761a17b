/*
 * Decodes a format-string monitor record with the same layout as the debug-string record: one
 * level byte, then a null-terminated text after the base status fields. The record is displayed
 * through a static pattern and flagged as debug output.
 */
using System;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventFormatStringEx : MonitorEventEx
  {
    private static string _pattern = "MonitorEventFormatStringEx {0} {1}";
    
    // event
    private readonly byte level;
    protected string info { get; private set; }
    private readonly bool _nullCharFound = false;
    public MonitorEventFormatStringEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset) 
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
      // Stays true when the payload is empty, which leaves level 0 and info null. Otherwise the
      // ref lets getNullTerminatedString update it.
      _nullCharFound = true;
      {
        if (input.Length >= offset + 1)
        {
          level = input[offset++];
          info = this.getNullTerminatedString(input, offset, ref _nullCharFound);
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

    public byte getLevel()
    {
      return level;
    }

    internal void setInfo(string p)
    {
      this.info = p;
    }

    public override string ToString()
    {
      // Replace runs in order: first {0} becomes the level number, then {1} becomes
      // getDisplayable(info).
      return _pattern
              .Replace("{0}", level.ToString())
              .Replace("{1}", MonitorEvent.getDisplayable(this.info));
    }

    public override bool isDebug()
    {
      return true;
    }
  }
}
