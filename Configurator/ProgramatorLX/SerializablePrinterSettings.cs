/*
 * Keeps a PrinterSettings in serializable form. setPrinterSettings copies the scalar properties
 * into fields and the native DEVMODE and DEVNAMES blocks into byte arrays. getPrinterSettings
 * builds a new PrinterSettings from those fields and arrays. The PrinterSettings object itself is
 * not serialized, so after deserialization only the fields and arrays carry the state. Both
 * methods start with init, and getPrinterSettings needs the arrays and lengths filled by an
 * earlier setPrinterSettings.
 */
namespace ProgramatorLX
{
    using System;
    using System.Drawing.Printing;
    using System.Runtime.InteropServices;

    [Serializable]
    public class SerializablePrinterSettings
    {
        /// <summary>
        /// getPrinterSettings passes 0x42 to GlobalAlloc, which is GMEM_MOVEABLE | GMEM_ZEROINIT (2
        /// | 0x40).
        /// </summary>
        private const int GMEM_MOVEABLE = 2;
        private const int GMEM_ZEROPOINT = 0x40;
        private const int GMEM_ZEROINIT = 0x40;
        [NonSerialized]
        private PrinterSettings ps;
        private IntPtr lpDevMode;
        private IntPtr lpDevNames;
        private IntPtr hDevMode;
        private IntPtr hDevNames;
        /// <summary>
        /// Raw copies of the native blocks, with their byte lengths in idevMode and idevNames;
        /// these outlast serialization and are written back into fresh global memory.
        /// </summary>
        private byte[] buffer_devMode;
        private byte[] buffer_devNames;
        private int idevMode;
        private int idevNames;
        private DEVMODE_TYPE devMode = new DEVMODE_TYPE();
        private DEVNAMES_TYPE devNames = new DEVNAMES_TYPE();
        private bool bCollate;
        private int iCopies;
        private int iDuplex;
        private int iFromPage;
        private int iMaximumPage;
        private int iMinimumPage;
        private string sPrinterName;
        private int iPrintRange;
        private int iToPage;
        private PaperSize defaultPaperSize;
        private Margins defaultMargins;

        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalAlloc(int wFlags, int dwBytes);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalFree(IntPtr hMem);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalLock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        public static extern bool GlobalUnlock(IntPtr hMem);
        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalSize(IntPtr hMem);
        /// <summary>
        /// Scalar properties are set first. Then the DEVMODE bytes are copied into a new zeroed,
        /// moveable block and passed to SetHdevmode, so values from that block are applied after
        /// the scalar ones; DEVNAMES follows the same way. Each block is unlocked and freed right
        /// after use, and PtrToStructure refreshes devMode and devNames from the copied bytes.
        /// </summary>
        public PrinterSettings getPrinterSettings()
        {
            this.init();
            this.ps.DefaultPageSettings.PaperSize = this.defaultPaperSize;
            this.ps.DefaultPageSettings.Margins = this.defaultMargins;
            this.ps.Collate = this.bCollate;
            this.ps.Copies = (short) this.iCopies;
            this.ps.Duplex = (Duplex) this.iDuplex;
            this.ps.FromPage = this.iFromPage;
            this.ps.MaximumPage = this.iMaximumPage;
            this.ps.MinimumPage = this.iMinimumPage;
            this.ps.PrinterName = this.sPrinterName;
            this.ps.PrintRange = (PrintRange) this.iPrintRange;
            this.ps.ToPage = this.iToPage;
            this.hDevMode = GlobalAlloc(0x42, this.idevMode);
            this.lpDevMode = GlobalLock(this.hDevMode);
            // When the lock gives a zero pointer the DEVMODE is not applied, but the handle is
            // still unlocked and freed.
            if (this.lpDevMode != IntPtr.Zero)
            {
                Marshal.Copy(this.buffer_devMode, 0, this.lpDevMode, this.idevMode);
                this.ps.SetHdevmode(this.hDevMode);
                Marshal.PtrToStructure(this.lpDevMode, this.devMode);
            }
            GlobalUnlock(this.hDevMode);
            GlobalFree(this.hDevMode);
            this.hDevNames = GlobalAlloc(0x42, this.idevNames);
            this.lpDevNames = GlobalLock(this.hDevNames);
            if (this.lpDevNames != IntPtr.Zero)
            {
                Marshal.Copy(this.buffer_devNames, 0, this.lpDevNames, this.idevNames);
                this.ps.SetHdevnames(this.hDevNames);
                Marshal.PtrToStructure(this.lpDevNames, this.devNames);
            }
            GlobalUnlock(this.hDevNames);
            GlobalFree(this.hDevNames);
            return this.ps;
        }

        public void setPrinterSettings(PrinterSettings settings)
        {
            this.init();
            this.ps = settings;
            this.defaultPaperSize = this.ps.DefaultPageSettings.PaperSize;
            this.defaultMargins = this.ps.DefaultPageSettings.Margins;
            this.bCollate = this.ps.Collate;
            this.iCopies = this.ps.Copies;
            this.iDuplex = (int) this.ps.Duplex;
            this.iFromPage = this.ps.FromPage;
            this.iMaximumPage = this.ps.MaximumPage;
            this.iMinimumPage = this.ps.MinimumPage;
            this.sPrinterName = this.ps.PrinterName;
            this.iPrintRange = (int) this.ps.PrintRange;
            this.iToPage = this.ps.ToPage;
            // GetHdevmode returns a new global handle that the caller owns, so it is freed here
            // once its bytes are copied.
            this.hDevMode = this.ps.GetHdevmode();
            this.lpDevMode = GlobalLock(this.hDevMode);
            Marshal.PtrToStructure(this.lpDevMode, this.devMode);
            // dmSize counts the public fields and dmDriverExtra the driver data after them, so 220
            // + 1000 copies 1220 bytes and keeps the driver-private settings.
            this.idevMode = this.devMode.dmSize + this.devMode.dmDriverExtra;
            this.buffer_devMode = new byte[this.idevMode];
            Marshal.Copy(this.lpDevMode, this.buffer_devMode, 0, this.idevMode);
            GlobalUnlock(this.hDevMode);
            GlobalFree(this.hDevMode);
            this.hDevNames = this.ps.GetHdevnames();
            this.lpDevNames = GlobalLock(this.hDevNames);
            Marshal.PtrToStructure(this.lpDevNames, this.devNames);
            // The DEVNAMES size comes from the native block, so it covers the strings it
            // points into.
            this.idevNames = (int) GlobalSize(this.hDevNames);
            this.buffer_devNames = new byte[this.idevNames];
            Marshal.Copy(this.lpDevNames, this.buffer_devNames, 0, this.idevNames);
            GlobalUnlock(this.hDevNames);
            GlobalFree(this.hDevNames);
        }

        /// <summary>
        /// Gives each call a fresh PrinterSettings and clears the handle and pointer fields.
        /// </summary>
        private void init()
        {
            this.ps = new PrinterSettings();
            this.lpDevMode = IntPtr.Zero;
            this.lpDevNames = IntPtr.Zero;
            this.hDevMode = IntPtr.Zero;
            this.hDevNames = IntPtr.Zero;
        }
    }
}
