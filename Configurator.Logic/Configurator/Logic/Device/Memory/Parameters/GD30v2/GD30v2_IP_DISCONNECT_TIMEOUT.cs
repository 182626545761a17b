/*
 * Two DWordParam settings at indices 40 and 41, with the SECONDARY0 type taking the slot after the
 * plain one.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
namespace Configurator.Logic.Device.Memory.Parameters.GD30v2
{
    public class GD30V2_IP_DISCONNECT_TIMEOUT : DWordParam
    {
        public GD30V2_IP_DISCONNECT_TIMEOUT(uint value) : base(40, value) { }
    }

    public class GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0 : DWordParam
    {
        public GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0(uint value) : base(41, value) { }
    }
}
