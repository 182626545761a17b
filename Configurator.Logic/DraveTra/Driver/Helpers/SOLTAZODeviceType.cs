/*
 * Lists device kinds by short code; UNK comes first, so it is the enum's default value, 0.
 */
namespace DraveTra.Driver.Helpers
{
    public enum SOLTAZODeviceType
    {
        UNK,
        AG,
        LX,
        PX_EX,
        AT,
        CP,
        MODEM
    }
}
