/*
 * Keeps a fixed list of eight selectable UI languages and switches the application's culture.
 * SetLanguage accepts only a shortcut from the list and sets it on the calling thread and as the
 * process-wide default culture. RefreshCultureInfo later copies that default onto whichever thread
 * calls it. GetCurrentLanguage returns the listed language matching the calling thread's culture
 * name.
 */
using DeviceMonitor.Core.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Threading;

namespace DeviceMonitor.Core.Services
{
    public class LanguageService : ILanguageService
    {
        private readonly ICollection<Language> availableLanguages = new List<Language>
        {
            new Language
            {
                Shortcut = "en-GB",
                Name = "English",
            },
            new Language
            {
                Shortcut = "pl-PL",
                Name = "Polski"
            },
            new Language
            {
                Shortcut = "cs-CZ",
                Name = "Český",
            },
            new Language
            {
                Shortcut = "es-ES",
                Name = "Español",
            },
            new Language
            {
                Shortcut = "ru-RU",
                Name = "Русский",
            },
            new Language
            {
                Shortcut = "tr-TR",
                Name = "Türk",
            },
            new Language
            {
                Shortcut = "it-IT",
                Name = "Italiana",
            },
            new Language
            {
                Shortcut = "pt-PT",
                Name = "Portuguesa",
            }
        };

        public ICollection<Language> GetAvailableLanguages()
        {
            return availableLanguages;
        }

        public Language GetCurrentLanguage()
        {
            // Dispatcher.CurrentDispatcher belongs to the calling thread, so this reads the
            // calling thread's culture.
            string name = System.Windows.Threading.Dispatcher.CurrentDispatcher.Thread.CurrentCulture.Name;

            foreach (Language language in availableLanguages)
            {
                if (language.Shortcut == name)
                {
                    return language;
                }
            }

            // A culture name not in the list, e.g. "de-DE", falls back to the first entry, English
            // (en-GB).
            return availableLanguages.First();
        }

        public void SetLanguage(string shortCut)
        {
            if (!Contains(shortCut))
            {
                throw new ArgumentException(Resources.Resource.WrongLanguageShortcut);
            }

            // Sets both culture and UI culture on this thread, but only the formatting culture
            // becomes the process default; RefreshCultureInfo applies that default to both on
            // other threads.
            var culture = Dispatcher.CurrentDispatcher.Thread.CurrentCulture = Dispatcher.CurrentDispatcher.Thread.CurrentUICulture = new CultureInfo(shortCut);
            CultureInfo.DefaultThreadCurrentCulture = culture;
        }

        public void RefreshCultureInfo()
        {
            var culture = CultureInfo.DefaultThreadCurrentCulture;
            if (culture != null)
            {
                // If SetLanguage has never run, the default is null and the thread keeps its own
                // culture.
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        private bool Contains(string shortCut)
        {
            // Compares with == for an exact, case-sensitive match, so "en-gb" is rejected.
            foreach (Language language in availableLanguages)
            {
                if (language.Shortcut == shortCut)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
