using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Five uints (20 bytes) followed by an inline table of 11 entries of 8 bytes each, 108 bytes
    /// in total when marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_config_header
    {
        /// <summary>
        /// Global crc for this configuration (except reference zone)
        /// </summary>
        public uint crc;

        /// <summary>
        /// Version (concistency check)
        /// </summary>
        public uint version;

        /// <summary>
        /// Pool of data (first address after table , and size)
        /// </summary>
        public uint pool;

        /// <summary>
        /// End address
        /// </summary>
        public uint end;

        /// <summary>
        /// Reserved
        /// </summary>
        public uint reserved;

        /// <summary>
        /// Offsets (address, size) in the file
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public s_ptr_tbl[] table;
    }
}
