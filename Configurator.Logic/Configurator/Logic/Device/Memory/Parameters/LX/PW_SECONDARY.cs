/*
 * Thirty-two-character string parameter at index 11, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PW_SECONDARY : Str32Param
    {
        public PW_SECONDARY(string strValue = "") : base(11, strValue) { }
    }
}
