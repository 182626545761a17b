/*
 * A list of 32-bit integers for the INPUT_LIMIT_COUNT element. Int32ListParam does the storage and
 * byte conversion, and the constructor only fixes the element index.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class INPUT_LIMIT_COUNT : Int32ListParam
    {
        public INPUT_LIMIT_COUNT(int iInt32ListSize) : base(iInt32ListSize, (int)LxElementIndex.INPUT_LIMIT_COUNT, true)
        {
        }
    }
}
