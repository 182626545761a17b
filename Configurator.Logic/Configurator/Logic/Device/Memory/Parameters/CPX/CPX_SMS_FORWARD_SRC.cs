/*
 * Forward source strings: nr 0 uses index 6 and nr 1 index 8, each after its destination.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_SMS_FORWARD_SRC : Str16Param
    {
        private static int[] pos = { 6, 8 };
        public CPX_SMS_FORWARD_SRC(int nr, string val) : base(pos[nr], val)
        { }
    }
}
