/*
 * Partition logic with a single AND gate per partition, since a gate count of 1 goes to the base.
 * The public helpers always address gate 0, so callers name only a partition.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PART_LOGIC : PartitionLogicParam
    {
        public PART_LOGIC(ushort partCount) : base(partCount, 1)
        {
        }

        #region Specific functions

        public void setInput(int partNumber, int input)
        {
            setInput(partNumber, 0, input);
        }

        public void setInputNone(int partNumber)
        {
            setInputNone(partNumber, 0);
        }

        /// <summary>
        /// Returns the lowest set input bit of gate 0, or -1 when none is set.
        /// </summary>
        public int getInput(int partitionNumber)
        {
            return getInput(partitionNumber, 0);
        }
        #endregion
    }
}
