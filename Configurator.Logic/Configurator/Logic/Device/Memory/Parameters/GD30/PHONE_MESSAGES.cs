/*
 * GD30 message texts, each a 256-byte string parameter: the test message at index 0, input 1 at 1,
 * input 2 at 2 and tamper at 3. Index 0 is shared with a 16-byte phone number, but the types
 * differ.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.GD30
{
    public class GD30_TEST_MESSAGE : Str256Param
    {
        public GD30_TEST_MESSAGE(string value)
            : base(0, value)
        {
        }
    }

    public class GD30_INPUT1_MESSAGE : Str256Param
    {
        public GD30_INPUT1_MESSAGE(string value)
            : base(1, value)
        {
        }
    }

    public class GD30_INPUT2_MESSAGE : Str256Param
    {
        public GD30_INPUT2_MESSAGE(string value)
            : base(2, value)
        {
        }
    }

    public class GD30_TAMPER_MESSAGE : Str256Param
    {
        public GD30_TAMPER_MESSAGE(string value)
            : base(3, value)
        {
        }
    }
}
