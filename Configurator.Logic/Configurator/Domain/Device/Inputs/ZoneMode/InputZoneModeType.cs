/*
 * Wiring modes take 0 to 5, then TEOL is pinned to 7, so Wireless is 8 and Unused is 9.
 */
namespace Domain.Device.Inputs.ZoneMode
{
    public enum InputZoneModeType
    {
        NC,
        NO,
        EOL_NC,
        EOL_NO,
        DEOL_NC,
        DEOL_NO,
        TEOL = 7,
        Wireless,
        Unused
    }
}
