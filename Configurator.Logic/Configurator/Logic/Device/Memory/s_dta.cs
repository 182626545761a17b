using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Holds an object field, so this struct can't be marshaled as a flat byte block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_dta
    {
        /// <summary>
        /// Size of allocated memory
        /// </summary>
        public uint size;

        /// <summary>
        /// Used memory
        /// </summary>
        public int length;

        /// <summary>
        /// Value
        /// </summary>
        public object value;
    }
}
