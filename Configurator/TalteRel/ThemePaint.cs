using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalteRel
{
    /// <summary>
    /// This class contains general methods to draw themed controls.
    /// </summary>
    internal abstract class ThemePaint : IDisposable
    {
        /// <summary>
        /// Computed once in the static constructor, so a theme switched on or off while the program
        /// runs is not picked up.
        /// </summary>
        static bool themesEnabled;

        /// <summary>
        /// Window handle used for parent-background drawing. Reading control.Handle forces the
        /// control's window to be created.
        /// </summary>
        IntPtr hWnd;
        protected Graphics graphics;
        /// <summary>
        /// Theme data handle from OpenThemeData. It stays zero when themes are disabled, and
        /// Dispose then skips closing it.
        /// </summary>
        IntPtr handle;

        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        private static extern int DllGetVersion(ref DllVersionInfo pdvi);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling=true)]
        public static extern UIntPtr GetProcAddress(IntPtr hModule, string procName);

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        [System.Runtime.InteropServices.DllImport("uxtheme", ExactSpelling=true)]
        private static extern bool IsThemeActive();
        
        [System.Runtime.InteropServices.DllImport("uxtheme", ExactSpelling=true)]
        private static extern bool IsAppThemed();

        [System.Runtime.InteropServices.DllImport("uxtheme.dll", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Unicode)] 
        private static extern IntPtr OpenThemeData(IntPtr hWnd, string classList);

        [System.Runtime.InteropServices.DllImport("uxtheme.dll", ExactSpelling=true)]
        private static extern int CloseThemeData(IntPtr hTheme);

        [System.Runtime.InteropServices.DllImport("uxtheme", ExactSpelling=true)]
        private static extern int DrawThemeBackgroundEx(
          IntPtr hTheme,
          IntPtr hdc,
          int iPartId,
          int iStateId,
          ref RECT pRect,
          IntPtr poptions
        );

        [System.Runtime.InteropServices.DllImport("uxtheme", ExactSpelling=true)]
        private static extern int DrawThemeEdge(
          IntPtr hTheme,
          IntPtr hdc,
          int iPartId,
          int iStateId,
          ref RECT pDestRect,
          uint edge,
          uint flags,
          out RECT pRect
        );

        [System.Runtime.InteropServices.DllImport("uxtheme", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DrawThemeText(
          IntPtr hTheme,
          IntPtr hdc,
          int iPartId,
          int iStateId,
          string text,
          int textLength,
          ThemeTextFlags textFlags,
          uint textFlags2,
          ref RECT pRect
        );

        [System.Runtime.InteropServices.DllImport("uxtheme", ExactSpelling=true)]
        private static extern int DrawThemeParentBackground(
          IntPtr hWnd,
          IntPtr hdc,
          ref RECT pRect
        );

        [System.Runtime.InteropServices.DllImport("uxtheme", ExactSpelling=true)]
        private static extern bool IsThemeBackgroundPartiallyTransparent(
          IntPtr hTheme,
          int iPartId,
          int iStateId
        );
  
        /// <summary>
        /// Returns true if visual styles are enabled, false otherwise.
        /// </summary>
        private static bool IsVisualStylesEnabled()
        {
          // Three conditions must hold: the OS supports themes, a theme is active, and this
          // application is themed.
          // uxtheme exists on Windows only; elsewhere the classic drawing is used.
          if( Environment.OSVersion.Platform == PlatformID.Win32NT && OSFeature.Feature.IsPresent( OSFeature.Themes ) )
          {
            if( IsThemeActive() && IsAppThemed() )
            {
              DllVersionInfo dvfInfo = new DllVersionInfo();
              // cbSize must be set before the call so the library knows which structure layout to
              // fill in.
              dvfInfo.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(dvfInfo);
              int nResult = DllGetVersion(ref dvfInfo);
              // Only a major version above 5 of the shell library counts as themed drawing being
              // available.
              return (dvfInfo.dwMajorVersion > 5);
            }
          }
          return false;
        }
    
        /// <summary>
        /// Static constructor to determine if visual styles are enabled.
        /// </summary>
        static ThemePaint()
        {
            themesEnabled = IsVisualStylesEnabled();
        }

        /// <summary>
        /// Gets a boolean to determine whether visual styles are enabled or not.
        /// </summary>
        public static bool ThemesEnabled
        {
          get { return themesEnabled; }
        }

        /// <summary>
        /// Derived classes supply ClassList, which is read here during base construction, so it
        /// must not depend on fields set in the derived constructor.
        /// </summary>
        public ThemePaint(Control control, Graphics graphics)
        {
          this.hWnd = control.Handle;
            if (themesEnabled)
          {
              // Opened only when themes are enabled. Otherwise the handle stays zero and callers
              // must use non-themed drawing.
              handle = OpenThemeData(control.Handle, this.ClassList);
          }
          this.graphics = graphics;
        }
    
        /// <summary>
        /// Gets the handle of the theme data. This is useful for debugging, since Spy or Spy++ shows this handle
        /// as the handle of the control. Therefore you easily can determine if the themed control is actually using
        /// system drawing or custom drawing.
        /// </summary>
        public IntPtr Handle
        {
            get { return this.handle; }
        }

        /// <summary>
        /// Determines if the theme background part has partial transparency.
        /// </summary>
        /// <param name="partID">Part ID of the widget.</param>
        /// <param name="stateID">State ID.</param>
        public bool IsThemeBackgroundPartiallyTransparent(int partID, int stateID)
        {
          return IsThemeBackgroundPartiallyTransparent(handle, partID, stateID);
        }

        /// <summary>
        /// Draws the parent background on the graphics object.
        /// </summary>
        /// <param name="rectangle">The object's bounding rectangle.</param>
        /// <returns>HRESULT.</returns>
        public int DrawThemeParentBackground(Rectangle rectangle)
        {
          RECT rect = new RECT(rectangle);
          // Every method takes the device context from the Graphics and releases it in finally.
          // The Graphics must not be drawn on through managed calls between GetHdc and ReleaseHdc.
          IntPtr hdc = graphics.GetHdc();
          try
          {
            return DrawThemeParentBackground(this.hWnd, hdc, ref rect);
          }
          finally
          {
            graphics.ReleaseHdc(hdc);
          }
        }
    
        /// <summary>
        /// Draws a themed background.
        /// </summary>
        /// <param name="partID">Part ID of the widget.</param>
        /// <param name="stateID">State ID.</param>
        /// <param name="rectangle">The object's bounding rectangle.</param>
        /// <returns>HRESULT.</returns>
        protected int DrawThemeBackground(int partID, int stateID, Rectangle rectangle)
        {
          RECT rect = new RECT(rectangle);
          IntPtr hdc = graphics.GetHdc();
          try
          {
            return DrawThemeBackgroundEx(handle, hdc, partID, stateID, ref rect, IntPtr.Zero);
          }
          finally
          {
            graphics.ReleaseHdc(hdc);
          }
        }

        /// <summary>
        /// Draws a themed line.
        /// </summary>
        /// <param name="partID">Part ID of the widget.</param>
        /// <param name="stateID">State ID.</param>
        /// <param name="rectangle">The object's bounding rectangle.</param>
        /// <param name="edge">Indicates which edges of the rectangle to draw.</param>
        /// <param name="flags">Indicates how the rectangle should be drawn.</param>
        /// <param name="contentRectangle">The rectangle that is inside the line.</param>
        /// <returns>HRESULT.</returns>
        public int  DrawEdge(int partID, int stateID, Rectangle rectangle, ThemeEdge edge, ThemeEdgeFlags flags, 
          out Rectangle contentRectangle)
        {
          RECT rect = new RECT(rectangle);
          IntPtr hdc = graphics.GetHdc();
          try
          {
            RECT contRect;
            int result = DrawThemeEdge(handle, hdc, partID, stateID, ref rect, (uint)edge, (uint)flags, out contRect);
            // Converts the returned LTRB rectangle back. For example, left 2, top 2, right 98,
            // bottom 18 gives width 96 and height 16.
            contentRectangle = Rectangle.FromLTRB(
              contRect.left, 
              contRect.top, 
              contRect.right, 
              contRect.bottom
            );
            return result;
          }
          finally
          {
            graphics.ReleaseHdc(hdc);
          }
        }

        /// <summary>
        /// Draws the themed text.
        /// </summary>
        /// <param name="partID">Part ID of the widget.</param>
        /// <param name="stateID">State ID.</param>
        /// <param name="text">The text to draw.</param>
        /// <param name="flags">Text flags for drawing.</param>
        /// <param name="grayed">Indicates whether the text is grayed or not.</param>
        /// <param name="rectangle">The object's bounding rectangle.</param>
        /// <returns>HRESULT.</returns>
        public int DrawText(int partID, int stateID, string text, ThemeTextFlags flags, bool grayed, Rectangle rectangle)
        {
          RECT rect = new RECT(rectangle);
          IntPtr hdc = graphics.GetHdc();
          try
          {
            // Passes the managed string length, so the whole text is drawn, including any embedded
            // characters.
            return DrawThemeText(handle, hdc, partID, stateID, text, text.Length, flags, (uint)(grayed ? 1 : 0), ref rect);
          }
          finally
          {
            graphics.ReleaseHdc(hdc);
          }
        }

        /// <summary>
        /// Closes the theme data determination.
        /// </summary>
        public void Dispose()
        {
            // Releases the theme data handle whenever one was opened.
            if (this.handle != IntPtr.Zero)
          {
                CloseThemeData(this.handle);
          }
        }

        /// <summary>
        /// Class containing Rectangle infos. Used for win32 interop.
        /// </summary>
        public struct RECT
        {
          /// <summary>
          /// Sequential int fields in left, top, right, bottom order, matching the Win32 RECT
          /// layout. Right and bottom are exclusive edges, as with Rectangle.Right and
          /// Rectangle.Bottom.
          /// </summary>
          public int left, top,
            right, bottom;

          public RECT(Rectangle rect)
          {
            this.left = rect.Left;
            this.top = rect.Top;
            this.right = rect.Right;
            this.bottom = rect.Bottom;
          }

          public RECT(int left, int top, int right, int bottom)
          {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
          }
        }

        /// <summary>
        /// Field order and sizes must match the native version structure, since cbSize is taken
        /// from Marshal.SizeOf of this struct.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct DllVersionInfo
        {
          public int cbSize;
          public int dwMajorVersion;
          public int dwMinorVersion;
          public int dwBuildNumber;
          public int dwPlatformID;
        }

        /// <summary>
        /// Gets list of themes for win32 interop.
        /// </summary>
        protected abstract string ClassList
        {
          // Theme class name passed to OpenThemeData, such as "edit".
          get;
        }
    }
}
