/*
 * Reads the parameter's raw Value as a read-only array of 32-bit integers. Index n takes the four
 * bytes starting at offset 4·n through Functions.getBEInt. There is no setter and no length check
 * in this class.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class IntArrayParam: DtaParam
    {
        public IntArrayParam(int idx, bool dontExpand): base(idx, dontExpand)
        {
        }

        public int this[int idx]
        {
            get
            {
                return Functions.getBEInt(Value, idx *4);
            }
        }

    }
}
