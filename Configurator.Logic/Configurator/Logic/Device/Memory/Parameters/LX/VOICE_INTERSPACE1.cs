/*
 * Dword parameter at index 47, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_INTERSPACE1 : DWordParam
    {
        public VOICE_INTERSPACE1(uint iValue) : base(47, iValue) { }
    }
}
