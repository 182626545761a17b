/*
 * A string list for the CLIPACTION_NUMBERS element. The constructor only forwards the number count
 * and element index to StrListParam, which does the storage and encoding.
 */
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class CLIPACTION_NUMBERS : StrListParam
    {
        public CLIPACTION_NUMBERS(ushort usNrOfPhones) :
            base(usNrOfPhones, (int)LxElementIndex.CLIPACTION_NUMBERS)
        {
        }
    }
}
