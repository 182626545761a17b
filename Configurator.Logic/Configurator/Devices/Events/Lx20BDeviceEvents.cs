/*
 * Lists this device family's event codes as an enum numbered by declaration order from 0 and
 * closed by a count member. Inputs run from 1 to 5, and most paired codes sit next to each other.
 * A placeholder member keeps the tamper pairs on even starting values. Any insertion or removal
 * above the count shifts every later value.
 */
using Resources;

namespace Configurator.Devices.Events
{
    public enum Lx20BDeviceEvents
    {
        /// <summary>
        /// EVENT_INPUTn_ARM is 2(n − 1) and its disarm is one more, so input 5 disarm is 9.
        /// </summary>
        EVENT_INPUT1_ARM = 0,
        EVENT_INPUT1_DISARM,
        EVENT_INPUT2_ARM,
        EVENT_INPUT2_DISARM,
        EVENT_INPUT3_ARM,
        EVENT_INPUT3_DISARM,
        EVENT_INPUT4_ARM,
        EVENT_INPUT4_DISARM,
        EVENT_INPUT5_ARM,
        EVENT_INPUT5_DISARM,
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
        /// Lock codes start at 30, so EVENT_INPUT5_LOCK is 30 + 2×4 = 38.
        /// </summary>
        EVENT_INPUT1_LOCK,
        EVENT_INPUT1_UNLOCK,
        EVENT_INPUT2_LOCK,
        EVENT_INPUT2_UNLOCK,
        EVENT_INPUT3_LOCK,
        EVENT_INPUT3_UNLOCK,
        EVENT_INPUT4_LOCK,
        EVENT_INPUT4_UNLOCK,
        EVENT_INPUT5_LOCK,
        EVENT_INPUT5_UNLOCK,
        EVENT_GSM_RESTORE,
        EVENT_GSM_LOST,
        EVENT_GPRS_RESTORE,
        EVENT_GPRS_LOST,
        EVENT_SERVER_RESTORE,
        EVENT_SERVER_LOST,
        EVENT_SMSCHANNEL_RESTORE,
        EVENT_SMSCHANNEL_LOST,
        /// <summary>
        /// The 2G and 3G codes list both restores first and then both losses (48 to 51), so they do
        /// not alternate like the pairs above.
        /// </summary>
        EVENT_2G_RESTORE,
        EVENT_3G_RESTORE,
        EVENT_2G_LOST,
        EVENT_3G_LOST,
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
        /// Holds 63 so that the tamper pairs start at 64. Each EVENT_INPUTn_TAMPER_BEGIN is then
        /// the even value 64 + 2(n − 1), and its end code is the odd value after it; input 5 end is
        /// 73. Removing this member would shift every later value down by one and flip that parity.
        /// </summary>
        EVENT_DUMMY_TO_ENSURE_PARITY_OF_INPUT_TAMPERS,
        EVENT_INPUT1_TAMPER_BEGIN,
        EVENT_INPUT1_TAMPER_END,
        EVENT_INPUT2_TAMPER_BEGIN,
        EVENT_INPUT2_TAMPER_END,
        EVENT_INPUT3_TAMPER_BEGIN,
        EVENT_INPUT3_TAMPER_END,
        EVENT_INPUT4_TAMPER_BEGIN,
        EVENT_INPUT4_TAMPER_END,
        EVENT_INPUT5_TAMPER_BEGIN,
        EVENT_INPUT5_TAMPER_END,
        EVENT_CONFIG_CHANGE_START,
        EVENT_FIRMWARE_UPGRADE_START,
        EVENT_FIRMWARE_CHANGED,
        EVENT_SIM1_FAILURE_BEGIN,
        EVENT_SIM2_FAILURE_BEGIN,
        EVENT_SIM1_FAILURE_END,
        EVENT_SIM2_FAILURE_END,
        EVENT_SIM_SWITCH_1,
        EVENT_SIM_SWITCH_2,
        EVENT_WATCHDOG_GSM,
        EVENT_WATCHDOG_GPRS,
        /// <summary>
        /// Lost comes before restore here, the reverse of the other connection pairs; the values
        /// are 85 and 86.
        /// </summary>
        EVENT_4G_LOST,
        EVENT_4G_RESTORE,
        /// <summary>
        /// Equals 87, the number of members declared before it; the trailing comma adds no member.
        /// </summary>
        EVENT_NR_OF_EVENTS,
    }
}
