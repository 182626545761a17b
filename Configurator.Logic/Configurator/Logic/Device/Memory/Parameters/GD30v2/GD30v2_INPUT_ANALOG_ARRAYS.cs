/*
 * Declares four parameterless IntArrayParam types at consecutive indices 3 to 6: two thresholds,
 * then two ranges. Each passes true as the second base argument.
 */
using Configurator.Logic.Device.Memory.Parameters.LX;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_INPUT_ANALOG1_THRESHOLD : IntArrayParam { public GD30V2_INPUT_ANALOG1_THRESHOLD() : base(3, true) { } }
    public class GD30V2_INPUT_ANALOG2_THRESHOLD : IntArrayParam { public GD30V2_INPUT_ANALOG2_THRESHOLD() : base(4, true) { } }
    public class GD30V2_INPUT_ANALOG1_RANGE : IntArrayParam { public GD30V2_INPUT_ANALOG1_RANGE() : base(5, true) { } }
    public class GD30V2_INPUT_ANALOG2_RANGE : IntArrayParam { public GD30V2_INPUT_ANALOG2_RANGE() : base(6, true) { } }
}
