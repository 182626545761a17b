/*
 * Dword parameter at index 73; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.EPX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class EPX_ETH_BACKUP_CONNECTION_RPT : DWordParam
    {
        public EPX_ETH_BACKUP_CONNECTION_RPT(uint iValue) : base(73, iValue) { }
    }
}
