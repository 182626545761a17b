/*
 * Selectable languages with explicit codes 0 to 9, so stored numbers keep their meaning; Debug is
 * 9.
 */
using Configurator.Localization;
using Configurator.Resources;

namespace ProgramatorLX.Common
{
    public enum Language
    {
        Polish = 0,
        English = 1,
        Chinese = 2,
        Spanish = 3,
        Russian = 4,
        Czech = 5,
        Turkish = 6,
        Italian = 7,
        Portuguese = 8,
        Debug = 9
    };
}
