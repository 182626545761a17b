/*
 * Sixty-four-character string parameter at index 2, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class ETH_KEY : Str64Param
    {
        public ETH_KEY(string strValue) : base(2, strValue) { }
    }
}
