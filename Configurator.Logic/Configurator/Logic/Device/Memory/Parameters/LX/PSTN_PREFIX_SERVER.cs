/*
 * Eight-character string parameter at index 12, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_PREFIX_SERVER : Str8Param
    {
        public PSTN_PREFIX_SERVER(string strValue) : base(12, strValue) { }
    }
}
