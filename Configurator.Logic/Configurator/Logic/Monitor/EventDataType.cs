/*
 * Event data types, numbered implicitly from InputArm = 0 to ViolationEndAlarm = 56. The blank
 * lines group related members but do not change the numbering. Most members come in opposite pairs
 * such as begin/end, lock/unlock or failure/restore. Inserting a member anywhere shifts the value
 * of every member after it.
 */
namespace Configurator.Logic.Monitor
{
    public enum EventDataType
    {
        InputArm,
        InputDisarm,
        PartitionArm,
        PartitionDisarm,
        OutputOn,
        OutputOff,
        PowerACFailure,
        PowerACFailureEnd,
        ServiceBegin,
        ServiceEnd,
        TimerTimeout,
        TimerUpdate,
        InputLock,
        InputUnlock,
        FacilityLock,
        FacilityUnlock,
        BearerLost,
        BearerRestore,
        Notification,
        RFID125KReadout,

        /// <summary>
        /// StateBegin is 20, because the twenty members above it take 0 to 19.
        /// </summary>
        StateBegin,
        StateEnd,

        ECTimerTimeout,
        ECTimerUpdate,
        AccessCode,

        DialerData,

        /// <summary>
        /// InputTamper is 26, following DialerData at 25.
        /// </summary>
        InputTamper,
        TamperRestore,
        OutputTamper,
        OutputTamperRestore,
        PowerOutFailure,
        PowerOutRestore,
        PeripheralLost,
        PeripheralReturn,
        PeripheralTamper,
        PeripheralTamperRestore,
        PeripheralPowerFailure,
        PeripheralPowerRestore,

        KeyswitchAlarm,
        KeypadAlarm,

        InputLost,
        InputRestore,
        InputPowerFailure,
        InputPowerRestore,
        InputServiceBegin,
        InputServiceEnd,
        InputMalfunctionBegin,
        InputMalfunctionEnd,
        OpenViolation,
        OpenViolationEnd,
        DoorsClosingCountdown,
        DoorsClosingEnd,
        ServerEvent,
        ViolationBeginBypass,
        ViolationEndBypass,
        ViolationBeginAlarm,
        ViolationEndAlarm,
    }
}
