/*
 * Two Str64Param text settings at indices 0 and 1, each storing the string it is given.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_GPRS_KEY : Str64Param { public GD30V2_GPRS_KEY(string value) : base(0, value) { } }
    public class GD30V2_SMS_KEY : Str64Param { public GD30V2_SMS_KEY(string value) : base(1, value) { } }
}
