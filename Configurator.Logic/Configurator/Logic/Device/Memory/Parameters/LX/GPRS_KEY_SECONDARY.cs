/*
 * Sixty-four-character string parameter at index 3, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class GPRS_KEY_SECONDARY : Str64Param
    {
        public GPRS_KEY_SECONDARY(string strValue) : base(3, strValue) { }
    }
}
