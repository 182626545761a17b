/*
 * Nine descriptions explicitly numbered 0 to 8, from ACFailure to Ready, so reordering the members
 * keeps their values.
 */
namespace Configurator.Logic.Monitor
{
    public enum StateInHasDescription
    {
        ACFailure = 0,
        Armed = 1,
        AtsFailure = 2,
        BatteryFailure = 3,
        IIFailureOrTamper = 4,
        InputArmed = 5,
        OtherFailures = 6,
        PremisesLocked = 7,
        Ready = 8
    }
}
