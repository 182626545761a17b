/*
 * Sixteen-character string parameter at index 11, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE_ACCOUNT1 : Str16Param
    {
        public VOICE_ACCOUNT1(string strValue) : base(11, strValue) { }
    }
}
