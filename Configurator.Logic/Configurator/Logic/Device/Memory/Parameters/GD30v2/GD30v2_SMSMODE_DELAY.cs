/*
 * A DWordParam at index 39 that holds the given uint unchanged.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_SMSMODE_DELAY : DWordParam
    {
        public GD30V2_SMSMODE_DELAY(uint value) : base(39, value) { }
    }
}
