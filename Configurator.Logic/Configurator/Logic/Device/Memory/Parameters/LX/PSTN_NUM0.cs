/*
 * Sixteen-character string parameter at index 5, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PSTN_NUM0 : Str16Param
    {
        public PSTN_NUM0(string strValue) : base(5, strValue) { }
    }
}
