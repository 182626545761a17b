/*
 * Six Str16Param types share one numbering: names at 1 + n, forwarding senders at 9 + n, receivers
 * at 14 + n, then DNS0, DNS1 and SMS at 20, 21 and 22. With n = 2, the first three give 3, 11 and
 * 16.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PHONE_NAME : Str16Param { public GD30V2_PHONE_NAME(int n, string value) : base(1 + n, value) { } }
    public class GD30V2_SMS_FORWARD_SENDER : Str16Param { public GD30V2_SMS_FORWARD_SENDER(int n, string value) : base(9 + n, value) { } }
    public class GD30V2_SMS_FORWARD_RECEIVER : Str16Param { public GD30V2_SMS_FORWARD_RECEIVER(int n, string value) : base(14 + n, value) { } }
    public class GD30V2_DNS0 : Str16Param { public GD30V2_DNS0(string value) : base(20, value) { } }
    public class GD30V2_DNS1 : Str16Param { public GD30V2_DNS1(string value) : base(21, value) { } }
    public class GD30V2_SMS : Str16Param { public GD30V2_SMS(string value) : base(22, value) { } }
}
