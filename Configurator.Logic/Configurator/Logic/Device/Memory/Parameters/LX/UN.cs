/*
 * Thirty-two-character string parameter at index 1, empty by default.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class UN : Str32Param
    {
        public UN(string strValue = "") : base(1, strValue) { }
    }
}
