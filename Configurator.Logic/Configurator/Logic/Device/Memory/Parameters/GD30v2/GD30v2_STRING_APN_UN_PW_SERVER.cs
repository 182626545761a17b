/*
 * Five Str32Param text settings at indices 0 to 4, each constructor passing its string to the
 * base. The SECONDARY0 server follows the plain server at 3.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_APN : Str32Param { public GD30V2_APN(string value) : base(0, value) { } }
    public class GD30V2_UN : Str32Param { public GD30V2_UN(string value) : base(1, value) { } }
    public class GD30V2_PW : Str32Param { public GD30V2_PW(string value) : base(2, value) { } }
    public class GD30V2_SERVER : Str32Param { public GD30V2_SERVER(string value) : base(3, value) { } }
    public class GD30V2_SERVER_SECONDARY0 : Str32Param { public GD30V2_SERVER_SECONDARY0(string value) : base(4, value) { } }
}
