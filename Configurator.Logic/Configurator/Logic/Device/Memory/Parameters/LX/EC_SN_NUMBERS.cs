/*
 * A string list for the EC_SN_NUMBERS element. The constructor only forwards the string count and
 * element index to StrListParam, which handles storage and encoding.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class EC_SN_NUMBERS : StrListParam
    {
        public EC_SN_NUMBERS(ushort usNrOfStrings) :
            base(usNrOfStrings, (int)LxElementIndex.EC_SN_NUMBERS)
        {
        }
    }
}
