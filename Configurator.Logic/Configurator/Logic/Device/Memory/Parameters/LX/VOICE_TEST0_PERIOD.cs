/*
 * Dword parameter at index 38, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_TEST0_PERIOD : DWordParam
    {
        public VOICE_TEST0_PERIOD(uint iValue) : base(38, iValue) { }
    }
}
