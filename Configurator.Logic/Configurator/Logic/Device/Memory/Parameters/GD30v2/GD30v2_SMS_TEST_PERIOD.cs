/*
 * A DWordParam at index 0 that forwards its uint unchanged.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_SMS_TEST_PERIOD : DWordParam
    {
        public GD30V2_SMS_TEST_PERIOD(uint value) : base(0, value) { }
    }
}
