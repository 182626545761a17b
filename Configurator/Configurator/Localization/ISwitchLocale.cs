/*
 * Contract for switching to a given culture; internal to its assembly.
 */
using System.Globalization;

namespace Configurator.Localization
{
    interface ISwitchLocale
    {
        void SwitchLocale(CultureInfo cultureInfo);
    }
}
