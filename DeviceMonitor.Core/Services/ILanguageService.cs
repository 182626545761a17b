using System.Collections.Generic;

using DeviceMonitor.Core.Models;

namespace DeviceMonitor.Core.Services
{
    /// <summary>
    /// Language service
    /// </summary>
    public interface ILanguageService
    {
        /// <summary>
        /// Gets available system languages
        /// </summary>
        /// <returns>Collection of languages</returns>
        ICollection<Language> GetAvailableLanguages();
        
        /// <summary>
        /// Sets current language
        /// </summary>
        /// <param name="shortCut">latin abbreviation of language in ISO format</param>
        void SetLanguage(string shortCut);

        /// <summary>
        /// Gets current language
        /// </summary>
        /// <returns>Current language</returns>
        Language GetCurrentLanguage();

        /// <summary>
        /// Sets current culture info for language from configuration
        /// </summary>
        void RefreshCultureInfo();
    }
}
