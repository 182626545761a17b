/*
 * A Str16Param at index 4, first of AG_DIAL_NUMBER0 to 7 at 4–11.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DIAL_NUMBER0 : Str16Param
    {
        public AG_DIAL_NUMBER0(string strValue) : base(4, strValue) { }
    }
}
