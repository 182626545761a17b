/*
 * A DtaParam built with 2 and true; its indexer reads an int at byte offset idx * 4 through
 * Common.getBEInt.
 */
using System;

namespace Memory
{
    public class GD30V2_INPUT_SENSE : DtaParam
    {
        public GD30V2_INPUT_SENSE()
            : base(2, true)
        {
        }

        public int this[int idx]
        {
            get { return Common.getBEInt(this.Value, idx * 4); }
        }
    }
}
