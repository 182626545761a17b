/*
 * Gives the byte size of each parameter kind; DTA and STR share the value 4 with DWORD, so they
 * are equal aliases.
 */
namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Parameter length.
    /// </summary>
    public enum ParamLength
    {
        BYTE = 1,
        WORD = 2,
        DWORD = 4,
        STR8 = 8,
        STR16 = 16,
        STR32 = 32,
        STR64 = 64,
        STR128 = 128,
        STR256 = 256,
        DTA = 4,
        STR = 4
    }
}
