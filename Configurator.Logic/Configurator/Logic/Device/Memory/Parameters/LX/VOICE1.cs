/*
 * Sixteen-character string parameter at index 9, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class VOICE1 : Str16Param
    {
        public VOICE1(string strValue) : base(9, strValue) { }
    }
}
