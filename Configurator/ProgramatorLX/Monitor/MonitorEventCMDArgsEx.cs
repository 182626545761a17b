/*
 * Formats a command-argument fragment record for the monitor log. The constructor passes the raw
 * record and offset to the base unchanged, and ToString fills a replaceable static pattern with
 * the fragment and its displayable info.
 */
using MixedMessageType = Configurator.Logic.Monitor.MixedMessageType;
using System;

namespace ProgramatorLX.Monitor
{
  /// <summary>
  /// Command argument fragments; marking them COMMAND_AND_ARGS lets a command record pick them up
  /// through MixMessage.
  /// </summary>
  public class MonitorEventCMDArgsEx : MonitorEventFragmentedMessageEx
  {
    /// <summary>
    /// Shared by every instance. Placeholders are filled with Replace, so a pattern set through
    /// setPattern may omit or repeat {0} or {1}.
    /// </summary>
    private static string _pattern = "ReportCMDArgsEx {0} {1}";
    
    public MonitorEventCMDArgsEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, input, offset)
    {
    }

    public override string ToString()
    {
      return _pattern.Replace("{0}", fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
    }

    public static void setPattern(string pat)
    {
      // A null or empty pattern is ignored, keeping the current one.
      if (pat != null && pat.Length > 0)
      {
        _pattern = pat;
      }
    }

    public override MixedMessageType getMixedMessageType()
    {
      return MixedMessageType.COMMAND_AND_ARGS;
    }
  }
}
