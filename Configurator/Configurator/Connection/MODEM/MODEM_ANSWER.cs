/*
 * Kinds of reply recognised from a modem, each with an explicit code from 0 to 20.
 */
namespace Configurator.Connection.MODEM
{
    public enum MODEM_ANSWER
    {
        /// <summary>
        /// Because it is 0, MA_UNKNOWN is what an unset field of this type holds.
        /// </summary>
        MA_UNKNOWN = 0,
        MA_NONE = 1,
        MA_OK = 2,
        MA_CPIN_OK = 3,
        MA_COPS = 4,
        MA_RING = 5,
        MA_CLIP = 6,
        MA_CSQ = 7,
        MA_CPMS = 8,
        MA_CMGR = 9,
        MA_CMGS_READY = 10,
        MA_CMGS = 11,
        MA_CONNECT = 12,
        MA_BUSY = 13,
        MA_NO_ANSWER = 14,
        MA_NO_CARRIER = 15,  
        MA_CME_515 = 16,
        MA_ERROR = 17,
        MA_CREG1 = 18,
        MA_CPIN_ENTER_PIN = 19,
        MA_CPIN_LOCKED = 20,
    }
}
