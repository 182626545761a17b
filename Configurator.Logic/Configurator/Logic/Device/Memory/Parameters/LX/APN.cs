/*
 * Thirty-two-character string parameter at index 0, empty by default.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class APN : Str32Param
    {
        public APN(string strValue = "") : base(0, strValue) { }
    }
}
