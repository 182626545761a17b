/*
 * Converts keys between their stored form and the form shown in the interface: a blank key stands
 * for DefaultKey, and DefaultKey is shown blank.
 */
namespace Configurator.Logic.Security
{
    public static class SecurityKey
    {
        private const string DefaultKey = "000102030405060708090A0B0C0D0E0F101112131415161718191A1B1C1D1E1"; 

        public static string ConvertToMap(string key)
        {
            if (key.Trim().Length == 0)
                return DefaultKey;
            else 
                return key;
        }

        public static string ConvertToGUI(string key)
        {
            // Matching ignores surrounding spaces and letter case, and a null key throws
            // NullReferenceException.
            if (key.Trim().ToUpper().Equals(DefaultKey))
                return "";
            else
                return key;
        }
    }
}
