/*
 * Declares a list-of-lists parameter for the CLIPACTION_ACTION element. The size passed in becomes
 * the element count, and ListOfListParam does all encoding and decoding. The constants are byte
 * codes 0 to 2, one for each of three outputs.
 */
using System;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;
using Configurator.Logic.Device.Memory.Parameters.AG;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class CLIPACTION_ACTION : ListOfListParam
    {
        public const byte CLIPACTION_ACTION_OUTPUT0_ON = 0;
        public const byte CLIPACTION_ACTION_OUTPUT1_ON = 1;
        public const byte CLIPACTION_ACTION_OUTPUT2_ON = 2;

        public CLIPACTION_ACTION(ushort size) : base(size, (int)LxElementIndex.CLIPACTION_ACTION)
        {
        }
    }
}
