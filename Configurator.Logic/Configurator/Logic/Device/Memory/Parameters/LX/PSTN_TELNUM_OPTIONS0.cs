/*
 * Dword parameter whose index of 32 is kept in a public static that hides the base INDEX.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_TELNUM_OPTIONS0 : DWordParam
    {
        public PSTN_TELNUM_OPTIONS0(uint iValue) : base(INDEX, iValue) { }
        new public static int INDEX = 32;
    }
}
