/*
 * Decodes an extended status record made of two little-endian 32-bit bitmasks, one for inputs and
 * one for failures. Each query tests a single bit against the private constants, and ToString
 * lists the masks as raw numbers alongside the base header values. ToFileOnly is overridden to
 * return true.
 */
namespace Configurator.Monitor
{
    using System;
    using Configurator.Logic.Device.Events;

    public class MonitorEventStatusEx : MonitorEventEx
    {
        /// <summary>
        /// Inputs and failures are bitmasks. Both stay 0 for a short record, and then every query
        /// returns false.
        /// </summary>
        private readonly uint inputs;
        private readonly uint failures;

        private const uint DBG_STATUS_EX_INPUT_TAMPER = 0x0001;
        private const uint DBG_STATUS_EX_INPUT_RFID = 0x0002;
        private const uint DBG_STATUS_EX_INPUT_CALLME = 0x0004;
        private const uint DBG_STATUS_EX_INPUT_PANIC = 0x0008;
        private const uint DBG_STATUS_EX_INPUT_GPS = 0x0010;

        /// <summary>
        /// The failure bits use their own mask, so their values may repeat input bit values without
        /// any clash.
        /// </summary>
        private const uint DBG_STATUS_EX_FAILURE_MANDOWN = 0x0001;
        private const uint DBG_STATUS_EX_FAILURE_TILT = 0x0002;

        /// <summary>
        /// Constructs event message.
        /// </summary>
        public MonitorEventStatusEx(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power,
            uint acceleration, uint status, byte[] input, int offset)
            : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // Both masks must be present, which takes eight bytes. Otherwise neither is read.
            if (input.Length >= offset + 4 + 4)
            {
                inputs = Memory.Common.getLEUint(input, offset); offset += 4;
                failures = Memory.Common.getLEUint(input, offset); offset += 4;
            }
        }

        public override string ToString()
        {
            // The masks appear as decimal numbers, so inputs 0x0009 is shown as "inputs 9".
            return "StatusEx: batt " + getBatt + " power " + getPower + " acceleration " + getAcceleration + " conn_status " + getConnStatus + " inputs " + inputs + " failures " + failures;
        }
        public bool isTamperPressed()
        {
            // Each check is a single AND against one bit. For example, inputs 0x0009 makes the
            // tamper and panic checks true and the others false.
            return (inputs & DBG_STATUS_EX_INPUT_TAMPER) != 0;
        }
        public bool isRFIDPressed()
        {
            return (inputs & DBG_STATUS_EX_INPUT_RFID) != 0;
        }

        public bool isCallMePressed()
        {
            return (inputs & DBG_STATUS_EX_INPUT_CALLME) != 0;
        }

        public bool isPanicPressed()
        {
            return (inputs & DBG_STATUS_EX_INPUT_PANIC) != 0;
        }

        public bool isGPSPressed()
        {
            return (inputs & DBG_STATUS_EX_INPUT_GPS) != 0;
        }

        public bool isMandown()
        {
            // Failure checks read the failures mask. For example, failures 0x0003 makes both
            // mandown and tilt true.
            return (failures & DBG_STATUS_EX_FAILURE_MANDOWN) != 0;
        }

        public bool isTilt()
        {
            return (failures & DBG_STATUS_EX_FAILURE_TILT) != 0;
        }

        internal override bool ToFileOnly()
        {
            // The result is true for every instance, regardless of the decoded masks.
            return true;
        }
    }
}
