/*
 * Decodes an extended status record: two little-endian 32-bit words after the base status fields,
 * one holding input bits and one holding failure bits. Each is* method tests one bit mask against
 * its word. ToString lists the base battery, power, acceleration and connection values together
 * with the raw words, and ToFileOnly returns true for this record.
 */
using System;
using Memory;
using ProgramatorLX.Common;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventStatusEx : MonitorEventEx
  {
    // (Modem) Status extended
    #region DBG_STATUS_EX_INPUT_??
    private const uint DBG_STATUS_EX_INPUT_TAMPER   = 0x00000001;
    private const uint DBG_STATUS_EX_INPUT_RFID     = 0x00000002;
    private const uint DBG_STATUS_EX_INPUT_CALLME   = 0x00000004;
    private const uint DBG_STATUS_EX_INPUT_PANIC    = 0x00000008;
    private const uint DBG_STATUS_EX_INPUT_GPS      = 0x00000010;
    #endregion

    #region DBG_STATUS_EX_FAILURE_??
    /// <summary>
    /// These masks are for the failures word. They reuse the values 1 and 2, so they must be
    /// applied only to failures, never to inputs.
    /// </summary>
    private const uint DBG_STATUS_EX_FAILURE_MANDOWN = 0x00000001;
    private const uint DBG_STATUS_EX_FAILURE_TILT = 0x00000002;
    #endregion

    private readonly uint inputs;
    private readonly uint failures;

    public MonitorEventStatusEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
      // Both words together need 8 bytes. With fewer, inputs and failures stay 0 and every flag
      // reads false.
      if (input.Length >= offset + 8)
      {
        this.inputs = Memory.Common.getLEUint(input, offset);
        this.failures = Memory.Common.getLEUint(input, offset + 4);
      }
    }

    public override string ToString()
    {
      // The words print as unsigned decimals. For example, inputs 0x0000000A prints as 10, which
      // means the RFID and PANIC bits are set.
      return 
          "StatusEx: "
        + "batt " + this.getBatt 
        + " power " + this.getPower 
        + " acceleration " + this.getAcceleration 
        + " conn_status " + this.getConnStatus 
        + " inputs " + this.inputs
        + " failures " + this.failures;
    }

    public bool isTamperPressed()
    {
      // Any nonzero result after masking counts as set.
      return !(0 == (inputs & DBG_STATUS_EX_INPUT_TAMPER));
    }

    public bool isRFIDPressed()
    {
      return !(0 == (inputs & DBG_STATUS_EX_INPUT_RFID));
    }

    public bool isCallMePressed()
    {
      return !(0 == (inputs & DBG_STATUS_EX_INPUT_CALLME));
    }

    public bool isPanicPressed()
    {
      return !(0 == (inputs & DBG_STATUS_EX_INPUT_PANIC));
    }

    public bool isGPSPressed()
    {
      return !(0 == (inputs & DBG_STATUS_EX_INPUT_GPS));
    }

    public bool isMandown()
    {
      return !(0 == (failures & DBG_STATUS_EX_FAILURE_MANDOWN));
    }

    public bool isTilt()
    {
      return !(0 == (failures & DBG_STATUS_EX_FAILURE_TILT));
    }



    internal override bool ToFileOnly()
    {
      return true;
    }
  }
}
