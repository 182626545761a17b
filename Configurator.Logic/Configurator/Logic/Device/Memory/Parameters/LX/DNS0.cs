/*
 * Sixteen-character string parameter at index 0, empty by default.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class DNS0 : Str16Param
    {
        public DNS0(string strValue = "") : base(0, strValue) { }
    }
}
