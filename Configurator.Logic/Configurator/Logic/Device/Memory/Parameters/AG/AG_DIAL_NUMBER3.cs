/*
 * A Str16Param at index 7; AG_DIAL_NUMBERn sits at 4 + n.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DIAL_NUMBER3 : Str16Param
    {
        public AG_DIAL_NUMBER3(string strValue) : base(7, strValue) { }
    }
}
