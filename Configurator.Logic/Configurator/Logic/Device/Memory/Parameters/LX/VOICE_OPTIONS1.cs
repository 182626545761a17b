/*
 * Dword parameter at index 41, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_OPTIONS1 : DWordParam
    {
        public VOICE_OPTIONS1(uint iValue) : base(41, iValue) { }
    }
}
