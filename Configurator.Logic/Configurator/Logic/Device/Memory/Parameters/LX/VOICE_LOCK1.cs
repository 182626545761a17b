/*
 * Dword parameter at index 45, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_LOCK1 : DWordParam
    {
        public VOICE_LOCK1(uint iValue) : base(45, iValue) { }
    }
}
