/*
 * Sixteen-character string parameter at index 2, empty by default.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SMS : Str16Param
    {
        public SMS(string strValue = "") : base(2, strValue) { }
    }
}
