/*
 * Dword parameter at index 44, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_LOCK0 : DWordParam
    {
        public VOICE_LOCK0(uint iValue) : base(44, iValue) { }
    }
}
