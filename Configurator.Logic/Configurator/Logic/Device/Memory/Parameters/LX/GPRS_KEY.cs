/*
 * Sixty-four-character string parameter at index 0, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class GPRS_KEY : Str64Param
    {
        public GPRS_KEY(string strValue) : base(0, strValue) { }
    }
}
