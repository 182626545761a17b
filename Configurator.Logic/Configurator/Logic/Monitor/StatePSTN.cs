/*
 * PSTN line states explicitly numbered 0 to 16, covering hook state, dial tone, DTMF, CID and SIA
 * handshakes, and signaling end.
 */
namespace Configurator.Logic.Monitor
{
    public enum StatePSTN
    {
        OnHook = 0,
        OffHook = 1,
        DialtoneBegin = 2,
        DialtoneEnd = 3,
        DTMFEnd = 4,
        TelnumValid = 5,
        CIDFormatInvalid = 6,
        CIDCrcInvalid = 7,
        CIDValid = 8,
        CIDKissOff = 9,
        CIDHandshake = 10,
        SIAHandshake = 11,
        SIAACK = 12,
        SIANAK = 13,
        DTMFHandShakeNone = 14,
        SignalingEnd = 15,
        IgnoreNumberDueToPSTN = 16
    }
}
