/*
 * Five Str128Param message types: test at 0, tamper at 1, per-input messages at 1 + n, and
 * partition messages at 10 and 11. With n = 8, the input message lands on 9, just below the first
 * partition message.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_TEST_MESSAGE : Str128Param { public GD30V2_TEST_MESSAGE(string value) : base(0, value) { } }
    public class GD30V2_TAMPER_MESSAGE : Str128Param { public GD30V2_TAMPER_MESSAGE(string value) : base(1, value) { } }
    public class GD30V2_INPUT_MESSAGE : Str128Param { public GD30V2_INPUT_MESSAGE(int n, string value) : base(1 + n, value) { } }
    public class GD30V2_PARTITION1_MESSAGE : Str128Param { public GD30V2_PARTITION1_MESSAGE(string value) : base(10, value) { } }
    public class GD30V2_PARTITION2_MESSAGE : Str128Param { public GD30V2_PARTITION2_MESSAGE(string value) : base(11, value) { } }
}
