/*
 * 32-bit GD30 timing and calling settings at indexes 0 through 6; GD30_INPUTS continues the dword
 * indexes from 7. Index 0 here is also used by GD30_PHONE_MODE0. The two still differ in Type,
 * which both GetSignature and ParamEqualityComparer include, so they do not collide.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30
{
    public class GD30_EXIT_TIMEOUT : DWordParam
    {
        public GD30_EXIT_TIMEOUT(uint value)
            : base(0, value)
        {
        }
    }

    public class GD30_ENTRY0_TIMEOUT : DWordParam
    {
        public GD30_ENTRY0_TIMEOUT(uint value)
            : base(1, value)
        {
        }
    }

    public class GD30_PHONE_CONNECTION_ATTEMPTS : DWordParam
    {
        public GD30_PHONE_CONNECTION_ATTEMPTS(uint value)
            : base(2, value)
        {
        }
    }

    public class GD30_PHONE_MESSAGE_REPEATS : DWordParam
    {
        public GD30_PHONE_MESSAGE_REPEATS(uint value)
            : base(3, value)
        {
        }
    }

    public class GD30_SMS_TEST_PERIOD : DWordParam
    {
        public GD30_SMS_TEST_PERIOD(uint value)
            : base(4, value)
        {
        }
    }

    public class GD30_OUTPUT0_ENABLE_TIME : DWordParam
    {
        public GD30_OUTPUT0_ENABLE_TIME(uint value)
            : base(5, value)
        {
        }
    }

    public class GD30_OUTPUT0_CONFIG : DWordParam
    {
        public GD30_OUTPUT0_CONFIG(uint value)
            : base(6, value)
        {
        }
    }
}
