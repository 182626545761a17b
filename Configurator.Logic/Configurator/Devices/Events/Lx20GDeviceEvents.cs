/*
 * Lists this device family's event codes as an enum numbered by declaration order from 0, with
 * inputs 0 to 2 and three outputs. A count member closes the numbered range, and one member with
 * an explicit negative value sits outside it. Any insertion above the count shifts every later
 * value.
 */
using Resources;

namespace Configurator.Devices.Events
{
    public enum Lx20GDeviceEvents
    {
        /// <summary>
        /// EVENT_INPUTn_ARM is 2n and its disarm is 2n + 1, so input 2 disarm is 5.
        /// </summary>
        EVENT_INPUT0_ARM = 0,
        EVENT_INPUT0_DISARM,
        EVENT_INPUT1_ARM,
        EVENT_INPUT1_DISARM,
        EVENT_INPUT2_ARM,
        EVENT_INPUT2_DISARM,
        EVENT_PARTITION0_ARM,
        EVENT_PARTITION0_DISARM,
        EVENT_PARTITION1_ARM,
        EVENT_PARTITION1_DISARM,
        EVENT_OUTPUT0_ON,
        EVENT_OUTPUT0_OFF,
        EVENT_OUTPUT1_ON,
        EVENT_OUTPUT1_OFF,
        EVENT_POWER_FAILURE,
        EVENT_POWER_OK,
        EVENT_BATTERY_FAILURE,
        EVENT_BATTERY_OK,
        EVENT_PSTN_FAILURE,
        EVENT_PSTN_OK,
        EVENT_UART_TEST_TIMEOUT,
        EVENT_UART_TEST_UPDATE,
        EVENT_PSTN_OFFHOOK_TIMEOUT,
        EVENT_PSTN_OFFHOOK_UPDATE,
        EVENT_PSTN_OFFHOOK_IDLE_TIMEOUT,
        EVENT_PSTN_OFFHOOK_IDLE_UPDATE,
        /// <summary>
        /// Lock codes start at 26, so EVENT_INPUT2_LOCK is 26 + 2×2 = 30.
        /// </summary>
        EVENT_INPUT0_LOCK,
        EVENT_INPUT0_UNLOCK,
        EVENT_INPUT1_LOCK,
        EVENT_INPUT1_UNLOCK,
        EVENT_INPUT2_LOCK,
        EVENT_INPUT2_UNLOCK,
        EVENT_GSM_RESTORE,
        EVENT_GSM_LOST,
        EVENT_GPRS_RESTORE,
        EVENT_GPRS_LOST,
        EVENT_SERVER_RESTORE,
        EVENT_SERVER_LOST,
        EVENT_SMSCHANNEL_RESTORE,
        EVENT_SMSCHANNEL_LOST,
        EVENT_VOICE_RESTORE,
        EVENT_VOICE_LOST,
        EVENT_SMSLIMIT_BEGIN,
        EVENT_SMSLIMIT_END,
        EVENT_STARTUP,
        EVENT_TIME_UPDATE,
        EVENT_MODEM_RESET,
        EVENT_CONFIGURATION_CHANGED,
        EVENT_CLIP,
        /// <summary>
        /// Output 2 sits apart from outputs 0 and 1, at 49 and 50.
        /// </summary>
        EVENT_OUTPUT2_ON,
        EVENT_OUTPUT2_OFF,
        /// <summary>
        /// The three call-begin codes (51 to 53) come before the three call-end codes (54 to 56) in
        /// the same order, so each end code is its begin code plus 3; outgoing voice call 51 ends
        /// with 54.
        /// </summary>
        EVENT_OUTGOING_VOICECALL_BEGIN,
        EVENT_INCOMING_DATACALL_BEGIN,
        EVENT_INCOMING_VOICECALL_BEGIN,
        EVENT_OUTGOING_VOICECALL_END,
        EVENT_INCOMING_DATACALL_END,
        EVENT_INCOMING_VOICECALL_END,
        EVENT_JAMMING_ON,
        EVENT_JAMMING_OFF,
        EVENT_SERVICE_BEGIN,
        EVENT_SERVICE_END,
        /// <summary>
        /// Tamper begins are 61 to 63 and tamper ends are 64 to 66, so an input's end code is its
        /// begin code plus 3.
        /// </summary>
        EVENT_INPUT0_TAMPER_BEGIN,
        EVENT_INPUT1_TAMPER_BEGIN,
        EVENT_INPUT2_TAMPER_BEGIN,
        EVENT_INPUT0_TAMPER_END,
        EVENT_INPUT1_TAMPER_END,
        EVENT_INPUT2_TAMPER_END,
        EVENT_CONFIG_CHANGE_START,
        EVENT_FIRMWARE_UPGRADE_START,
        EVENT_FIRMWARE_CHANGED,
        EVENT_WATCHDOG_GSM,
        EVENT_WATCHDOG_GPRS,
        /// <summary>
        /// Equals 72, the number of members declared before it.
        /// </summary>
        EVENT_NR_OF_EVENTS,
        /// <summary>
        /// The value -1 keeps this member outside the 0 to 71 range. A member added after it
        /// without its own value would take 0 and clash with EVENT_INPUT0_ARM.
        /// </summary>
        EVENT_VIRTUAL_TEST_FOR_VOICE = -1
    }

}
