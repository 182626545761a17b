/*
 * Sixteen-character string parameter at index 21, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EF_CP_INSTALLER_CODE : Str16Param
    {
        public EF_CP_INSTALLER_CODE(string strValue = "") : base(21, strValue) { }
    }
}
