namespace Configurator.Devices.Events
{
    /// <summary>
    /// Events enumeration for device WX2NB.
    /// </summary>
    public enum Wx2NBDeviceEvents
    {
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
        /// Output ON.
        /// </summary>
        EVENT_OUTPUT0_ON,

        /// <summary>
        /// Output OFF.
        /// </summary>
        EVENT_OUTPUT0_OFF,

        /// <summary>
        /// Power failure.
        /// </summary>
        EVENT_POWER_FAILURE,

        /// <summary>
        /// Power restored.
        /// </summary>
        EVENT_POWER_OK,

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
        /// Server restored.
        /// </summary>
        EVENT_SERVER_RESTORE,

        /// <summary>
        /// Server lost.
        /// </summary>
        EVENT_SERVER_LOST,

        /// <summary>
        /// Device startup.
        /// </summary>
        EVENT_STARTUP,

        /// <summary>
        /// Time update.
        /// </summary>
        EVENT_TIME_UPDATE,

        /// <summary>
        /// Configuration changed.
        /// </summary>
        EVENT_CONFIGURATION_CHANGED,

        /// <summary>
        /// Service begin.
        /// </summary>
        EVENT_SERVICE_BEGIN,

        /// <summary>
        /// Service end.
        /// </summary>
        EVENT_SERVICE_END,

        /// <summary>
        /// EVENT_INPUT1_TAMPER_BEGIN - Input1 RSnap Device Tamper Begin
        /// </summary>
        EVENT_INPUT1_TAMPER_BEGIN,

        /// <summary>
        /// EVENT_INPUT2_TAMPER_BEGIN - Input2 RSnap Device Tamper Begin
        /// </summary>
        EVENT_INPUT2_TAMPER_BEGIN,

        /// <summary>
        /// EVENT_INPUT3_TAMPER_BEGIN - Input3 RSnap Device Tamper Begin
        /// </summary>
        EVENT_INPUT3_TAMPER_BEGIN,

        /// <summary>
        /// EVENT_INPUT4_TAMPER_BEGIN - Input4 RSnap Device Tamper Begin
        /// </summary>
        EVENT_INPUT4_TAMPER_BEGIN,

        /// <summary>
        /// EVENT_INPUT1_TAMPER_END - Input1 RSnap Device Tamper End
        /// </summary>
        EVENT_INPUT1_TAMPER_END,

        /// <summary>
        /// EVENT_INPUT2_TAMPER_END - Input2 RSnap Device Tamper End
        /// </summary>
        EVENT_INPUT2_TAMPER_END,

        /// <summary>
        /// EVENT_INPUT3_TAMPER_END - Input3 RSnap Device Tamper End
        /// </summary>
        EVENT_INPUT3_TAMPER_END,

        /// <summary>
        /// EVENT_INPUT4_TAMPER_END - Input4 RSnap Device Tamper End
        /// </summary>
        EVENT_INPUT4_TAMPER_END,

        /// <summary>
        /// EVENT_CONFIG_CHANGE_START - Device changed configuration.
        /// </summary>
        EVENT_CONFIG_CHANGE_START,

        /// <summary>
        /// EVENT_FIRMWARE_UPGRADE_START - Device upgraded firmware.
        /// </summary>
        EVENT_FIRMWARE_UPGRADE_START,

        /// <summary>
        /// EVENT_FIRMWARE_CHANGED - Device firmware changed.
        /// </summary>
        EVENT_FIRMWARE_CHANGED,

        /// <summary>
        /// EVENT_INPUT5_PILOT - Pilot status for device on Input5.
        /// </summary>
        EVENT_INPUT5_PILOT,

        /// <summary>
        /// EVENT_INPUT6_PILOT - Pilot status for device on Input6.
        /// </summary>
        EVENT_INPUT6_PILOT,

        /// <summary>
        /// Wi-Fi failed
        /// </summary>
        EVENT_WATCHDOG_WIFI,

        /// <summary>
        /// Number of events.
        /// </summary>
        EVENT_NR_OF_EVENTS
    }
}
