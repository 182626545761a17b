/*
 * A DWordParam fixed at index 15; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_CONNECTION_REPEATS_SECONDARY : DWordParam
    {
        public AG_CONNECTION_REPEATS_SECONDARY(uint iValue = 0) : base(15, iValue) { }
    }
}
