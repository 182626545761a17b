/*
 * Lists one device family's event codes as an enum numbered by declaration order, from 0 upward in
 * steps of one, followed by two members with explicit negative values. The count member closes the
 * numbered range. Moving, inserting or removing any member above it shifts the value of every
 * member after it.
 */
using Resources;

namespace Configurator.Devices.Events
{
    public enum Lx10DeviceEvents
    {
        /// <summary>
        /// Arm and disarm alternate for each input, so EVENT_INPUTn_ARM is 2n and its disarm is 2n
        /// + 1; input 8 disarm is 17.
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
        EVENT_INPUT5_ARM,
        EVENT_INPUT5_DISARM,
        EVENT_INPUT6_ARM,
        EVENT_INPUT6_DISARM,
        EVENT_INPUT7_ARM,
        EVENT_INPUT7_DISARM,
        EVENT_INPUT8_ARM,
        EVENT_INPUT8_DISARM,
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
        EVENT_UART_TEST_TIMEOUT,
        EVENT_UART_TEST_UPDATE,
        /// <summary>
        /// Lock codes start at 32 and alternate the same way, so EVENT_INPUT3_LOCK is 32 + 2×3 =
        /// 38.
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
        EVENT_INPUT5_LOCK,
        EVENT_INPUT5_UNLOCK,
        EVENT_INPUT6_LOCK,
        EVENT_INPUT6_UNLOCK,
        EVENT_INPUT7_LOCK,
        EVENT_INPUT7_UNLOCK,
        EVENT_INPUT8_LOCK,
        EVENT_INPUT8_UNLOCK,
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
        EVENT_OUTPUT2_ON,
        EVENT_OUTPUT2_OFF,
        EVENT_VERY_LOW_BATT,
        EVENT_VERY_LOW_BATT_END,
        EVENT_VIRTUAL_JAMMING_ON,
        EVENT_VIRTUAL_JAMMING_OFF,
        EVENT_WATCHDOG_GSM,
        EVENT_WATCHDOG_GPRS,
        EVENT_WATCHDOG_ETH,
        /// <summary>
        /// Takes the value 76, the number of members declared before it, and keeps equal to that
        /// count only while new codes are added just above it.
        /// </summary>
        EVENT_NR_OF_EVENTS,
		/// <summary>
		/// The explicit negative values keep these two out of the 0 to 75 range. A member added
		/// after them without its own value would take -1, the value after -2, and clash with this
		/// one.
		/// </summary>
		EVENT_VIRTUAL_TEST_FOR_VOICE = -1,
		EVENT_VIRTUAL_TEST_USER_SMS = -2

    }
}
