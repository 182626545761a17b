/*
 * Managed mirror of the Unicode Win32 DEVMODE structure. It is laid out sequentially so that
 * Marshal.PtrToStructure can read a locked DEVMODE block into it. SerializablePrinterSettings
 * fills it from printer handles and adds dmSize to dmDriverExtra to size its byte copy of the
 * block.
 */
namespace ProgramatorLX
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable, StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public class DEVMODE_TYPE
    {
        /// <summary>
        /// Inline fixed buffer of 0x20 = 32 UTF-16 characters, so the name takes 64 bytes of the
        /// layout rather than a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x20)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        /// <summary>
        /// Byte size of the public fields; dmDriverExtra gives the driver-private bytes that follow
        /// them in the native block.
        /// </summary>
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=0x20)]
        public string dmFormName;
        public short dmUnusedPadding;
        public short dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
        public int dmICMMethod;
        public int dmICMIntent;
        public int dmMediaType;
        public int dmDitherType;
        public int dmReserved1;
        public int dmReserved2;
        public int dmPanningWidth;
        public int dmPanningHeight;
    }
}
