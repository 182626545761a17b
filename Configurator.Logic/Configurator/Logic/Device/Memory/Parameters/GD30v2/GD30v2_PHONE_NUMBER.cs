/*
 * Declares Str32Param phone-number slots: numbered entries at 5 + n, the test number at 14, the
 * BUG number at 15 and incoming-call numbers at 16 + idx. For example, idx 1 gives 17.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PHONE_NUMBER : Str32Param { public GD30V2_PHONE_NUMBER(int n, string value) : base(5 + n, value) { } }
    public class GD30V2_TEST_PHONE_NUMBER : Str32Param { public GD30V2_TEST_PHONE_NUMBER(string value) : base(14, value) { } }
    public class GD30v2_BUG_PHONE_NUMBER : Str32Param { public GD30v2_BUG_PHONE_NUMBER(string value) : base(15, value) { } }
    public class GD30v2_INC_CALL_PHONE_NUMBER : Str32Param { public GD30v2_INC_CALL_PHONE_NUMBER(int idx, string value) : base(16 + idx, value) { } }
}
