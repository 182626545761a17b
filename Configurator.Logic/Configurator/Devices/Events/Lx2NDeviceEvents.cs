/*
 * Lists this device family's event codes as an enum numbered by declaration order from 0 and
 * closed by a count member, so reordering any member changes the value of every member after it.
 */
using Resources;

namespace Configurator.Devices.Events
{
    public enum Lx2NDeviceEvents
    {
        /// <summary>
        /// Only inputs 1 and 2 have arm codes, so these take 0 to 3 and the partition codes start
        /// at 4.
        /// </summary>
        EVENT_INPUT1_ARM = 0,
        EVENT_INPUT1_DISARM,
        EVENT_INPUT2_ARM,
        EVENT_INPUT2_DISARM,
        EVENT_PARTITION0_ARM,
        EVENT_PARTITION0_DISARM,
        EVENT_PARTITION1_ARM,
        EVENT_PARTITION1_DISARM,
        EVENT_OUTPUT0_ON,
        EVENT_OUTPUT0_OFF,
        EVENT_POWER_FAILURE,
        EVENT_POWER_OK,
        EVENT_PSTN_OFFHOOK_TIMEOUT,
        EVENT_PSTN_OFFHOOK_UPDATE,
        EVENT_PSTN_OFFHOOK_IDLE_TIMEOUT,
        EVENT_PSTN_OFFHOOK_IDLE_UPDATE,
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
        EVENT_SMSLIMIT_BEGIN,
        EVENT_SMSLIMIT_END,
        EVENT_STARTUP,
        EVENT_TIME_UPDATE,
        EVENT_MODEM_RESET,
        EVENT_CONFIGURATION_CHANGED,
        EVENT_CLIP,
        EVENT_JAMMING_ON,
        EVENT_JAMMING_OFF,
        EVENT_SERVICE_BEGIN,
        EVENT_SERVICE_END,
        /// <summary>
        /// Tamper begins are 39 and 40 and tamper ends are 41 and 42, so an input's end code is its
        /// begin code plus 2.
        /// </summary>
        EVENT_INPUT1_TAMPER_BEGIN,
        EVENT_INPUT2_TAMPER_BEGIN,
        EVENT_INPUT1_TAMPER_END,
        EVENT_INPUT2_TAMPER_END,
        EVENT_CONFIG_CHANGE_START,
        EVENT_FIRMWARE_UPGRADE_START,
        EVENT_FIRMWARE_CHANGED,
        EVENT_INCOMING_DATACALL_BEGIN,
        EVENT_INCOMING_DATACALL_END,
        /// <summary>
        /// The pilot inputs each have one code, 48 and 49, without a paired end code.
        /// </summary>
        EVENT_INPUT3_PILOT,
        EVENT_INPUT4_PILOT,
        EVENT_WATCHDOG_GSM,
        EVENT_WATCHDOG_GPRS,
        /// <summary>
        /// Equals 52, the number of members declared before it.
        /// </summary>
        EVENT_NR_OF_EVENTS
    }
}
