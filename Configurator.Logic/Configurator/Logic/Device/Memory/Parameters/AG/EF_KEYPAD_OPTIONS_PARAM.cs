/*
 * A DWordParam fixed at index 40; iValue defaults to 0 when omitted.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    public class EF_KEYPAD_OPTIONS_PARAM : DWordParam
    {
        public EF_KEYPAD_OPTIONS_PARAM(uint iValue = 0) : base(40, iValue) { }
    }
}
