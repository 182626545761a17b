/*
 * Ties the list of phone numbers allowed for SMS to its LX element index, reusing the string list
 * parameter base for everything else.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    /// <summary>
    /// List of phone numbers allowed for SMS.
    /// </summary>
    public class PERMITTED_SMS_NUMBERS : StrListParam
    {
        /// <summary>
        /// The string count defaults to 0 and is passed straight to the base, together with this
        /// list's element index.
        /// </summary>
        public PERMITTED_SMS_NUMBERS(ushort usNrOfStrings = 0) :
            base(usNrOfStrings, (int)LxElementIndex.PERMITTED_SMS_NUMBERS)
        {
        }
    }
}
