/*
 * A byte-packed pair of 32-bit masks, named not and and, totalling 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_and_logic
    {
        public uint not;
        public uint and;
    };
}
