using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Two packed uints, 8 bytes; the table in s_config_header holds 11 of these.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct s_ptr_tbl
    {
        /// <summary>
        /// Memory table - Begin.
        /// </summary>
        public uint begin;

        /// <summary>
        /// Memory table - End.
        /// </summary>
        public uint end;
    }
}
