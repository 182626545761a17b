/*
 * Keeps only the common status fields of a multi-string record; the constructor reads nothing from
 * input or offset.
 */
using System;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventMultiStringEx : MonitorEventEx
  {
    public MonitorEventMultiStringEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
    }
  }
}
