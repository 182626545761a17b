/*
 * A list of 32-bit integers for the PART_ENTRY_DELAY element. All work is done by Int32ListParam.
 */
using System;
using Configurator.Logic.Device.Memory.Parameters.AG;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PART_ENTRY_DELAY : Int32ListParam
    {
        public PART_ENTRY_DELAY(int iInt32ListSize) : base(iInt32ListSize, (int) LxElementIndex.PART_ENTRY_DELAY, true)
        {
        }
    }
}
