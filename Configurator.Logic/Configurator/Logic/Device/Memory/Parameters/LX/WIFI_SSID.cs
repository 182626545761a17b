/*
 * Thirty-two-character string parameter at index 12, empty unless a value is given.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class WIFI_SSID : Str32Param
    {
        public WIFI_SSID(string strValue = "") : base(12, strValue) { }
    }
}
