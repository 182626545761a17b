/*
 * Input sensitivity indexes run consecutively from 28: input 1 maps to 28, input 7 to 34.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_INPUT_SENSITIVITY : DWordParam
    {
        public CPX_INPUT_SENSITIVITY(int nr, uint val)
            : base(28 + nr - 1, val) // inputs 1-7
        { }
    }
}
