/*
 * A Str16Param at index 10; AG_DIAL_NUMBERn sits at 4 + n.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DIAL_NUMBER6 : Str16Param
    {
        public AG_DIAL_NUMBER6(string strValue) : base(10, strValue) { }
    }
}
