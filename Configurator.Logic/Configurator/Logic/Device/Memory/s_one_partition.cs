/*
 * A packed partition record: a 16-bit gate count followed by a gates array marshalled with a fixed
 * single element.
 */
using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_one_partition
    {
        public ushort nr_of_and_gates;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public s_and_logic[] and_gates;
    }
}
