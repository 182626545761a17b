/*
 * Eight-character string parameter at index 8, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SERVICE_CODE_INSTALLER : Str8Param
    {
        public SERVICE_CODE_INSTALLER(string strValue = "") : base(8, strValue) { }
    }
}
