/*
 * Four 32-bit fields laid out in order with no padding, 16 bytes in all, for marshalling.
 */
using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_conf_choice
    {
        public uint prim_conf_header;
        public uint sec_conf_header;
        public uint flags;
        public uint crc;
    }
}
