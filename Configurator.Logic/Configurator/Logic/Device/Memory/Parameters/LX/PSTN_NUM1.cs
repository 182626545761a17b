/*
 * Sixteen-character string parameter at index 6, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_NUM1 : Str16Param
    {
        public PSTN_NUM1(string strValue) : base(6, strValue) { }
    }
}
