/*
 * Declares the enums that number device events and related selectors; the file holds no logic.
 * Epx400DeviceEvents gives each event a fixed integer code, mostly in on/off or begin/end pairs.
 * LXEventType lists generic events, and the trailing comment on each member names the number
 * carried with that event. EventCategory and ExtraDataType are small tags, and CapsSelect picks
 * which capability count is meant.
 */
using Configurator.Logic.Common;

namespace Configurator.Devices.Events
{
    /// <summary>
    /// The members start at 1, not 0, so default(CapsSelect) matches no named member.
    /// </summary>
    public enum CapsSelect
    {
        InputsCount = 1,
        OutputsCount = 2,
        WirelessOutputsCount = 3,
        PartitionsCount = 4,
        RemoteDeviceCaps = 5
    }
    /// <summary>
    /// The codes run without gaps from 0 to 118. For input n (1 to 9), ARM is 2*(n-1) and DISARM is
    /// 2*(n-1)+1, so input 3 gives 4 and 5.
    /// </summary>
    public enum Epx400DeviceEvents
    {
        EVENT_INPUT1_ARM = 0,
        EVENT_INPUT1_DISARM = 1,
        EVENT_INPUT2_ARM = 2,
        EVENT_INPUT2_DISARM = 3,
        EVENT_INPUT3_ARM = 4,
        EVENT_INPUT3_DISARM = 5,
        EVENT_INPUT4_ARM = 6,
        EVENT_INPUT4_DISARM = 7,
        EVENT_INPUT5_ARM = 8,
        EVENT_INPUT5_DISARM = 9,
        EVENT_INPUT6_ARM = 10,
        EVENT_INPUT6_DISARM = 11,
        EVENT_INPUT7_ARM = 12,
        EVENT_INPUT7_DISARM = 13,
        EVENT_INPUT8_ARM = 14,
        EVENT_INPUT8_DISARM = 15,
        EVENT_INPUT9_ARM = 16,
        EVENT_INPUT9_DISARM = 17,
        /// <summary>
        /// Partitions and outputs are counted from 0 here, while inputs are counted from 1.
        /// </summary>
        EVENT_PARTITION0_ARM = 18,
        EVENT_PARTITION0_DISARM = 19,
        EVENT_PARTITION1_ARM = 20,
        EVENT_PARTITION1_DISARM = 21,
        EVENT_OUTPUT0_ON = 22,
        EVENT_OUTPUT0_OFF = 23,
        EVENT_OUTPUT1_ON = 24,
        EVENT_OUTPUT1_OFF = 25,
        EVENT_POWER_FAILURE = 26,
        EVENT_POWER_OK = 27,
        EVENT_BATTERY_FAILURE = 28,
        EVENT_BATTERY_OK = 29,
        EVENT_PSTN_FAILURE = 30,
        EVENT_PSTN_OK = 31,
        EVENT_UART_TEST_TIMEOUT = 32,
        EVENT_UART_TEST_UPDATE = 33,
        EVENT_PSTN_OFFHOOK_TIMEOUT = 34,
        EVENT_PSTN_OFFHOOK_UPDATE = 35,
        EVENT_PSTN_OFFHOOK_IDLE_TIMEOUT = 36,
        EVENT_PSTN_OFFHOOK_IDLE_UPDATE = 37,
        /// <summary>
        /// LOCK for input n is 38+2*(n-1) and UNLOCK is one more, so input 9 gives 54 and 55.
        /// </summary>
        EVENT_INPUT1_LOCK = 38,
        EVENT_INPUT1_UNLOCK = 39,
        EVENT_INPUT2_LOCK = 40,
        EVENT_INPUT2_UNLOCK = 41,
        EVENT_INPUT3_LOCK = 42,
        EVENT_INPUT3_UNLOCK = 43,
        EVENT_INPUT4_LOCK = 44,
        EVENT_INPUT4_UNLOCK = 45,
        EVENT_INPUT5_LOCK = 46,
        EVENT_INPUT5_UNLOCK = 47,
        EVENT_INPUT6_LOCK = 48,
        EVENT_INPUT6_UNLOCK = 49,
        EVENT_INPUT7_LOCK = 50,
        EVENT_INPUT7_UNLOCK = 51,
        EVENT_INPUT8_LOCK = 52,
        EVENT_INPUT8_UNLOCK = 53,
        EVENT_INPUT9_LOCK = 54,
        EVENT_INPUT9_UNLOCK = 55,
        EVENT_GSM_RESTORE = 56,
        EVENT_GSM_LOST = 57,
        EVENT_GPRS_RESTORE = 58,
        EVENT_GPRS_LOST = 59,
        EVENT_SERVER_RESTORE = 60,
        EVENT_SERVER_LOST = 61,
        EVENT_SMSCHANNEL_RESTORE = 62,
        EVENT_SMSCHANNEL_LOST = 63,
        EVENT_ETH_RESTORE = 64,
        EVENT_ETH_LOST = 65,
        /// <summary>
        /// The 2G and 3G codes are grouped by kind rather than paired: both RESTORE codes (66, 67)
        /// come before both LOST codes (68, 69).
        /// </summary>
        EVENT_2G_RESTORE = 66,
        EVENT_3G_RESTORE = 67,
        EVENT_2G_LOST = 68,
        EVENT_3G_LOST = 69,
        EVENT_SMSLIMIT_BEGIN = 70,
        EVENT_SMSLIMIT_END = 71,
        EVENT_STARTUP = 72,
        EVENT_TIME_UPDATE = 73,
        EVENT_MODEM_RESET = 74,
        EVENT_CONFIGURATION_CHANGED = 75,
        EVENT_CLIP = 76,
        /// <summary>
        /// OUTPUT2 does not sit next to OUTPUT0 and OUTPUT1. Its pair is at 77/78, so output codes
        /// cannot be computed from the output index by one formula.
        /// </summary>
        EVENT_OUTPUT2_ON = 77,
        EVENT_OUTPUT2_OFF = 78,
        EVENT_OUTGOING_VOICECALL_BEGIN = 79,
        EVENT_INCOMING_DATACALL_BEGIN = 80,
        EVENT_INCOMING_VOICECALL_BEGIN = 81,
        EVENT_OUTGOING_VOICECALL_END = 82,
        EVENT_INCOMING_DATACALL_END = 83,
        EVENT_INCOMING_VOICECALL_END = 84,
        EVENT_JAMMING_ON = 85,
        EVENT_JAMMING_OFF = 86,
        EVENT_SERVICE_BEGIN = 87,
        EVENT_SERVICE_END = 88,
        /// <summary>
        /// TAMPER_BEGIN for input n is 88+n, and TAMPER_END is 97+n. For input 1 these are 89 and
        /// 98.
        /// </summary>
        EVENT_INPUT1_TAMPER_BEGIN = 89,
        EVENT_INPUT2_TAMPER_BEGIN = 90,
        EVENT_INPUT3_TAMPER_BEGIN = 91,
        EVENT_INPUT4_TAMPER_BEGIN = 92,
        EVENT_INPUT5_TAMPER_BEGIN = 93,
        EVENT_INPUT6_TAMPER_BEGIN = 94,
        EVENT_INPUT7_TAMPER_BEGIN = 95,
        EVENT_INPUT8_TAMPER_BEGIN = 96,
        EVENT_INPUT9_TAMPER_BEGIN = 97,
        EVENT_INPUT1_TAMPER_END = 98,
        EVENT_INPUT2_TAMPER_END = 99,
        EVENT_INPUT3_TAMPER_END = 100,
        EVENT_INPUT4_TAMPER_END = 101,
        EVENT_INPUT5_TAMPER_END = 102,
        EVENT_INPUT6_TAMPER_END = 103,
        EVENT_INPUT7_TAMPER_END = 104,
        EVENT_INPUT8_TAMPER_END = 105,
        EVENT_INPUT9_TAMPER_END = 106,
        EVENT_CONFIG_CHANGE_START = 107,
        EVENT_FIRMWARE_UPGRADE_START = 108,
        EVENT_FIRMWARE_CHANGED = 109,
        EVENT_SIM_SWITCH_1 = 110,
        EVENT_SIM_SWITCH_2 = 111,
        EVENT_ANT_MAIN = 112,
        EVENT_ANT_BACKUP = 113,
        EVENT_WATCHDOG_GSM = 114,
        EVENT_WATCHDOG_GPRS = 115,
        EVENT_WATCHDOG_ETH = 116,
        /// <summary>
        /// Unlike the other lost/restore pairs, the 4G pair puts LOST first (117) and RESTORE
        /// second (118).
        /// </summary>
        EVENT_4G_LOST = 117,
        EVENT_4G_RESTORE = 118,
        /// <summary>
        /// 119 is the number of codes from 0 to 118, so this member is a count rather than an
        /// event.
        /// </summary>
        EVENT_NR_OF_EVENTS = 119,
        /// <summary>
        /// -1 lies outside 0 to 118, so it cannot collide with any real event code or with the
        /// count above.
        /// </summary>
        EVENT_VIRTUAL_TEST_FOR_VOICE=-1
    };

