/*
 * A string list for the EC_TSTMSG_RES element. StrListWithLength16 writes each string after a
 * two-byte length. The constructor only forwards the string count and element index.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class EC_TSTMSG_RES : StrListWithLength16
    {
        public const int MAX_LEN = 32;
        public EC_TSTMSG_RES(ushort usNrOfStrings)
            : base(usNrOfStrings, (int)LxElementIndex.EC_TSTMSG_RES)
        {
        }
    }
}
