/*
 * Eight-character string parameter at index 6 that keeps the validity period as text, not as a
 * number.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SMS_VALIDITY_PERIOD_NOTIFICATIONS : Str8Param
    {
        public SMS_VALIDITY_PERIOD_NOTIFICATIONS(string strValue)
            : base(6, strValue) { }
    }
}
