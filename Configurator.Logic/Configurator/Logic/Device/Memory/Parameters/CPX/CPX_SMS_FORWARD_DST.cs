/*
 * Forward destination strings: nr 0 uses index 5 and nr 1 index 7; any other nr throws.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMS_FORWARD_DST : Str16Param
    {
        private static int[] pos = { 5, 7 };

        public CPX_SMS_FORWARD_DST(int nr, string val) : base(pos[nr], val)
        { }
    }
}
