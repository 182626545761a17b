/*
 * Thirty-two-character string parameter at index 9, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class APN_SECONDARY : Str32Param
    {
        public APN_SECONDARY(string strValue = "") : base(9, strValue) { }
    }
}
