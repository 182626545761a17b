/*
 * Dword parameter at index 42, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_REPEAT0 : DWordParam
    {
        public VOICE_REPEAT0(uint iValue) : base(42, iValue) { }
    }
}
