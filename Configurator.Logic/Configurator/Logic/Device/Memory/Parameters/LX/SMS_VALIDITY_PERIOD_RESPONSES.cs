/*
 * Eight-character string parameter at index 7 that keeps the validity period as text, not as a
 * number.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SMS_VALIDITY_PERIOD_RESPONSES : Str8Param
    {
        public SMS_VALIDITY_PERIOD_RESPONSES(string strValue)
            : base(7, strValue) { }
    }
}
