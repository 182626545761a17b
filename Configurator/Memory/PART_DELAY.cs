/*
 * Declares a list of 32-bit integers whose size the caller sets.
 */
using System;

namespace Memory
{
    public class PART_DELAY : Int32List
    {

        // Constructors
        public PART_DELAY(int iInt32ListSize): base(iInt32ListSize, 2, true)
        {
        }
    }
}
