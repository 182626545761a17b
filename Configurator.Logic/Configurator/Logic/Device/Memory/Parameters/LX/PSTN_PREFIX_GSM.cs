/*
 * Eight-character string parameter at index 11, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_PREFIX_GSM : Str8Param
    {
        public PSTN_PREFIX_GSM(string strValue) : base(11, strValue) { }
    }
}
