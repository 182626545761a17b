/*
 * A Str16Param at index 11, the last of the dial-number run.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_DIAL_NUMBER7 : Str16Param
    {
        public AG_DIAL_NUMBER7(string strValue) : base(11, strValue) { }
    }
}
