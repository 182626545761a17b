/*
 * A DWordParam at index 1, just before GD30V2_OUTPUT_CONFIG at index 2.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_OUTPUT_ENABLE_TIME : DWordParam
    {
        public GD30V2_OUTPUT_ENABLE_TIME(uint value) : base(1, value) { }
    }
}
