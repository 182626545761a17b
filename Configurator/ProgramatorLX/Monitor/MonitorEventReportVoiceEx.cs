/*
 * Renders a voice report record parsed by MonitorEventFragmentedMessageEx, placing its fragment
 * and text into a static pattern. The record is drawn in blue and flagged as debug output.
 */
using System;
using System.Drawing;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventReportVoiceEx : MonitorEventFragmentedMessageEx
  {
    private static string _pattern = "Report Voice {0} {1}";

    public MonitorEventReportVoiceEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, input, offset)
    {
    }

    public override string ToString()
    {
      return _pattern.Replace("{0}", fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
    }

    /// <summary>
    /// Keeps the current pattern, shared by all instances, when given null or an empty string.
    /// </summary>
    public static void setPattern(string pat)
    {
      if (pat != null && pat.Length > 0)
      {
        _pattern = pat;
      }
    }

    public override Color getColorForLogGUI()
    {
      return System.Drawing.Color.Blue;
    }

    public override bool isDebug()
    {
      return true;
    }

  }
}
