/*
 * Dword parameter at index 40, whose value must be supplied, with bit 0 holding the
 * VOICE_OPTIONS_MSK_SIA flag.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_OPTIONS0 : DWordParam
    {
        public const uint VOICE_OPTIONS_MSK_SIA = (1 << 0);

        public VOICE_OPTIONS0(uint iValue) : base(40, iValue) { }
    }
}
