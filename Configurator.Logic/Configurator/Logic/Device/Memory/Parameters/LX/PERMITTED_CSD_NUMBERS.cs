/*
 * A string list for the PERMITTED_CSD_NUMBERS element. The count defaults to 0 when omitted.
 * StrListParam does the storage and encoding.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PERMITTED_CSD_NUMBERS : StrListParam
    {
        public PERMITTED_CSD_NUMBERS(ushort usNrOfStrings = 0) :
            base(usNrOfStrings, (int)LxElementIndex.PERMITTED_CSD_NUMBERS)
        {
        }
    }
}
