/*
 * Five Str8Param types at small indices. SERVICE_CODE defaults its value to empty text, so it can
 * be built without arguments. USER_NAME uses 3 + n, giving 4 for n = 1.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_SERVICE_CODE : Str8Param { public GD30V2_SERVICE_CODE(string value = "") : base(0, value) { } }
    public class GD30V2_TEST_VP : Str8Param { public GD30V2_TEST_VP(string value) : base(1, value) { } }
    public class GD30V2_EVENT_VP : Str8Param { public GD30V2_EVENT_VP(string value) : base(2, value) { } }
    public class GD30V2_RESPONSE_VP : Str8Param { public GD30V2_RESPONSE_VP(string value) : base(3, value) { } }
    public class GD30V2_USER_NAME : Str8Param { public GD30V2_USER_NAME(int n, string value) : base(3 + n, value) { } }
}
