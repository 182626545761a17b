/*
 * Thirty-two-character string parameter at index 3, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SERVER : Str32Param
    {
        public SERVER(string strValue = "") : base(3, strValue) { }
    }
}
