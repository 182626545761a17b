/*
 * Keeps the link-watchdog and backup-antenna settings for the Ethernet, GPRS and SMS channels as
 * raw device values, and exposes them to the UI as flags and decimal periods. Each channel has a
 * 32-bit option word, whose bits the Reset and Out properties toggle, and a reset time whose being
 * nonzero doubles as the channel's enabled flag. LoadDeviceData overwrites only the parameters the
 * device returns, so InitModel should run first to give the unread ones known defaults.
 * SaveDeviceData writes back the Ethernet watchdog pair and the four antenna parameters.
 */
using Functions = Configurator.Functions;
using System;
using Memory;

namespace ProgramatorLX.Model.EPX
{
    class EpxLinkControlModel
    {
        /// <summary>
        /// In the option words, bit 31 is used by the ModReset flags, bit 30 by the DevReset flags,
        /// and bits 0 to 2 by Out1 to Out3. A load keeps only the top and bottom four bits.
        /// </summary>
        uint ethOptions;
        uint gprsOptions;
        uint smsOptions;
        /// <summary>
        /// The reset times and the two backup periods hold raw device values. The decimal
        /// properties convert them through the Functions helpers, in minutes for all of them except
        /// testBackupPeriod, which uses hours.
        /// </summary>
        uint ethResetTime;
        uint gprsResetTime;
        uint smsResetTime;
        uint switchBackPeriod;
        uint testBackupPeriod;
        /// <summary>
        /// The setters store only 1 or 0 here, but a loaded value other than 1 reads as false.
        /// </summary>
        byte mainAntenna;
        byte enableSwitching;

        /// <summary>
        /// These are read-only raw views of the GPRS and GSM watchdog words and timeouts, for
        /// callers that need the device encoding rather than the flags.
        /// </summary>
        public uint GprsWatchdogOptions { get { return gprsOptions; } }
        public uint GprsWatchdogTimeout { get { return gprsResetTime; } }
        public uint GsmWatchdogOptions { get { return smsOptions; } }
        public uint GsmWatchdogTimeout { get { return smsResetTime; } }

        /// <summary>
        /// Enabled means a nonzero reset time. Turning it on resets the period to one minute,
        /// discarding any longer value, and turning it off zeroes it, so setting EthernetResetTime
        /// to 0 also disables the channel.
        /// </summary>
        public bool EthernetOn {
            get { return ethResetTime!=0; }
            set { if (value) ethResetTime = Functions.MinutesToTenMiliSecond(1); else ethResetTime = 0; }
        }
        public bool GprsOn {
            get { return gprsResetTime!=0; }
            set { if (value) gprsResetTime = Functions.MinutesToTenMiliSecond(1); else gprsResetTime = 0; }
        }
        public bool SmsOn {
            get { return smsResetTime!=0; }
            set { if (value) smsResetTime = Functions.MinutesToTenMiliSecond(1); else smsResetTime = 0; }
        }

        public bool EthDevReset {
            get { return ((ethOptions & (uint)0x40000000)==(uint)0x40000000); }
            // Setting ORs the bit in and clearing ANDs with its complement, so the other bits of
            // the word are kept.
            set { if (value) ethOptions |= (uint)0x40000000; else ethOptions &= ~((uint)0x40000000); }
        }
        public bool GprsDevReset {
            get { return ((gprsOptions & (uint)0x40000000) == (uint)0x40000000); }
            set { if (value) gprsOptions |= (uint)0x40000000; else gprsOptions &= ~((uint)0x40000000); }
        }
        public bool SmsDevReset {
            get { return ((smsOptions & (uint)0x40000000) == (uint)0x40000000); }
            set { if (value) smsOptions |= (uint)0x40000000; else smsOptions &= ~((uint)0x40000000); }
        }
        public bool EthModReset {
            get { return ((ethOptions & (uint)0x80000000)==(uint)0x80000000); }
            set { if (value) ethOptions |= (uint)0x80000000; else ethOptions &= ~((uint)0x80000000); }
        }
        public bool GprsModReset {
            get { return ((gprsOptions & (uint)0x80000000) == (uint)0x80000000); }
            set { if (value) gprsOptions |= (uint)0x80000000; else gprsOptions &= ~((uint)0x80000000); }
        }
        public bool SmsModReset {
            get { return ((smsOptions & (uint)0x80000000) == (uint)0x80000000); }
            set { if (value) smsOptions |= (uint)0x80000000; else smsOptions &= ~((uint)0x80000000); }
        }

