/*
 * Declares eight DWordParam types at consecutive indices 14 to 21, each forwarding its uint
 * unchanged. The run mixes partition settings with an SMS test period at 15 and output 3 settings
 * at 19 and 21, so the order follows the numbers, not the names.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PARTITION1_INPUTS : DWordParam
    {
        public GD30V2_PARTITION1_INPUTS(uint value) : base(14, value) { }
    }

    public class GD30V2_USER_SMS_TEST_PERIOD : DWordParam
    {
        public GD30V2_USER_SMS_TEST_PERIOD(uint value) : base(15, value) { }
    }

    public class GD30V2_PARTITION1_EXIT_TIME : DWordParam
    {
        public GD30V2_PARTITION1_EXIT_TIME(uint value) : base(16, value) { }
    }

    /// <summary>
    /// The trailing underscore is part of the type name, and callers must keep it.
    /// </summary>
    public class GD30V2_PARTITION1_ENTRY_TIME_ : DWordParam
    {
        public GD30V2_PARTITION1_ENTRY_TIME_(uint value) : base(17, value) { }
    }

    public class GD30V2_PARTITION2_INPUTS : DWordParam
    {
        public GD30V2_PARTITION2_INPUTS(uint value) : base(18, value) { }
    }

    public class GD30V2_OUTPUT3_CONFIG : DWordParam
    {
        public GD30V2_OUTPUT3_CONFIG(uint value) : base(19, value) { }
    }

    public class GD30V2_PARTITION2_EXIT_TIME : DWordParam
    {
        public GD30V2_PARTITION2_EXIT_TIME(uint value) : base(20, value) { }
    }

    public class GD30V2_OUTPUT3_ENABLE_TIME : DWordParam
    {
        public GD30V2_OUTPUT3_ENABLE_TIME(uint value) : base(21, value) { }
    }
}
