/*
 * Dword parameter at index 39, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_TEST1_PERIOD : DWordParam
    {
        public VOICE_TEST1_PERIOD(uint iValue) : base(39, iValue) { }
    }
}
