/*
 * A string list for the DATACALL_NUMBERS element. The constructor passes the string count and
 * element index to StrListParam, which does all storage and encoding.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class DATACALL_NUMBERS : StrListParam
    {
        public DATACALL_NUMBERS(ushort usNrOfStrings) :
            base(usNrOfStrings, (int)LxElementIndex.DATACALL_NUMBERS)
        {
        }
    }
}
