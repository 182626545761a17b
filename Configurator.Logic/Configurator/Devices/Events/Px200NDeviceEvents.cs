namespace Configurator.Devices.Events
{
    /// <summary>
    /// Events enumeration for device PX200N.
    /// </summary>
    public enum Px200NDeviceEvents
    {
        /// <summary>
        /// Input 0 ARM.
        /// </summary>
        EVENT_INPUT0_ARM,

        /// <summary>
        /// Input 0 DISARM.
        /// </summary>
        EVENT_INPUT0_DISARM,

        /// <summary>
        /// Input 1 ARM.
        /// </summary>
        EVENT_INPUT1_ARM,

        /// <summary>
        /// Input 1 DISARM.
        /// </summary>
        EVENT_INPUT1_DISARM,

        /// <summary>
        /// Input 2 ARM.
        /// </summary>
        EVENT_INPUT2_ARM,

        /// <summary>
        /// Input 2 DISARM.
        /// </summary>
        EVENT_INPUT2_DISARM,

        /// <summary>
        /// Input 3 ARM.
        /// </summary>
        EVENT_INPUT3_ARM,

        /// <summary>
        /// Input 3 DISARM.
        /// </summary>
        EVENT_INPUT3_DISARM,

        /// <summary>
        /// Input 4 ARM.
        /// </summary>
        EVENT_INPUT4_ARM,

        /// <summary>
        /// Input 4 DISARM.
        /// </summary>
        EVENT_INPUT4_DISARM,

        /// <summary>
        /// Partition 0 ARM.
        /// </summary>
        EVENT_PARTITION0_ARM,

        /// <summary>
        /// Partition 0 DISARM.
        /// </summary>
        EVENT_PARTITION0_DISARM,

        /// <summary>
        /// Partition 1 ARM.
        /// </summary>
        EVENT_PARTITION1_ARM,

        /// <summary>
        /// Partition 1 DISARM.
        /// </summary>
        EVENT_PARTITION1_DISARM,

        /// <summary>
        /// Output 0 ON.
        /// </summary>
        EVENT_OUTPUT0_ON,

        /// <summary>
        /// Output 0 OFF.
        /// </summary>
        EVENT_OUTPUT0_OFF,

        /// <summary>
        /// Output 1 ON.
        /// </summary>
        EVENT_OUTPUT1_ON,

        /// <summary>
        /// Output 1 OFF.
        /// </summary>
        EVENT_OUTPUT1_OFF,

        /// <summary>
        /// Power failure.
        /// </summary>
        EVENT_POWER_FAILURE,

        /// <summary>
        /// Power restored.
        /// </summary>
        EVENT_POWER_OK,

        /// <summary>
        /// Battery failure.
        /// </summary>
        EVENT_BATTERY_FAILURE,

        /// <summary>
        /// Battery restored.
        /// </summary>
        EVENT_BATTERY_OK,

        /// <summary>
        /// PSTN line cut.
        /// </summary>
        EVENT_PSTN_FAILURE,

        /// <summary>
        /// PSTN line restored.
        /// </summary>
        EVENT_PSTN_OK,

        /// <summary>
        /// Uart test timeout (when test failed - device timeout after test message received).
        /// </summary>
        EVENT_UART_TEST_TIMEOUT,

        /// <summary>
        /// Uart test OK (test message received).
        /// </summary>
        EVENT_UART_TEST_UPDATE,

        /// <summary>
        /// PSTN off-hook too long.
        /// </summary>
        EVENT_PSTN_OFFHOOK_TIMEOUT,

        /// <summary>
        /// PSTN off-hook end.
        /// </summary>
        EVENT_PSTN_OFFHOOK_UPDATE,

        /// <summary>
        /// PSTN off-hook too short (idle timeout).
        /// </summary>
        EVENT_PSTN_OFFHOOK_IDLE_TIMEOUT,

        /// <summary>
        /// PSTN off-hook end.
        /// </summary>
        EVENT_PSTN_OFFHOOK_IDLE_UPDATE,

        /// <summary>
        /// Input 0 Lock.
        /// </summary>
        EVENT_INPUT0_LOCK,

        /// <summary>
        /// Input 0 Unlock.
        /// </summary>
        EVENT_INPUT0_UNLOCK,

        /// <summary>
        /// Input 1 Lock.
        /// </summary>
        EVENT_INPUT1_LOCK,

        /// <summary>
        /// Input 1 Unlock.
        /// </summary>
        EVENT_INPUT1_UNLOCK,

        /// <summary>
        /// Input 2 Lock.
        /// </summary>
        EVENT_INPUT2_LOCK,

        /// <summary>
        /// Input 2 Unlock.
        /// </summary>
        EVENT_INPUT2_UNLOCK,

        /// <summary>
        /// Input 3 Lock.
        /// </summary>
        EVENT_INPUT3_LOCK,

        /// <summary>
        /// Input 3 Unlock.
        /// </summary>
        EVENT_INPUT3_UNLOCK,

        /// <summary>
        /// Input 4 Lock.
        /// </summary>
        EVENT_INPUT4_LOCK,

        /// <summary>
        /// Input 4 Unlock.
        /// </summary>
        EVENT_INPUT4_UNLOCK,

        /// <summary>
        /// GSM restored.
        /// </summary>
        EVENT_GSM_RESTORE,

        /// <summary>
        /// GSM lost.
        /// </summary>
        EVENT_GSM_LOST,

        /// <summary>
        /// GPRS restored.
        /// </summary>
        EVENT_GPRS_RESTORE,

        /// <summary>
        /// GPRS lost.
        /// </summary>
        EVENT_GPRS_LOST,

        /// <summary>
        /// Server restored.
        /// </summary>
        EVENT_SERVER_RESTORE,

        /// <summary>
        /// Server lost.
        /// </summary>
        EVENT_SERVER_LOST,

        /// <summary>
        /// SMS channel reestablished.
        /// </summary>
        EVENT_SMSCHANNEL_RESTORE,

        /// <summary>
        /// SMS channel lost.
        /// </summary>
        EVENT_SMSCHANNEL_LOST,

        /// <summary>
        /// SMS limit trigger begin.
        /// </summary>
        EVENT_SMSLIMIT_BEGIN,

        /// <summary>
        /// SMS limit trigger ended.
        /// </summary>
        EVENT_SMSLIMIT_END,

        /// <summary>
        /// Startup.
        /// </summary>
        EVENT_STARTUP,

        /// <summary>
        /// Time update.
        /// </summary>
        EVENT_TIME_UPDATE,

        /// <summary>
        /// Module reset.
        /// </summary>
        EVENT_MODEM_RESET,

        /// <summary>
        /// Configuration changed (for some group(s)).
        /// </summary>
        EVENT_CONFIGURATION_CHANGED,

        /// <summary>
        /// Voice incoming call (CLIP info).
        /// </summary>
        EVENT_CLIP,

        /// <summary>
        /// Wireless INPUT5 device ARM.
        /// </summary>
        EVENT_INPUT5_ARM,

        /// <summary>
        /// Wireless INPUT5 device DISARM.
        /// </summary>
        EVENT_INPUT5_DISARM,

        /// <summary>
        /// Wireless INPUT6 device ARM.
        /// </summary>
        EVENT_INPUT6_ARM,

        /// <summary>
        /// Wireless INPUT6 device DISARM.
        /// </summary>
        EVENT_INPUT6_DISARM,

        /// <summary>
        /// Wireless INPUT7 device ARM.
        /// </summary>
        EVENT_INPUT7_ARM,

        /// <summary>
        /// Wireless INPUT7 device DISARM.
        /// </summary>
        EVENT_INPUT7_DISARM,

        /// <summary>
        /// Wireless INPUT8 device ARM.
        /// </summary>
        EVENT_INPUT8_ARM,

        /// <summary>
        /// Wireless INPUT8 device DISARM.
        /// </summary>
        EVENT_INPUT8_DISARM,

        /// <summary>
        /// Input 5 lock.
        /// </summary>
        EVENT_INPUT5_LOCK,

        /// <summary>
        /// Input 5 unlock.
        /// </summary>
        EVENT_INPUT5_UNLOCK,

        /// <summary>
        /// Input 6 lock.
        /// </summary>
        EVENT_INPUT6_LOCK,

        /// <summary>
        /// Input 6 unlock.
        /// </summary>
        EVENT_INPUT6_UNLOCK,

        /// <summary>
        /// Input 7 lock.
        /// </summary>
        EVENT_INPUT7_LOCK,

        /// <summary>
        /// Input 7 unlock.
        /// </summary>
        EVENT_INPUT7_UNLOCK,

        /// <summary>
        /// Input 8 lock.
        /// </summary>
        EVENT_INPUT8_LOCK,

        /// <summary>
        /// Input 8 unlock.
        /// </summary>
        EVENT_INPUT8_UNLOCK,

        /// <summary>
        /// Very low battery.
        /// </summary>
        EVENT_VERY_LOW_BATT,

        /// <summary>
        /// Very low battery end.
        /// </summary>
        EVENT_VERY_LOW_BATT_END,

        /// <summary>
        /// Jamming on.
        /// </summary>
        EVENT_JAMMING_ON,

        /// <summary>
        /// Jamming off.
        /// </summary>
        EVENT_JAMMING_OFF,

        /// <summary>
        /// GSM failed.
        /// </summary>
        EVENT_WATCHDOG_GSM,

        /// <summary>
        /// GPRS failed.
        /// </summary>
        EVENT_WATCHDOG_GPRS,

        /// <summary>
        /// Number of events.
        /// </summary>
        EVENT_NR_OF_EVENTS
    }
}
