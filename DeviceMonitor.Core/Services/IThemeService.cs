namespace DeviceMonitor.Core.Services
{
    /// <summary>
    /// Theme service
    /// </summary>
    public interface IThemeService
    {
        /// <summary>
        /// Sets current theme
        /// </summary>
        /// <param name="isDark">is dark theme or not</param>
        void SetTheme(bool isDark);
    }
}
