/*
 * Managed view of the Win32 DEVNAMES header: four 16-bit header fields, then up to 100 inline
 * UTF-16 characters taken from the string area they refer to.
 */
namespace ProgramatorLX
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable, StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public class DEVNAMES_TYPE
    {
        public short wDriverOffset;
        public short wDeviceOffset;
        public short wOutputOffset;
        public short wDefault;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=100)]
        public string extra;
    }
}
