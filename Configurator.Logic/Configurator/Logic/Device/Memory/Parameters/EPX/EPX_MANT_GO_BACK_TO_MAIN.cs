/*
 * Dword parameter at index 65; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_MANT_GO_BACK_TO_MAIN : DWordParam
    {
        public EPX_MANT_GO_BACK_TO_MAIN(uint iValue) : base(65, iValue) { }
    }
}
