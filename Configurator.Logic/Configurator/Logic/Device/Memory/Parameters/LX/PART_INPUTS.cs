/*
 * A list of 32-bit integers for the PART_INPUTS element. Int32ListParam does all storage and byte
 * conversion, and the constructor only fixes the element index.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PART_INPUTS : Int32ListParam
    {
        public PART_INPUTS(int iInt32ListSize) : base(iInt32ListSize, (int)LxElementIndex.PART_INPUTS, true)
        {
        }
    }
}
