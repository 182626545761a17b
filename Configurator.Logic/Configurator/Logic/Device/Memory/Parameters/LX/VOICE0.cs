/*
 * Sixteen-character string parameter at index 8, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE0 : Str16Param
    {
        public VOICE0(string strValue) : base(8, strValue) { }
    }
}
