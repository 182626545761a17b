/*
 * Modem types are numbered 0 to 4 by position, then ESPRESSIF_MODEM is fixed at 8.
 */
namespace Configurator.Logic.Device
{
    /// <summary>
    /// Supported modem types.
    /// </summary>
    internal enum DeviceModem
    {
        Unknown,
        SIMCOM_SIM300C,
        SIEMENS_MC55I,
        WAVECOM_Q2686,
        TIBBO_EM203A,
        ESPRESSIF_MODEM = 8,
    }
}
