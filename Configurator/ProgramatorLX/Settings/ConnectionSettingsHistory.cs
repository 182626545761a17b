/*
 * Holds four string arrays of earlier connection values (analyzer name, IP, port, RS baud rate),
 * each sized by Konfiguracja.AppSettings.CONST_MAX_HISTORY and serializable as one object.
 */
using System;

namespace ProgramatorLX.Settings
{
    /// <summary>
    /// Connection History data structures
    /// </summary>
    [Serializable]
    public class ConnectionSettingsHistory
    {
        public ConnectionSettingsHistory()
        {
            // Field initializers run before this body, so the arrays already exist when the loop
            // sets every slot to null.
            for (int i = 0; i < Konfiguracja.AppSettings.CONST_MAX_HISTORY; i++)
            {
                ConnAnalyzerNameHistory[i] = null;
                ConnIPHistory[i] = null;
                ConnPortHistory[i] = null;
                ConnRSBaudRateHistory[i] = null;
            }
        }

        /// <summary>
        /// Each array has CONST_MAX_HISTORY slots, so any index at or beyond that throws
        /// IndexOutOfRangeException.
        /// </summary>
        public String[] ConnAnalyzerNameHistory = new String[Konfiguracja.AppSettings.CONST_MAX_HISTORY];
        public String[] ConnIPHistory = new String[Konfiguracja.AppSettings.CONST_MAX_HISTORY];
        public String[] ConnPortHistory = new String[Konfiguracja.AppSettings.CONST_MAX_HISTORY];
        public String[] ConnRSBaudRateHistory = new String[Konfiguracja.AppSettings.CONST_MAX_HISTORY];
    }
}
