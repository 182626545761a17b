/*
 * A 32-bit watchdog option word at a caller-given index, with masks for its two highest bits.
 */
using System;

namespace Memory
{
    public class AG_WATCHDOG_OPTIONS : DWordParam
    {
      public const UInt32 MSK_MODEM_RESET = 0x80000000;
      public const UInt32 MSK_DEVICE_RESET = 0x40000000;

      public AG_WATCHDOG_OPTIONS(int iIndex, UInt32 iValue)
        : base(iIndex, iValue)
      {
      }
    }

}
