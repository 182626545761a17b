/*
 * Eight-character string parameter at index 15, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PIN_CODE_BACKUP_SIM : Str8Param
    {
        public PIN_CODE_BACKUP_SIM(string strValue = "") : base(15, strValue) { }
    }
}
