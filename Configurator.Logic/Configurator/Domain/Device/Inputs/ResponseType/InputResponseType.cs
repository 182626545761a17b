/*
 * Input response types with explicit values 0 to 14, so each member keeps its number even if the
 * members are reordered.
 */
namespace Domain.Device.Inputs.ResponseType
{
    public enum InputResponseType
    {
        Instant = 0,
        Delay = 1,
        Burglary24 = 2,
        ArmDisarm = 3,
        Tamper24 = 4,
        InteriorDelay = 5,
        Burglary24Silent = 6,
        Fire24 = 7,
        Perimeter = 8,
        PerimeterExit = 9,
        Gas24 = 10,
        Water24 = 11,
        Night = 12,
        NightPreAlarm = 13,
        ArmDisarmBiState = 14
    }
}
