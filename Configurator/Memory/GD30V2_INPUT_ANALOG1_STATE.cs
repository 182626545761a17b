/*
 * Fixes the DtaParam constructor arguments at 7 and true; the STATE constants are the values 0, 1
 * and 2.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_ANALOG1_STATE : DtaParam
    {
        public const int STATE_NORMAL = 0;
        public const int STATE_ALARM = 1;
        public const int STATE_TAMPER = 2;

        public GD30V2_INPUT_ANALOG1_STATE()
            : base(7, true)
        {
        }
    }
}
