/*
 * Sixty-four-character string parameter at index 1, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SMS_KEY : Str64Param
    {
        public SMS_KEY(string strValue) : base(1, strValue) { }
    }
}
