/*
 * Device types have implicit values from NONE = 0, so each member's number is its position; for
 * example PX200N is 7, PX200NB is 24 and WX2NB is 30.
 */
namespace Configurator.Logic.Device
{
    /// <summary>
    /// Device types.
    /// </summary>
    public enum DeviceType
    {
        NONE,
        LX10,
        LX20,
        PX100N,
        PX100D,
        ActiveGuard,
        EX20,
        PX200N,
        LX20G,
        LX20GL,
        EX10,
        GD30,
        LX20S,
        GD30v2,
        LX2N,
        ActiveTrack,
        CPX200N,
        CPX200NW,
        FPX,
        RPX,
        LX2NB,
        LX1NB,
        CPX200NWB,
        CPX200NB,
        PX200NB,
        EPX400,
        LX20B,
        ActiveTrack2,
        CPX220NWB,
        CPX230NWB,
        WX2NB,
        CPX300NWB,
        ActiveTrackBP,
        TPTv2,
        EPX400XC,
        ActiveKey,
        KeyAG,
        LX1,
        LX1N,
        PX50,
        PX50B,
        PX100B,
        PX100B_CLIK,
        EAC_CPX,
        EAC_CPXe,
        DAC_M2,
        DAC_CPX,
        TAC_M2,
        /// <summary>
        /// A new type added after this member keeps existing numbers; one inserted earlier shifts
        /// every value after it.
        /// </summary>
        TAC_CPX,
    }
}
