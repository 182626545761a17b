/*
 * A packed record: a 16-bit partition count, then offset and partition-info arrays, each
 * marshalled with exactly one element whatever that count holds.
 */
using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_partition
    {
        public ushort nr_of_partition;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public uint[] offset;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public s_one_partition[] partitionInfo;
    }
}
