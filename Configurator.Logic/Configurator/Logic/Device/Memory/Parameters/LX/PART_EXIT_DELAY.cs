/*
 * A list of 32-bit integers for the PART_EXIT_DELAY element. Int32ListParam does all storage and
 * byte conversion, and the constructor only fixes the element index.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PART_EXIT_DELAY : Int32ListParam
    {
        public PART_EXIT_DELAY(int iInt32ListSize) : base(iInt32ListSize, (int)LxElementIndex.PART_EXIT_DELAY, true)
        {
        }
    }
}
