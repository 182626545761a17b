/*
 * Lists this device family's event codes as an enum numbered by declaration order from 0 and
 * closed by a count member, so reordering any member changes the value of every member after it.
 */
using Resources;

namespace Configurator.Devices.Events
{
    public enum Lx1NBDeviceEvents
    {
        /// <summary>
        /// Inputs are numbered from 1 here, so EVENT_INPUTn_ARM is 2(n − 1) and its disarm is one
        /// more; input 4 disarm is 7.
        /// </summary>
        EVENT_INPUT1_ARM = 0,
        EVENT_INPUT1_DISARM,
        EVENT_INPUT2_ARM,
        EVENT_INPUT2_DISARM,
        EVENT_INPUT3_ARM,
        EVENT_INPUT3_DISARM,
        EVENT_INPUT4_ARM,
        EVENT_INPUT4_DISARM,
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
        /// <summary>
        /// Lock codes start at 18, so EVENT_INPUT4_LOCK is 18 + 2×3 = 24.
        /// </summary>
        EVENT_INPUT1_LOCK,
        EVENT_INPUT1_UNLOCK,
        EVENT_INPUT2_LOCK,
        EVENT_INPUT2_UNLOCK,
        EVENT_INPUT3_LOCK,
        EVENT_INPUT3_UNLOCK,
        EVENT_INPUT4_LOCK,
        EVENT_INPUT4_UNLOCK,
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
        /// All tamper-begin codes come first (45 to 48) and the tamper-end codes follow (49 to 52),
        /// so an input's end code is its begin code plus 4.
        /// </summary>
        EVENT_INPUT1_TAMPER_BEGIN,
        EVENT_INPUT2_TAMPER_BEGIN,
        EVENT_INPUT3_TAMPER_BEGIN,
        EVENT_INPUT4_TAMPER_BEGIN,
        EVENT_INPUT1_TAMPER_END,
        EVENT_INPUT2_TAMPER_END,
        EVENT_INPUT3_TAMPER_END,
        EVENT_INPUT4_TAMPER_END,
        EVENT_CONFIG_CHANGE_START,
        EVENT_FIRMWARE_UPGRADE_START,
        EVENT_FIRMWARE_CHANGED,
        EVENT_INCOMING_DATACALL_BEGIN,
        EVENT_INCOMING_DATACALL_END,
        EVENT_WATCHDOG_GSM,
        EVENT_WATCHDOG_GPRS,
        /// <summary>
        /// Equals 60, the number of members declared before it.
        /// </summary>
        EVENT_NR_OF_EVENTS
    }
}
