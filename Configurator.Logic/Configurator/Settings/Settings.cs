/*
 * Process-wide mutable switches: three hide flags and two grade 3 minimum code lengths, readable
 * and writable from anywhere.
 */
namespace Configurator.Settings
{
    public static class Settings
    {
        public static bool HideWirelessOutputs = false;
        public static bool HideWX2NB = false;
        public static bool HideG3 = false;
        public static int MinCodeLengthGrade3 = 6;
        public static int MinPINCodeLengthGrade3 = 0;
    }
}
