/*
 * A parameterless IntArrayParam at index 12 that passes true to the base.
 */
using Configurator.Logic.Device.Memory.Parameters.LX;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_INPUT_DELAY : IntArrayParam { public GD30V2_INPUT_DELAY() : base(12, true) { } }
}
