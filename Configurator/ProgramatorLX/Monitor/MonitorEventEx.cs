/*
 * Carries a monitor event extended with batt, power, acceleration and a 32-bit status word, and
 * exposes each defined status bit as a boolean property. The values arrive ready-made through the
 * constructor rather than being parsed from bytes here. It also overrides
 * isPowerForEvtAndEvtNumber to pick out specific event type and number pairs.
 */
using System;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventEx : MonitorEvent
    {
        /// <summary>
        /// Single-bit masks for status: bits 0 to 6, bits 16 to 20 and bit 31; the bits in between
        /// have no property here.
        /// </summary>
        public const uint EVENT_STATUS_GSM = 1;
        public const uint EVENT_STATUS_GPRS = 2;
        public const uint EVENT_STATUS_SERVER = 4;
        public const uint EVENT_STATUS_SMSMODE = 8;
        public const uint EVENT_STATUS_SERVICE = 16;
        public const uint EVENT_STATUS_DATA_CALL = 32;
        public const uint EVENT_STATUS_VOICE_CALL = 64;
        public const uint EVENT_STATUS_LOW_POWER = 65536;
        public const uint EVENT_STATUS_LOW_BATT = 131072;
        public const uint EVENT_STATUS_VERY_LOW_BATT = 262144;
        public const uint EVENT_STATUS_CHARGER_CONNECTED = 524288;
        public const uint EVENT_STATUS_CAHRGE_IN_PROGRESS = 1048576;
        /// <summary>
        /// This is the top bit of the word. Each Is property tests exactly one mask, so status
        /// 0x80000003 reports IsGSMStatus, IsGPRSStatus and IsLastInGroupStatus true and all the
        /// others false.
        /// </summary>
        public const uint EVENT_STATUS_LAST_IN_GROUP = 0x80000000;
        
        private readonly ushort batt;
        private readonly ushort power;
        private readonly uint acceleration;
        private readonly uint status;

        public MonitorEventEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status)
            : base (ev, hundreth, sq_Sq, sq_Ber)
        {
            this.batt = batt;
            this.power = power;
            this.acceleration = acceleration;
            this.status = status;
        }

        public ushort getBatt
        {
            get { return batt; }
        }

        public ushort getPower
        {
            get { return power;}
        }

        public uint getAcceleration { get { return acceleration; } }
        /// <summary>
        /// The raw status word, for callers that test bits not covered by the properties below.
        /// </summary>
        public uint getConnStatus { get { return status; } }

        public bool IsGSMStatus
        {
            // Comparing the masked value with the mask is true only when that bit is set, whatever
            // the other bits hold.
            get { return (status & EVENT_STATUS_GSM) == EVENT_STATUS_GSM; }
        }

        public bool IsGPRSStatus
        {
            get { return (status & EVENT_STATUS_GPRS) == EVENT_STATUS_GPRS; }
        }

        public bool IsServerStatus
        {
            get { return (status & EVENT_STATUS_SERVER) == EVENT_STATUS_SERVER; }
        }

        public bool IsSMSModeStatus
        {
            get { return (status & EVENT_STATUS_SMSMODE) == EVENT_STATUS_SMSMODE; }
        }

        public bool IsServiceStatus
        {
            get { return (status & EVENT_STATUS_SERVICE) == EVENT_STATUS_SERVICE; }
        }

        public bool IsDataCallStatus
        {
            get { return (status & EVENT_STATUS_DATA_CALL) == EVENT_STATUS_DATA_CALL; }
        }

        public bool IsVoiceCallStatus
        {
            get { return (status & EVENT_STATUS_VOICE_CALL) == EVENT_STATUS_VOICE_CALL; }
        }

        public bool IsLowPowerStatus
        {
            get { return (status & EVENT_STATUS_LOW_POWER) == EVENT_STATUS_LOW_POWER; }
        }

        public bool IsLowBatteryStatus
        {
            get { return (status & EVENT_STATUS_LOW_BATT) == EVENT_STATUS_LOW_BATT; }
        }

        public bool IsVeryLowBatteryStatus
        {
            get { return (status & EVENT_STATUS_VERY_LOW_BATT) == EVENT_STATUS_VERY_LOW_BATT; }
        }

        public bool IsChargerConnectedStatus
        {
            get { return (status & EVENT_STATUS_CHARGER_CONNECTED) == EVENT_STATUS_CHARGER_CONNECTED; }
        }

        public bool IsChargeInProgressStatus
        {
            get { return (status & EVENT_STATUS_CAHRGE_IN_PROGRESS) == EVENT_STATUS_CAHRGE_IN_PROGRESS; }
        }

        public bool IsLastInGroupStatus
        {
            get { return (status & EVENT_STATUS_LAST_IN_GROUP) == EVENT_STATUS_LAST_IN_GROUP; }
        }

        /// <summary>
        /// True only when evt_type is 6 or 7 and evt_number is 1 or 3. For example, type 7 with
        /// number 3 gives true, while type 6 with number 2 gives false.
        /// </summary>
        protected override bool isPowerForEvtAndEvtNumber(byte evt_type, byte evt_number)
        {
            return (evt_type == 7 || evt_type == 6)
                && (evt_number == 1 || evt_number == 3);
        }
    }
}
