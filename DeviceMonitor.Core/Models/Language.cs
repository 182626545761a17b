/*
 * Plain data pair of a language's display name and shortcut string.
 */
namespace DeviceMonitor.Core.Models
{
    public class Language
    {
        #region Properties

        public string Name { get; set; }

        public string Shortcut { get; set; }

        #endregion
    }
}
