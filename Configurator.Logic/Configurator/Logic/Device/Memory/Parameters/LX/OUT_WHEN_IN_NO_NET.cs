/*
 * A list of 32-bit integers for the OUT_WHEN_IN_NO_NET element. Int32ListParam does the storage
 * and byte conversion, and the constructor only fixes the element index.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class OUT_WHEN_IN_NO_NET : Int32ListParam
    {
        public OUT_WHEN_IN_NO_NET(int iInt32ListSize) : base(iInt32ListSize, (int)LxElementIndex.OUT_WHEN_IN_NO_NET, true)
        {
        }
    }
}
