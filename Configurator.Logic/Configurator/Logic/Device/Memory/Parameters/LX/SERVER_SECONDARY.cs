/*
 * Thirty-two-character string parameter at index 4, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SERVER_SECONDARY : Str32Param
    {
        public SERVER_SECONDARY(string strValue = "") : base(4, strValue) { }
    }
}
