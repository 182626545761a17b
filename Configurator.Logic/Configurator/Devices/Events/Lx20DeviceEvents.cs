/*
 * Lists this device family's event codes as an enum numbered by declaration order from 0. Inputs
 * run from 0 to 4, and tamper codes exist only for inputs 0 to 2. The count member closes the
 * range, so any insertion above it shifts every later value.
 */
using Resources;

namespace Configurator.Devices.Events
{
    public enum Lx20DeviceEvents
    {
        /// <summary>
        /// EVENT_INPUTn_ARM is 2n and its disarm is 2n + 1, so input 4 disarm is 9.
        /// </summary>
        EVENT_INPUT0_ARM = 0,
        EVENT_INPUT0_DISARM,
        EVENT_INPUT1_ARM,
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
        /// Lock codes start at 30, so EVENT_INPUT4_LOCK is 30 + 2×4 = 38.
        /// </summary>
        EVENT_INPUT0_LOCK,
        EVENT_INPUT0_UNLOCK,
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
        /// The tamper-begin codes (59 to 61) come before the tamper-end codes (62 to 64), so an
        /// input's end code is its begin code plus 3. Adding a tamper input would change that
        /// offset.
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
        /// Takes 70, the last code before the count.
        /// </summary>
        EVENT_WATCHDOG_ETH,
        /// <summary>
        /// Equals 71, the number of members declared before it.
        /// </summary>
        EVENT_NR_OF_EVENTS,
    }

}
