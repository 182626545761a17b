using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Services
{
    /// <summary>
    /// Configuration service
    /// </summary>
    public interface IConfigurationService
    {
        /// <summary>
        /// Loads configuration from settings file
        /// </summary>
        void LoadConfiguration();

        /// <summary>
        /// Saves configuration
        /// </summary>
        void SaveConfiguration();

        /// <summary>
        /// Gets configuration
        /// </summary>
        /// <returns>Configuration</returns>
        Configuration GetConfiguration();

        /// <summary>
        /// Fills configuration with default values
        /// </summary>
        void ResetConfiguration();
    }
}
