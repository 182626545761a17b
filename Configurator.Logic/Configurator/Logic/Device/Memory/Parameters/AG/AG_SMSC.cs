/*
 * A Str16Param fixed at index 3; a string value is required.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class AG_SMSC : Str16Param
    {
        public AG_SMSC(string strValue) : base(3, strValue) { }
    }
}
