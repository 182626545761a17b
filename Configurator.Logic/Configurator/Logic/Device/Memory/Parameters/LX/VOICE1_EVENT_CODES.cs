/*
 * A string list for the VOICE1_EVENT_CODES element. The constructor only forwards the string count
 * and element index to StrListParam, which does all the work.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class VOICE1_EVENT_CODES : StrListParam
    {
        public VOICE1_EVENT_CODES(ushort usNrOfStrings) :
            base(usNrOfStrings, (int)LxElementIndex.VOICE1_EVENT_CODES)
        {
        }
    }
}
