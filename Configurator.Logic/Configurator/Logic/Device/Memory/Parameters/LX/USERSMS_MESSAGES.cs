/*
 * A string list for the USERSMS_MESSAGES element. It is built either with a fixed count or from a
 * list of messages. Both constructors pass the same element index to StrListParam.
 */
using System;
using System.Collections.Generic;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class USERSMS_MESSAGES : StrListParam
    {
        public USERSMS_MESSAGES(ushort usNrOfStrings) :
            base(usNrOfStrings, (int)LxElementIndex.USERSMS_MESSAGES)
        {
        }

        public USERSMS_MESSAGES(List<string> aryMessages) :
            base(aryMessages, (int)LxElementIndex.USERSMS_MESSAGES)
        {
        }
    }

}
