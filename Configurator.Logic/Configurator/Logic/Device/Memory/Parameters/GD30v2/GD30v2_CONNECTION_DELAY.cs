/*
 * Defines two DWordParam settings at adjacent indices, the plain type at 34 and the SECONDARY0
 * type at 35. Each forwards its uint unchanged.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_CONNECTION_DELAY : DWordParam
    {
        public GD30V2_CONNECTION_DELAY(uint value) : base(34, value) { }
    }

    public class GD30V2_CONNECTION_DELAY_SECONDARY0 : DWordParam
    {
        public GD30V2_CONNECTION_DELAY_SECONDARY0(uint value) : base(35, value) { }
    }
}
