/*
 * Thirty-two-character string parameter at index 2, empty by default.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PW : Str32Param
    {
        public PW(string strValue = "") : base(2, strValue) { }
    }
}
