/*
 * Eight-character string parameter at index 9, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_PREFIX_AUTO : Str8Param
    {
        public PSTN_PREFIX_AUTO(string strValue) : base(9, strValue) { }
    }
}
