/*
 * Switches the application between its dark and light base themes by swapping one merged resource
 * dictionary. SetTheme finds the current theme dictionary by its source path, loads the requested
 * one from a pack URI, removes the old one and appends the new one.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

namespace DeviceMonitor.Core.Services
{
    public class ThemeService : IThemeService
    {
        public void SetTheme(bool isDark)
        {
            // SingleOrDefault gives null when no dictionary matches and throws when more than one
            // does.
            var baseTheme = Application.Current.Resources.MergedDictionaries.
                Where(rd => rd.Source != null).
                SingleOrDefault(rd => Regex.Match(rd.Source.OriginalString, @"(\/DeviceMonitor.Core;component\/Themes\/)((DarkTheme)|(LightTheme))").Success);

            if (baseTheme == null)
            {
                throw new ApplicationException("Unable to find Light/Dark base theme in Application resources.");
            }

            string path = "pack://application:,,,/DeviceMonitor.Core;component/Themes/" + (isDark ? "Dark" : "Light") + "Theme.xaml";

            // Built before the old dictionary is removed, so a failure to load it leaves the
            // current theme in place.
            var newBaseTheme = new ResourceDictionary() { Source = new Uri(path) };

            Application.Current.Resources.MergedDictionaries.Remove(baseTheme);
            // Appended last, so its resources take precedence over earlier merged dictionaries
            // with the same keys.
            Application.Current.Resources.MergedDictionaries.Add(newBaseTheme);
        }
    }
}
