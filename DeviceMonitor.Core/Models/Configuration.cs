/*
 * Plain settings container holding the theme, UI language, window size and maximized state, the
 * own port name, and a saved tab layout rooted at a ChildBranch.
 */
namespace DeviceMonitor.Core.Models
{
    public class Configuration 
    {
        #region Configuration Properties

        public Theme Theme { get; set; }

        public string LanguageShortcut { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public ChildBranch Layout { get; set; }

        public string OwnPortName { get; set; }

        public bool IsMaximized { get; set; }

        #endregion
    }
}
