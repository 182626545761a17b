/*
 * Sixteen-character string parameter at index 18, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SMS_SECONDARY : Str16Param
    {
        public SMS_SECONDARY(string strValue = "") : base(18, strValue) { }
    }
}
