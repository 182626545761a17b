/*
 * Two Str8Param texts at indices 14 and 15. Unlike the WordParam server ports, the value here is
 * held as a string.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_PORT_NUMBER : Str8Param { public GD30V2_PORT_NUMBER(string value) : base(14, value) { } }
    public class GD30V2_PORT_NUMBER_SECONDARY0 : Str8Param { public GD30V2_PORT_NUMBER_SECONDARY0(string value) : base(15, value) { } }
}
