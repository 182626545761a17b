/*
 * Dword parameter at index 46, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_INTERSPACE0 : DWordParam
    {
        public VOICE_INTERSPACE0(uint iValue) : base(46, iValue) { }
    }
}
