/*
 * Eight-character string parameter at index 15; the constructor has no default, so a value is
 * required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_PIN_CODE_BACKUP_SIM : Str8Param
    {
        public EPX_PIN_CODE_BACKUP_SIM(string strValue) : base(15, strValue) { }
    }
}
