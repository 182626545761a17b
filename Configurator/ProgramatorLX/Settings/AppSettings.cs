using System;
using System.Collections;
using System.Collections.Generic;

using ProgramatorLX.Settings;

namespace ProgramatorLX.Konfiguracja
{
    /// <summary>
    /// The program's own settings, kept between runs in the binary settings file
    /// (frmProgLX.ReadSettingsBinary / SaveSettingsBinary): connections, last used paths and
    /// device, language, the access-tab histories and the optional features.
    /// </summary>
    [Serializable]
    public class AppSettings
    {
        /// <summary>
        /// Number of entries kept in each history list.
        /// </summary>
        public const int CONST_MAX_HISTORY = 10;
        public const int CONST_MAX_HISTORY_SMSPHONE = 10;

        /// <summary>
        /// Registry key (under HKEY_CURRENT_USER) holding the switches of hidden features.
        /// </summary>
        public const string REG_PATH = @"Software\ProgramatorLX";

        public Communication Connection = new Communication();
        public TabAccessSettingsHistory TabAccess = new TabAccessSettingsHistory();

        public ProgramatorLX.Common.Language Language = ProgramatorLX.Common.Language.English;
        public Configurator.Logic.Device.DeviceType LastUsedDevice;
        public string LastUsedPath = "";
        public string LastUsedPathFirmware = "";
        public string LastOpenedFile = "";
        public string LastUsedProgrammingConnectionName = "";
        public string LastUsedMonitoringConnectionName = "";

        public bool _isSMSExtOn;
        public bool _isTexecomOn;
        public bool _isECCountersOn;
        public bool _isEX201PV;
        public bool _isFileArchivizationOn;
        public bool _isDeviceSyncOnWriteOn;
        public bool _isAllowRS232SendReceiveComands;
        public bool _isDeviceCustOn;
        public bool _AGAllEvents;

        private int _updateCheckDays;

        /// <summary>
        /// The custom menu is shown when one of the custom features (EC counters, Texecom,
        /// EX20-1PV) is switched on.
        /// </summary>
        public bool isCustomOn()
        {
            return _isECCountersOn || _isTexecomOn || _isEX201PV;
        }

        /// <summary>
        /// Days between update checks; 0 when none was chosen.
        /// </summary>
        public int getUpdateCheckDays()
        {
            return _updateCheckDays;
        }

        public void setUpdateCheckDays(int days)
        {
            _updateCheckDays = days;
        }
    }

    /// <summary>
    /// The connections the user has defined: serial ports (RS232), GSM modems (RS232 settings of
    /// the modem's port) and GPRS connections through the receiver server.
    /// </summary>
    [Serializable]
    public class Communication
    {
        public ArrayList RS232 = new ArrayList();
        public ArrayList MODEM = new ArrayList();
        public List<ProgramatorLX.Common.GPRS> GPRS = new List<ProgramatorLX.Common.GPRS>();
    }
}
