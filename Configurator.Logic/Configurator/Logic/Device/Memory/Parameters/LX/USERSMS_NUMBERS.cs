/*
 * A string list for the USERSMS_NUMBERS element. It is built either with a fixed count or from an
 * ArrayList. Both constructors pass the same element index to StrListParam.
 */
using System;
using System.Collections;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class USERSMS_NUMBERS : StrListParam
    {
        public USERSMS_NUMBERS(ushort usNrOfStrings) :
            base(usNrOfStrings, (int)LxElementIndex.USERSMS_NUMBERS)
        {
        }

        public USERSMS_NUMBERS(ArrayList aryStrings) :
            base(aryStrings, (int)LxElementIndex.USERSMS_NUMBERS)
        {
        }
    }
}
