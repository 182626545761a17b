/*
 * Defines 32-bit GD30 settings, each a DWordParam fixed to one index. The phone-input classes take
 * indexes 7 through 15, so GD30_PHONE_INPUTSn sits at 7 + n. The input type is at 16, the second
 * entry timeout at 17, and the output 1 enable time and config at 18 and 19. This numbering
 * continues the dword indexes that GD30_TIMING uses for 0 through 6.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30
{
    public class GD30_PHONE_INPUTS0 : DWordParam
    {
        public GD30_PHONE_INPUTS0(uint value)
            : base(7, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS1 : DWordParam
    {
        public GD30_PHONE_INPUTS1(uint value)
            : base(8, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS2 : DWordParam
    {
        public GD30_PHONE_INPUTS2(uint value)
            : base(9, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS3 : DWordParam
    {
        public GD30_PHONE_INPUTS3(uint value)
            : base(10, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS4 : DWordParam
    {
        public GD30_PHONE_INPUTS4(uint value)
            : base(11, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS5 : DWordParam
    {
        public GD30_PHONE_INPUTS5(uint value)
            : base(12, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS6 : DWordParam
    {
        public GD30_PHONE_INPUTS6(uint value)
            : base(13, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS7 : DWordParam
    {
        public GD30_PHONE_INPUTS7(uint value)
            : base(14, value)
        {
        }
    }

    public class GD30_PHONE_INPUTS8 : DWordParam
    {
        public GD30_PHONE_INPUTS8(uint value)
            : base(15, value)
        {
        }
    }

    public class GD30_INPUTS_TYPE : DWordParam
    {
        /// <summary>
        /// Input type values: NC is 0, and NO sets 0x02 for input 0 or 0x08 for input 1. Both
        /// inputs can share one value, so 0x0A marks both as NO.
        /// </summary>
        public const uint INPUT0_TYPE_NC = 0x00;
        public const uint INPUT0_TYPE_NO = 0x02;

        public const uint INPUT1_TYPE_NC = 0x00;
        public const uint INPUT1_TYPE_NO = 0x08;

        /// <summary>
        /// Index 16 follows the last phone-input entry at 15.
        /// </summary>
        public GD30_INPUTS_TYPE(uint value)
            : base(16, value)
        {
        }
    }

    public class GD30_ENTRY1_TIMEOUT : DWordParam
    {
        public GD30_ENTRY1_TIMEOUT(uint value)
            : base(17, value)
        {
        }
    }

    public class GD30_OUTPUT1_ENABLE_TIME : DWordParam
    {
        public GD30_OUTPUT1_ENABLE_TIME(uint value)
            : base(18, value)
        {
        }
    }

    public class GD30_OUTPUT1_CONFIG : DWordParam
    {
        public GD30_OUTPUT1_CONFIG(uint value)
            : base(19, value)
        {
        }
    }
}
