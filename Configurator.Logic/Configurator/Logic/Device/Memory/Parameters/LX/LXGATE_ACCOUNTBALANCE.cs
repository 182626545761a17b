/*
 * Sixteen-character string parameter at index 12; the constructor has no default, so a value is
 * required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class LXGATE_ACCOUNTBALANCE : Str16Param
    {
        public LXGATE_ACCOUNTBALANCE(string strValue)
            : base(12, strValue) { }
    }
}