        public bool EthOut1 {
            get { return ((ethOptions & (uint)0x00000001) == (uint)0x00000001); }
            set { if (value) ethOptions |= (uint)0x00000001; else ethOptions &= ~((uint)0x00000001); }
        }
        public bool GprsOut1 {
            get { return ((gprsOptions & (uint)0x00000001) == (uint)0x00000001); }
            set { if (value) gprsOptions |= (uint)0x00000001; else gprsOptions &= ~((uint)0x00000001); }
        }
        public bool SmsOut1 {
            get { return ((smsOptions & (uint)0x00000001) == (uint)0x00000001); }
            set { if (value) smsOptions |= (uint)0x00000001; else smsOptions &= ~((uint)0x00000001); }
        }

        public bool EthOut2 {
            get { return ((ethOptions & (uint)0x00000002) == (uint)0x00000002); }
            set { if (value) ethOptions |= (uint)0x00000002; else ethOptions &= ~((uint)0x00000002); }
        }
        public bool GprsOut2 {
            get { return ((gprsOptions & (uint)0x00000002) == (uint)0x00000002); }
            set { if (value) gprsOptions |= (uint)0x00000002; else gprsOptions &= ~((uint)0x00000002); }
        }
        public bool SmsOut2 {
            get { return ((smsOptions & (uint)0x00000002) == (uint)0x00000002); }
            set { if (value) smsOptions |= (uint)0x00000002; else smsOptions &= ~((uint)0x00000002); }
        }

        public bool EthOut3 {
            get { return ((ethOptions & (uint)0x00000004) == (uint)0x00000004); }
            set { if (value) ethOptions |= (uint)0x00000004; else ethOptions &= ~((uint)0x00000004); }
        }
        public bool GprsOut3 {
            get { return ((gprsOptions & (uint)0x00000004) == (uint)0x00000004); }
            set { if (value) gprsOptions |= (uint)0x00000004; else gprsOptions &= ~((uint)0x00000004); }
        }
        public bool SmsOut3 {
            get { return ((smsOptions & (uint)0x00000004) == (uint)0x00000004); }
            set { if (value) smsOptions |= (uint)0x00000004; else smsOptions &= ~((uint)0x00000004); }
        }

        /// <summary>
        /// Writing a value here also drives EthernetOn, which is true whenever the converted result
        /// is nonzero.
        /// </summary>
        public decimal EthernetResetTime { 
            get { return Functions.TenMiliSecondToMinutes(ethResetTime); }
            set { ethResetTime = Functions.MinutesToTenMiliSecond(value); }
        }
        public decimal GprsResetTime {
            get { return Functions.TenMiliSecondToMinutes(gprsResetTime); }
            set { gprsResetTime = Functions.MinutesToTenMiliSecond(value); }
        }
        public decimal SmsResetTime {
            get { return Functions.TenMiliSecondToMinutes(smsResetTime); }
            set { smsResetTime = Functions.MinutesToTenMiliSecond(value); }
        }
        public decimal SwitchBackPeriod {
            get { return Functions.TenMiliSecondToMinutes(switchBackPeriod); }
            set { switchBackPeriod = Functions.MinutesToTenMiliSecond(value); }
        }
        public decimal TestBackupPeriod {
            get { return Functions.TenMiliSecondToHours(testBackupPeriod); }
            set { testBackupPeriod = Functions.HoursToTenMiliSecond(value); }
        }
        public bool MainAntenna {
            get { return mainAntenna==1; }
            set { if (value)  mainAntenna=1;  else mainAntenna=0; }
        }
        public bool EnableSwitching {
            get { return enableSwitching==1; }
            set { if (value)  enableSwitching=1;  else enableSwitching=0; }
        }
        /// <summary>
        /// Follows the same pattern as the channel flags: enabling restores the 15-minute default
        /// used by InitModel, and disabling writes 0.
        /// </summary>
        public bool SwitchBack {
            get { return switchBackPeriod!=0; }
            set {
                if (value) switchBackPeriod = Functions.MinutesToTenMiliSecond(15);
                else switchBackPeriod = 0;
            }
        }
        /// <summary>
        /// Enabling restores the 12-hour default from InitModel, and a custom period loaded from
        /// the device stays until this is set again.
        /// </summary>
        public bool TestBackup {
            get { return testBackupPeriod!=0; }
            set {
                if (value) testBackupPeriod = Functions.HoursToTenMiliSecond(12);
                else testBackupPeriod = 0;
            }
        }

