/*
 * Wraps the given text as a Str16Param under index 0 and adds no checks of its own.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PIN_CODE : Str16Param { public GD30V2_PIN_CODE(string value) : base(0, value) { } }
}
