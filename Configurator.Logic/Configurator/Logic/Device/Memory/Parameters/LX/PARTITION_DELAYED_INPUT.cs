/*
 * Dword parameter at index 56; the constructor has no default, so a value is required.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class PARTITION_DELAYED_INPUT : DWordParam
    {
        public PARTITION_DELAYED_INPUT(uint iValue) : base(56, iValue) { }
    }
}
