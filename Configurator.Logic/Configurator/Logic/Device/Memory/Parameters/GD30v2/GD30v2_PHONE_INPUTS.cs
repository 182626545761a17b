/*
 * A DWordParam whose index is 5 + n, so n = 0 gives 5 and n = 3 gives 8.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PHONE_INPUTS : DWordParam
    {
        public GD30V2_PHONE_INPUTS(int n, uint value) : base(5 + n, value) { }
    }
}
