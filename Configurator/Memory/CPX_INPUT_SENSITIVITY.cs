using System;

namespace Memory
{
    public class CPX_INPUT_SENSITIVITY : DWordParam
    {
        /// <summary>
        /// One-based nr; input 1 is slot 28.
        /// </summary>
        public CPX_INPUT_SENSITIVITY(int nr, uint val)
            : base(28 + nr - 1, val)
        { }
    }
}
