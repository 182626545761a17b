/*
 * A Str16Param at index 6; AG_DIAL_NUMBERn sits at 4 + n.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DIAL_NUMBER2 : Str16Param
    {
        public AG_DIAL_NUMBER2(string strValue) : base(6, strValue) { }
    }
}