    /// <summary>
    /// Categories are numbered from 0 to 6 without gaps.
    /// </summary>
    public enum EventCategory
    {
        Event = 0,
        State = 1,
        Communication = 2,
        ModemResponse = 3,
        GPRS = 4,
        CMDArgs = 5,
        SMS = 6
    };

    /// <summary>
    /// Each V_ member tags the kind of value that comes with an event: none, integer, string or
    /// byte array.
    /// </summary>
    public enum ExtraDataType
    {
        V_NONE = 0,
        V_INT = 1,
        V_STRING = 2,
        V_BYTE_ARRAY = 3
    };

    /// <summary>
    /// Backed by int explicitly. Where a trailing comment reads 0 instead of a kind of number, the
    /// number carried with that event is 0.
    /// </summary>
    public enum LXEventType : int
    {
        /* generic events */
        INPUT_ON = 0,                   /* INPUT-Number */
        INPUT_OFF = 1,                  /* INPUT-Number */
        ZONE_ARM = 2,                   /* ZONE-Number */
        ZONE_DISARM = 3,                /* ZONE-Number */
        OUTPUT_ON = 4,                  /* OUTPUT-Number */
        OUTPUT_OFF = 5,                 /* OUTPUT-Number */
        MALFUNCTION_ON = 6,             /* INPUT-Number */
        MALFUNCTION_OFF = 7,            /* INPUT-Number */
        SERVICE_BEGIN = 8,              /* ZONE-Number */
        SERVICE_END = 9,                /* ZONE-Number */
        TIMEOUT_ON = 10,                /* ZONE-Number */
        TIMEOUT_OFF = 11,               /* ZONE-Number */
        INPUT_LOCK = 12,                /* INPUT-Number */
        INPUT_UNLOCK = 13,              /* INPUT-Number */
        FACILITY_LOCK = 14,             /* FACILITY-Number */
        FACILITY_UNLOCK = 15,           /* FACILITY-Number */
        BEARER_LOST = 16,               /* BEARER-Number */
        BEARER_RESTORE = 17,            /* BEARER-Number */
        NOTIFICATION = 18,              /* 0 */
        RFID125K_READOUT = 19,          /* 0 */
        STATE_BEGIN = 20,               /* STATE-Number */
        STATE_END = 21,                 /* STATE-Number */
        EC_1 = 22,                      /* 0 */
        EC_2 = 23,                      /* 0 */
        ACCESS_CODE = 24,               /* PARTITION-Number */
        DIALER_DATA = 25,               /* 0 */
        INPUT_TAMPER = 26,              /* INPUT-Number */
        INPUT_TAMPER_RESTORE = 27,      /* INPUT-Number */
        OUTPUT_TAMPER = 28,             /* OUTPUT-Number */
        OUTPUT_TAMPER_RESTORE = 29,     /* OUTPUT-Number */
        POWER_OUT_FAILURE = 30,         /* OUTPUT-Number */
        POWER_OUT_RESTORE = 31,         /* OUTPUT-Number */
        PERIPHERAL_LOST = 32,           /* DEVICE-Number */
        PERIPHERAL_RETURN = 33,         /* DEVICE-Number */
        PERIPHERAL_TAMPER = 34,         /* DEVICE-Number */
        PERIPHERAL_TAMPER_RESTORE = 35, /* DEVICE-Number */
        PERIPHERAL_POWER_FAILURE = 36,  /* DEVICE-Number */
        PERIPHERAL_POWER_RESTORE = 37,  /* DEVICE-Number */
        KEYSWITCH = 38,                 /* INPUT-Number */
        KEYPAD_ALARM = 39,              /* PARTITION-Number */
        INPUT_LOST = 40,                /* INPUT-Number */
        INPUT_RESTORE = 41,             /* INPUT-Number */
        INPUT_POWER_FAILURE = 42,       /* INPUT-Number */                
        INPUT_POWER_RESTORE = 43,       /* INPUT-Number */                
        INPUT_SERVICE_BEGIN = 44,       /* INPUT-Number */                
        INPUT_SERVICE_END = 45,         /* INPUT-Number */                
        INPUT_MALFUNCTION_BEGIN = 46,   /* INPUT-Number */                
        INPUT_MALFUNCTION_END = 47,     /* INPUT-Number */                
        /// <summary>
        /// Values 48 to 51 have no name, so casting them gives an unnamed LXEventType. The siren
        /// pair starts at 52.
        /// </summary>
        SIREN_LOW_POWER_BEGIN = 52,     /* INPUT-Number */
        SIREN_LOW_POWER_END = 53,      /* INPUT-Number */


        /// <summary>
        /// 255 sits well above the highest named event value, 53.
        /// </summary>
        UNKNOWN = 255
    }
}
