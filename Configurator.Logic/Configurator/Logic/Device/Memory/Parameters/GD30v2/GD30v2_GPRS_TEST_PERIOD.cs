/*
 * Holds a uint as a DWordParam at index 38, passed through unchanged.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_GPRS_TEST_PERIOD : DWordParam
    {
        public GD30V2_GPRS_TEST_PERIOD(uint value) : base(38, value) { }
    }
}
