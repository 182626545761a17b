/*
 * Dword parameter at index 43, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_REPEAT1 : DWordParam
    {
        public VOICE_REPEAT1(uint iValue) : base(43, iValue) { }
    }
}
