/*
 * Sixteen-character string parameter at index 4, whose value must be supplied.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    using Configurator.Logic.Device.Memory.ParamTypes;

    public class SMSC_NUM : Str16Param
    {
        public SMSC_NUM(string strValue) : base(4, strValue) { }
    }
}
