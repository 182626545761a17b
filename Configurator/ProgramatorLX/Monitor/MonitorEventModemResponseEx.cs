/*
 * Renders a modem response record parsed by MonitorEventFragmentedMessageEx, inserting the
 * fragment and its text into a static pattern, and flags the record as debug output.
 */
using System;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventModemResponseEx : MonitorEventFragmentedMessageEx
  {
    private static string _pattern = "ModemResponseEx {0} {1}";

    public MonitorEventModemResponseEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, input, offset)
    {
    }

    public override string ToString()
    {
      return _pattern.Replace("{0}", fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
    }

    /// <summary>
    /// Null or empty patterns are ignored; a valid pattern applies to every instance.
    /// </summary>
    public static void setPattern(string pat)
    {
      if (pat != null && pat.Length > 0)
      {
        _pattern = pat;
      }
    }

    public override bool isDebug()
    {
      return true;
    }
  }
}
