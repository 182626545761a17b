/*
 * Thirty-two-character string parameter at index 10, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class UN_SECONDARY : Str32Param
    {
        public UN_SECONDARY(string strValue = "") : base(10, strValue) { }
    }
}
