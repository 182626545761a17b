/*
 * Three DWordParam output settings at indices 2, 3 and 4, each forwarding its uint.
 * GD30V2_OUTPUT_ENABLE_TIME sits just before them at index 1.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_OUTPUT_CONFIG : DWordParam
    {
        public GD30V2_OUTPUT_CONFIG(uint value) : base(2, value) { }
    }

    public class GD30V2_OUTPUT2_ENABLE_TIME : DWordParam { public GD30V2_OUTPUT2_ENABLE_TIME(uint value) : base(3, value) { } }
    public class GD30V2_OUTPUT2_CONFIG : DWordParam { public GD30V2_OUTPUT2_CONFIG(uint value) : base(4, value) { } }
}
