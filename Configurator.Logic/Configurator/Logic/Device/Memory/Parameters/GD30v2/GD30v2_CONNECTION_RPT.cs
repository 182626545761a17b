/*
 * Follows the connection delay pair one step on: the plain type uses index 36 and the SECONDARY0
 * type uses 37.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_CONNECTION_RPT : DWordParam
    {
        public GD30V2_CONNECTION_RPT(uint value) : base(36, value) { }
    }

    public class GD30V2_CONNECTION_RPT_SECONDARY0 : DWordParam
    {
        public GD30V2_CONNECTION_RPT_SECONDARY0(uint value) : base(37, value) { }
    }
}
