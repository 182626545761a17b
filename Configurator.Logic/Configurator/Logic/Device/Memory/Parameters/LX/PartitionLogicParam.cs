/*
 * Models partitions as tables of AND gates, each gate holding a "not" and an "and" 32-bit mask,
 * and converts them to and from the parameter's raw Value. The layout is a two-byte partition
 * count, a four-byte offset per partition, then for each partition a two-byte gate count and eight
 * bytes per gate, not before and. The constructor fills in default offsets that match this layout.
 * PrepareValue writes the current structure, and PrepareFromValue replaces it only when every part
 * of Value parses in range. Subclasses set inputs through the protected per-gate helpers.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.Runtime.InteropServices;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class PartitionLogicParam: DtaParam
    {
        /// <summary>
        /// The constructor overwrites this, so the 8 here is only the initial field value.
        /// </summary>
        private ushort iNrOfGates = 8;

        /// <summary>
        /// PrepareValue writes the offsets exactly as stored, so any change to gate counts through
        /// this public field must keep partition.offset consistent with the layout.
        /// </summary>
        public s_partition partition;

        /// <summary>
        /// Passes element index 1 to DtaParam, and every gate starts with both masks at zero.
        /// </summary>
        public PartitionLogicParam(ushort iNrOfPartition, ushort iNrOfGates) : base(1, true)
        {
            this.iNrOfGates = iNrOfGates;
            partition = new s_partition();

            partition.nr_of_partition = iNrOfPartition;

            partition.offset = new uint[iNrOfPartition];
            partition.partitionInfo = new s_one_partition[iNrOfPartition];

            // The logic tables start right after the header: with 3 partitions, at 2 + 12 = 14.
            UInt32 offset = (UInt32)(2 + (4 * iNrOfPartition));

            for (int i = 0; i < partition.partitionInfo.Length; i++)
            {
                partition.partitionInfo[i].nr_of_and_gates = iNrOfGates;
                partition.partitionInfo[i].and_gates = new s_and_logic[iNrOfGates];

                for (int j = 0; j < iNrOfGates; j++)
                {
                    partition.partitionInfo[i].and_gates[j].and = 0;
                    partition.partitionInfo[i].and_gates[j].not = 0;
                }

                // Each partition takes 2 + 8·gates bytes, so 3 partitions of 1 gate get offsets
                // 14, 24 and 34.
                partition.offset[i] = offset + (UInt32)(i*(2+iNrOfGates*2*4));
            }
        }

        protected void setInputNone(int partitionNumber, int gate)
        {
            setInput(partitionNumber, gate, -1);
        }

        protected void setInput(int partitionNumber, int gate, int input)
        {
            if (input >= 0)
            {
                // Replaces the whole mask with a single bit, so a gate holds one input at a time:
                // input 5 gives 0x20. C# takes the shift count modulo 32, so input 33 sets bit 1.
                partition.partitionInfo[partitionNumber].and_gates[gate].and = (uint)1 << input;
            }
            else
            {
                partition.partitionInfo[partitionNumber].and_gates[gate].and = 0;
            }
        }

        protected int getInput(int partitionNumber, int gate)
        {
            uint and = partition.partitionInfo[partitionNumber].and_gates[gate].and;

            // Scans from bit 0 and returns the lowest set bit, so a mask with several bits reports
            // only the lowest one. A result of -1 means no bit is set, as after setInputNone.
            for (int i = 0; i < 32; ++i)
            {
                if ((and & ((uint)1 << i)) != 0)
                {
                    return i;
                }
            }

            return -1;
        }

        public void PrepareValue()
        {
            // The buffer size must match the partition offsets, or the written
            // offsets would point wrong.
            int iSize = 2 +                                  // ushort nr_of_par
                            (4 * partition.nr_of_partition);   // partition.nr_of_partition*uint
            for (int i = 0; i < partition.nr_of_partition; i++)
            {
                iSize += 2 +                                 // ushort nr_of_and_gates +
                    (8 * partition.partitionInfo[i].nr_of_and_gates); // nr_of_and_gates * 2*int
            }
            // For example, 1 partition with 1 gate gives 2 + 4 + 2 + 8 = 16 bytes.
            byte[] bytes = new byte[iSize];
            int index = 0;

            // intSize holds the width of the field just written, so index can move past it before
            // the next write. The first field is the two-byte partition count.
            int intSize = Marshal.SizeOf(partition.nr_of_partition);
            // Write amount of partition
            Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(partition.nr_of_partition)), bytes, index, intSize);

            // Write partition table
            for (int i = 0; i < partition.nr_of_partition; i++)
            {
                // Moves past the previous field before writing each four-byte offset.
                index += intSize;
                intSize = Marshal.SizeOf(Functions.ReverseBytes(partition.offset[i]));
                Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(partition.offset[i])), bytes, index, intSize);
            }


            // Write partition logic tables
            for (int i = 0; i < partition.nr_of_partition; i++)
            {
                // Gate tables follow the offsets in partition order with no padding, which is why
                // they must line up with the stored offsets.
                index += intSize;
                intSize = Marshal.SizeOf(partition.partitionInfo[i].nr_of_and_gates);
                Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(partition.partitionInfo[i].nr_of_and_gates)), bytes, index, intSize);

                for (int j = 0; j < partition.partitionInfo[i].nr_of_and_gates; j++)
                {
                    index += intSize;
                    intSize = Marshal.SizeOf(partition.partitionInfo[i].and_gates[j].not);
                    // For each gate the not mask goes before the and mask, and PrepareFromValue
                    // reads them in the same order.
                    Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(partition.partitionInfo[i].and_gates[j].not)), bytes, index, intSize);

                    index += intSize;
                    intSize = Marshal.SizeOf(partition.partitionInfo[i].and_gates[j].and);
                    Functions.Copy(Functions.ObjToBytes(Functions.ReverseBytes(partition.partitionInfo[i].and_gates[j].and)), bytes, index, intSize);
                }
            }

            PrepareValue(bytes, bytes.Length);
        }

        public void PrepareFromValue()
        {
            // Fewer than two bytes, as in an empty request, leaves the current structure
            // untouched. A count of 0 parses to an empty structure.
            if (GetDtaLength() >= 2) // EMPTY REQUEST
            {
                bool bExceptionThrown = false;

                // Parsing fills a local copy, so a failure part way through leaves this.partition
                // unchanged.
                s_partition partition = new s_partition();

                UInt32 iCurrIndex = 0;
                // Amount of Partitions
                ushort nrOfPartition = Functions.GetUshortWithReverseFromByteTable((int)iCurrIndex, 2, Value);
                iCurrIndex += 2;
                partition.nr_of_partition = nrOfPartition;

                partition.offset = new uint[nrOfPartition];
                partition.partitionInfo = new s_one_partition[nrOfPartition];

                // Partitions offset
                for (int i = 0; i < nrOfPartition; i++)
                {
                    // The comparison is strict: an offset whose four bytes end exactly at the end
                    // of the buffer counts as out of range and marks the parse as failed.
                    if (iCurrIndex < GetDtaLength() - 4)
                    {
                        partition.offset[i] = Functions.GetUIntWithReverseFromByteTable((int)iCurrIndex, 4, Value);
                        iCurrIndex += 4;
                    }
                    else
                    {
                        // An offset that does not fit stays 0, and the logic loop below then
                        // rejects it as well.
                        bExceptionThrown = true;
                    }
                }

                // Partition logic
                for (int i = 0; i < nrOfPartition; i++)
                {
                    iCurrIndex = partition.offset[i];
                    // A zero offset counts as missing, and the gate count's two bytes must start
                    // strictly before the last two bytes.
                    if (iCurrIndex != 0 && iCurrIndex < GetDtaLength() - 2)
                    {
                        ushort iNrOfAndGates_temp = Functions.GetUshortWithReverseFromByteTable((int)iCurrIndex, 2, Value);
                        partition.partitionInfo[i].nr_of_and_gates = iNrOfAndGates_temp;
                        iCurrIndex += 2;

                        partition.partitionInfo[i].and_gates = new s_and_logic[iNrOfAndGates_temp];

                        // Each gate takes eight bytes for its not and and masks, so 2 gates need
                        // 16 bytes after the count.
                        int iRemainingBytes = iNrOfAndGates_temp*2*4;

                        if (iCurrIndex + iRemainingBytes <= GetDtaLength())
                        {
                            for (int j = 0; j < iNrOfAndGates_temp; j++)
                            {
                                partition.partitionInfo[i].and_gates[j].not = Functions.GetUIntWithReverseFromByteTable((int)iCurrIndex, 4, Value);
                                iCurrIndex += 4;
                                partition.partitionInfo[i].and_gates[j].and = Functions.GetUIntWithReverseFromByteTable((int)iCurrIndex, 4, Value);
                                iCurrIndex += 4;
                            }
                        }
                        else
                        {
                            bExceptionThrown = true;
                        }
                    }
                    else
                    {
                        bExceptionThrown = true;
                    }
                }

                // Any out-of-range offset or gate table discards the whole parse.
                if (!bExceptionThrown)
                {
                    this.partition = partition;
                }
            }
        }
    }
}
