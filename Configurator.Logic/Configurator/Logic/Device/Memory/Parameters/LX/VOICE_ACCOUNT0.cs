/*
 * Sixteen-character string parameter at index 10, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_ACCOUNT0 : Str16Param
    {
        public VOICE_ACCOUNT0(string strValue) : base(10, strValue) { }
    }
}
