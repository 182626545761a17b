/*
 * A DWordParam fixed at index 21; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SERVER_WAIT : DWordParam
    {
        public AG_SERVER_WAIT(uint iValue = 0) : base(21, iValue) { }
    }
}
