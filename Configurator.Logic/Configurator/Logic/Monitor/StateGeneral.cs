/*
 * General states with explicit values 0 to 9, covering the service cable, watchdogs, SIM status,
 * the voice limit and the Ethernet cable.
 */
namespace Configurator.Logic.Monitor
{
    public enum StateGeneral
    {
        ServiceCableBegin = 0,
        GeneralServiceCableEnd = 1,
        GSMWatchdog = 2,
        GPRSWatchdog = 3,
        SIMError = 4,
        SIMOk = 5,
        VoiceLimitExceeded = 6,
        EthCableError = 7,
        EthCable10 = 8,
        EthCable100 = 9
    }
}
