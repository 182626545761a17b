/*
 * Sixteen-character string parameter at index 20, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EF_LEVEL2_PW1 : Str16Param
    {
        public EF_LEVEL2_PW1(string strValue = "") : base(20, strValue) { }
    }
}
