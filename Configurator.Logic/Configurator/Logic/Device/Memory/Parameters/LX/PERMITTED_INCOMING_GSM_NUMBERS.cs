/*
 * A string list for the PERMITTED_INCOMING_GSM_NUMBERS element. The constructor only forwards the
 * string count and element index to StrListParam, which does the storage and encoding.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PERMITTED_INCOMING_GSM_NUMBERS : StrListParam
    {
        public PERMITTED_INCOMING_GSM_NUMBERS(ushort usNrOfStrings) :
            base(usNrOfStrings, (int)LxElementIndex.PERMITTED_INCOMING_GSM_NUMBERS)
        {
        }
    }
}
