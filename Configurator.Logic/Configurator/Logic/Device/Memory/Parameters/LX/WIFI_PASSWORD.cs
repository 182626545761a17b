/*
 * Sixty-four-character string parameter at index 4, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class WIFI_PASSWORD : Str64Param
    {
        public WIFI_PASSWORD(string strValue = "") : base(4, strValue) { }
    }
}