        /// <summary>
        /// Zeroes every option word and reset time, so all three channels start disabled with no
        /// flags set. The antenna flags start off, and the two backup periods start at their
        /// 15-minute and 12-hour defaults.
        /// </summary>
        public void InitModel()
        {
            ethOptions = 0;
            gprsOptions = 0;
            smsOptions = 0;

            ethResetTime = 0;
            gprsResetTime = 0;
            smsResetTime = 0;

            mainAntenna = 0;
            enableSwitching = 0;
            switchBackPeriod = Functions.MinutesToTenMiliSecond(15); // 15 minutes
            testBackupPeriod = Functions.HoursToTenMiliSecond(12); // 12 hours
        }

        /// <summary>
        /// Reads each parameter into a zero-initialised holder and copies it only when GetParam
        /// reports success, so a parameter the device lacks keeps its current field value.
        /// </summary>
        public void LoadDeviceData(Memory.Device device)
        {   //конфигурация контроля линий связи
            EPX_ETH_WATCHDOG_OPTIONS ewo = new EPX_ETH_WATCHDOG_OPTIONS(0);
            EPX_ETH_WATCHDOG_TIMEOUT ewt = new EPX_ETH_WATCHDOG_TIMEOUT(0);
            GPRS_WATCHDOG_OPTIONS gwo = new GPRS_WATCHDOG_OPTIONS(0);
            GPRS_WATCHDOG_TIMEOUT gwt = new GPRS_WATCHDOG_TIMEOUT(0);
            GSM_WATCHDOG_OPTIONS sms_wo = new GSM_WATCHDOG_OPTIONS(0);
            GSM_WATCHDOG_TIMEOUT sms_wt = new GSM_WATCHDOG_TIMEOUT(0);
            if (device.GetParam(ewo))
                ethOptions = ewo.Get() & 0xF000000F;
            if (device.GetParam(ewt))
                ethResetTime = ewt.Get();
            if (device.GetParam(gwo))
                gprsOptions = gwo.Get() & 0xF000000F;
            if (device.GetParam(gwt))
                gprsResetTime = gwt.Get();
            if (device.GetParam(sms_wo))
                smsOptions = sms_wo.Get() & 0xF000000F;
            if (device.GetParam(sms_wt))
                smsResetTime = sms_wt.Get();
			
			//конфигурация резервирования
			EPX_MANT_MAIN_ANTENNA main_ant = new EPX_MANT_MAIN_ANTENNA(0);
			EPX_MANT_ENABLE_MULTIANT enable_multi = new EPX_MANT_ENABLE_MULTIANT(0);
			EPX_MANT_GO_BACK_TO_MAIN go_back_to_main = new EPX_MANT_GO_BACK_TO_MAIN(0);
			EPX_MANT_BACKUP_TEST backup_test = new EPX_MANT_BACKUP_TEST(0);
			if (device.GetParam(main_ant))
				mainAntenna = main_ant.Get();
			if (device.GetParam(enable_multi))
				enableSwitching = enable_multi.Get();
			if (device.GetParam(go_back_to_main))
				switchBackPeriod = go_back_to_main.Get();
			if (device.GetParam(backup_test))
				testBackupPeriod = backup_test.Get();

        }

        /// <summary>
        /// Writes the Ethernet options and reset time first, then the four antenna parameters, each
        /// as the raw field value with no conversion.
        /// </summary>
        public void SaveDeviceData(Memory.Device device)
        {
            EPX_ETH_WATCHDOG_OPTIONS ewo = new EPX_ETH_WATCHDOG_OPTIONS(ethOptions);
            EPX_ETH_WATCHDOG_TIMEOUT ewt = new EPX_ETH_WATCHDOG_TIMEOUT(ethResetTime);
			device.SetParam(ewo);
            device.SetParam(ewt);
			
			//конфигурация резервирования
			EPX_MANT_MAIN_ANTENNA main_ant = new EPX_MANT_MAIN_ANTENNA(mainAntenna);
			EPX_MANT_ENABLE_MULTIANT enable_multi = new EPX_MANT_ENABLE_MULTIANT(enableSwitching);
			EPX_MANT_GO_BACK_TO_MAIN go_back_to_main = new EPX_MANT_GO_BACK_TO_MAIN(switchBackPeriod);
			EPX_MANT_BACKUP_TEST backup_test = new EPX_MANT_BACKUP_TEST(testBackupPeriod);
			device.SetParam(main_ant);
			device.SetParam(enable_multi);
			device.SetParam(go_back_to_main);
			device.SetParam(backup_test);
		}

    }

}
