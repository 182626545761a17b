/*
 * A Str16Param at index 5; AG_DIAL_NUMBERn sits at 4 + n.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DIAL_NUMBER1 : Str16Param
    {
        public AG_DIAL_NUMBER1(string strValue) : base(5, strValue) { }
    }
}
