/*
 * Sixteen-character string parameter at index 3, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class CLIP_NUM : Str16Param
    {
        public CLIP_NUM(string strValue) : base(3, strValue) { }
    }
}
