/*
 * Sixteen-character string parameter at index 1, empty by default.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class DNS1 : Str16Param
    {
        public DNS1(string strValue = "") : base(1, strValue) { }
    }
}
