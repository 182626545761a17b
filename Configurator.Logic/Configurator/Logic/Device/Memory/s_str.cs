using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// The inline value array marshals only one byte; size is declared as a separate uint.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_str
    {
        /// <summary>
        /// Size of allocated memory
        /// </summary>
        public uint size;

        /// <summary>
        /// Value
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] value;
    }
}
