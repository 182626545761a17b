/*
 * A string list for the SMSFORWARD_NUMBERS element. It is built either with a fixed string count
 * or from an ICollection. Both constructors pass the same element index and leave all the work to
 * StrListParam.
 */
using System;
using System.Collections;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;


namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class SMSFORWARD_NUMBERS: StrListParam
    {
        public SMSFORWARD_NUMBERS(ushort usNrOfStrings) :
            base(usNrOfStrings, (int)LxElementIndex.SMSFORWARD_NUMBERS)
        {
        }

        public SMSFORWARD_NUMBERS(ICollection aryStrings): 
            base(aryStrings, (int)LxElementIndex.SMSFORWARD_NUMBERS)
        {
        }
    }
}
