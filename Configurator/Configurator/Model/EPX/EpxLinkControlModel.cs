/*
 * Holds the EPX link-control settings in the raw form the device stores them: an option bitmask
 * and a reset timeout for each of the Ethernet, GPRS and SMS links, plus antenna selection,
 * switching, switch-back and backup-test values. Public properties turn these fields into booleans
 * and decimal minutes or hours, using the Functions conversion helpers. Several properties share
 * one field, so setting one changes what another reads. InitModel sets defaults, LoadDeviceData
 * overwrites fields from a Memory.Device parameter by parameter, and SaveDeviceData writes all ten
 * parameters back.
 */
using System;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory.Parameters.EPX;
using Configurator.Logic.Device.Memory.Parameters.LX;

namespace Configurator.Model.EPX
{
    internal class EpxLinkControlModel
    {
        #region properties
        /// <summary>
        /// Each options word is a bitmask: bits 0 to 2 are the Out1 to Out3 flags, bit 30 is
        /// DevReset and bit 31 is ModReset. Its other bits can only come in through the 0xF000000F
        /// mask in LoadDeviceData.
        /// </summary>
        private uint ethOptions;
        private uint gprsOptions;
        private uint smsOptions;
        /// <summary>
        /// Reset times hold raw device units. A value of zero is what the EthernetOn, GprsOn and
        /// SmsOn getters read as the link being off.
        /// </summary>
        private uint ethResetTime;
        private uint gprsResetTime;
        private uint smsResetTime;
        /// <summary>
        /// A zero switchBackPeriod or testBackupPeriod reads as SwitchBack or TestBackup being off.
        /// The first is converted as minutes and the second as hours.
        /// </summary>
        private uint switchBackPeriod;
        private uint testBackupPeriod;
        /// <summary>
        /// Only the value 1 reads as true for these two bytes, so any other nonzero value loaded
        /// from the device shows as false.
        /// </summary>
        private byte mainAntenna;
        private byte enableSwitching;
        #endregion properties

        #region prop

        /// <summary>
        /// These four getters return the raw fields with no conversion and have no setters.
        /// Ethernet has no matching pair.
        /// </summary>
        public uint GprsWatchdogOptions
        {
            get { return gprsOptions; }
        }

        public uint GprsWatchdogTimeout
        {
            get { return gprsResetTime; }
        }

        public uint GsmWatchdogOptions
        {
            get { return smsOptions; }
        }

        public uint GsmWatchdogTimeout
        {
            get { return smsResetTime; }
        }

        /// <summary>
        /// On or off is derived from the reset time rather than a separate flag. Setting true
        /// always writes a one-minute time, even when the link is already on, so it replaces any
        /// custom EthernetResetTime.
        /// </summary>
        public bool EthernetOn
        {
            get
            {
                return ethResetTime != 0x00;
            }
            set
            {
                if (value)
                    ethResetTime = Functions.MinutesToTenMiliSecond(1);
                else ethResetTime = 0x00;
            }
        }

        /// <summary>
        /// Behaves like EthernetOn on gprsResetTime: setting true replaces any value given through
        /// GprsResetTime with one minute.
        /// </summary>
        public bool GprsOn
        {
            get
            {
                return gprsResetTime != 0x00;
            }
            set
            {
                if (value)
                    gprsResetTime =
                        Functions.MinutesToTenMiliSecond(1);
                else gprsResetTime = 0x00;
            }
        }

        /// <summary>
        /// Behaves like EthernetOn on smsResetTime, and shares that field with SmsResetTime.
        /// </summary>
        public bool SmsOn
        {
            get
            {
                return smsResetTime != 0x00;
            }
            set
            {
                if (value)
                    smsResetTime = Functions.MinutesToTenMiliSecond(1);
                else smsResetTime = 0x00;
            }
        }

        /// <summary>
        /// Bit 30 (0x40000000) of the Ethernet options. Setting or clearing it leaves every other
        /// bit as it was.
        /// </summary>
        public bool EthDevReset
        {
            get
            {
                return (ethOptions & 0x40000000u) == 0x40000000u;
            }
            set
            {
                if (value)
                    ethOptions |= 0x40000000u;
                else ethOptions &= ~0x40000000u;
            }
        }

        public bool GprsDevReset
        {
            get
            {
                return (gprsOptions & 0x40000000u) == 0x40000000u;
            }
            set
            {
                if (value)
                    gprsOptions |= 0x40000000u;
                else
                    gprsOptions &= ~0x40000000u;
            }
        }

        public bool SmsDevReset
        {
            get
            {
                return (smsOptions & 0x40000000u) == 0x40000000u;
            }
            set
            {
                if (value)
                    smsOptions |= 0x40000000u;
                else
                    smsOptions &= ~0x40000000u;
            }
        }

        /// <summary>
        /// Bit 31 (0x80000000) is the sign bit of a signed 32-bit value. The uint literals keep the
        /// mask and its complement unsigned.
        /// </summary>
        public bool EthModReset
        {
            get
            {
                return (ethOptions & 0x80000000u) == 0x80000000u;
            }
            set
            {
                if (value)
                    ethOptions |= 0x80000000u;
                else
                    ethOptions &= ~0x80000000u;
            }
        }

        public bool GprsModReset
        {
            get
            {
                return (gprsOptions & 0x80000000u) == 0x80000000u;
            }
            set
            {
                if (value)
                    gprsOptions |= 0x80000000u;
                else
                    gprsOptions &= ~0x80000000u;
            }
        }

        public bool SmsModReset
        {
            get
            {
                return (smsOptions & 0x80000000u) == 0x80000000u;
            }
            set
            {
                if (value)
                    smsOptions |= 0x80000000u;
                else
                    smsOptions &= ~0x80000000u;
            }
        }

        /// <summary>
        /// The three Out properties for each link map to bits 0, 1 and 2 (0x01, 0x02, 0x04) of that
        /// link's options word.
        /// </summary>
        public bool EthOut1
        {
            get
            {
                return (ethOptions & 0x01u) == 0x01u;
            }
            set
            {
                if (value)
                    ethOptions |= 0x01u;
                else
                    ethOptions &= ~0x01u;
            }
        }

        public bool GprsOut1
        {
            get
            {
                return (gprsOptions & 0x01u) == 0x01u;
            }
            set
            {
                if (value)
                    gprsOptions |= 0x01u;
                else
                    gprsOptions &= ~0x01u;
            }
        }

        public bool SmsOut1
        {
            get
            {
                return (smsOptions & 0x01u) == 0x01u;
            }
            set
            {
                if (value)
                    smsOptions |= 0x01u;
                else
                    smsOptions &= ~0x01u;
            }
        }

        public bool EthOut2
        {
            get
            {
                return (ethOptions & 0x02u) == 0x02u;
            }
            set
            {
                if (value)
                    ethOptions |= 0x02u;
                else
                    ethOptions &= ~0x02u;
            }
        }

        public bool GprsOut2
        {
            get
            {
                return (gprsOptions & 0x02u) == 0x02u;
            }
            set
            {
                if (value)
                    gprsOptions |= 0x02u;
                else
                    gprsOptions &= ~0x02u;
            }
        }

        public bool SmsOut2
        {
            get
            {
                return (smsOptions & 0x02u) == 0x02u;
            }
            set
            {
                if (value)
                    smsOptions |= 0x02u;
                else
                    smsOptions &= ~0x02u;
            }
        }

        public bool EthOut3
        {
            get
            {
                return (ethOptions & 0x04u) == 0x04u;
            }
            set
            {
                if (value)
                    ethOptions |= 0x04u;
                else
                    ethOptions &= ~0x04u;
            }
        }

        public bool GprsOut3
        {
            get
            {
                return (gprsOptions & 0x04u) == 0x04u;
            }
            set
            {
                if (value)
                    gprsOptions |= 0x04u;
                else
                    gprsOptions &= ~0x04u;
            }
        }

        public bool SmsOut3
        {
            get
            {
                return (smsOptions & 0x04u) == 0x04u;
            }
            set
            {
                if (value)
                    smsOptions |= 0x04u;
                else
                    smsOptions &= ~0x04u;
            }
        }

        /// <summary>
        /// Writes the same field as EthernetOn, so setting 0 here makes EthernetOn read false, and
        /// any nonzero value makes it read true.
        /// </summary>
        public decimal EthernetResetTime
        {
            get
            {
                return Functions.TenMiliSecondToMinutes(ethResetTime);
            }
            set
            {
                ethResetTime = Functions.MinutesToTenMiliSecond(value);
            }
        }

        /// <summary>
        /// Shares gprsResetTime with GprsOn and with the raw GprsWatchdogTimeout getter.
        /// </summary>
        public decimal GprsResetTime
        {
            get
            {
                return Functions.TenMiliSecondToMinutes(gprsResetTime);
            }
            set
            {
                gprsResetTime = Functions.MinutesToTenMiliSecond(value);
            }
        }

        public decimal SmsResetTime
        {
            get
            {
                return Functions.TenMiliSecondToMinutes(smsResetTime);
            }
            set
            {
                smsResetTime = Functions.MinutesToTenMiliSecond(value);
            }
        }

        /// <summary>
        /// Shares switchBackPeriod with SwitchBack, so a period of 0 turns SwitchBack off.
        /// </summary>
        public decimal SwitchBackPeriod
        {
            get
            {
                return Functions.TenMiliSecondToMinutes(switchBackPeriod);
            }
            set
            {
                switchBackPeriod = Functions.MinutesToTenMiliSecond(value);
            }
        }

        /// <summary>
        /// Unlike the other periods this one converts through hours, both when read and when
        /// written.
        /// </summary>
        public decimal TestBackupPeriod
        {
            get
            {
                return Functions.TenMiliSecondToHours(testBackupPeriod);
            }
            set
            {
                testBackupPeriod = Functions.HoursToTenMiliSecond(value);
            }
        }

        /// <summary>
        /// Stores exactly 1 or 0, so a value set here always reads back the same.
        /// </summary>
        public bool MainAntenna
        {
            get
            {
                return mainAntenna == 1;
            }
            set
            {
                if (value)
                    mainAntenna = 1;
                else mainAntenna = 0;
            }
        }

        public bool EnableSwitching
        {
            get
            {
                return enableSwitching == 1;
            }
            set
            {
                if (value)
                    enableSwitching = 1;
                else enableSwitching = 0;
            }
        }

        /// <summary>
        /// Turning this on always writes a 15-minute period, which replaces any custom
        /// SwitchBackPeriod.
        /// </summary>
        public bool SwitchBack
        {
            get
            {
                return switchBackPeriod != 0x00;
            }
            set
            {
                if (value)
                    switchBackPeriod = Functions.MinutesToTenMiliSecond(15);
                else switchBackPeriod = 0x00;
            }
        }

        /// <summary>
        /// Turning this on always writes a 12-hour period, which replaces any custom
        /// TestBackupPeriod.
        /// </summary>
        public bool TestBackup
        {
            get
            {
                return testBackupPeriod != 0x00;
            }
            set
            {
                if (value)
                    testBackupPeriod = Functions.HoursToTenMiliSecond(12);
                else testBackupPeriod = 0x00;
            }
        }

        #endregion prop

        /// <summary>
        /// The periods here default to 15 minutes and 12 hours, the same values the SwitchBack and
        /// TestBackup setters produce.
        /// </summary>
        public void InitModel()
        {
            // Clearing the options and reset times leaves all three links off with no reset or
            // output bits. The two periods stay nonzero, so SwitchBack and TestBackup read true
            // after this call.
            ethOptions = 0x00;
            gprsOptions = 0x00;
            smsOptions = 0x00;
            ethResetTime = 0x00;
            gprsResetTime = 0x00;
            smsResetTime = 0x00;
            mainAntenna = 0x00;
            enableSwitching = 0x00;
            switchBackPeriod = Functions.MinutesToTenMiliSecond(15);
            testBackupPeriod = Functions.HoursToTenMiliSecond(12);
        }

        /// <summary>
        /// Each parameter object is built with 0 and filled by GetParam. If GetParam returns false,
        /// the field keeps whatever it held before, so calling InitModel first gives unread fields
        /// known values.
        /// </summary>
        public void LoadDeviceData(Memory.Device device)
        {
            var ethWdOptions = new EPX_ETH_WATCHDOG_OPTIONS(0); //EPX_ETH_WATCHDOG_OPTIONS
            var ethWdTimeout = new EPX_ETH_WATCHDOG_TIMEOUT(0); //EPX_ETH_WATCHDOG_TIMEOUT

            var gprsWdOptions = new GPRS_WATCHDOG_OPTIONS(0); //GPRS_WATCHDOG_OPTIONS
            var gprsWdTimeout = new GPRS_WATCHDOG_TIMEOUT(0); //GPRS_WATCHDOG_TIMEOUT
            var gsmWdOptions = new GSM_WATCHDOG_OPTIONS(0); //GSM_WATCHDOG_OPTIONS
            var gsmWdTimeout = new GSM_WATCHDOG_TIMEOUT(0); //GSM_WATCHDOG_TIMEOUT

            // The mask keeps the top four bits and the low four bits. For example, a device value
            // of 0x40001235 is stored as 0x40000005. Bits 3, 28 and 29 are kept even though no
            // property exposes them, so they go back to the device unchanged on save.
            if (device.GetParam(ethWdOptions))
                ethOptions = ethWdOptions.Get() & 0xF000000F;
            // Timeouts are stored without masking or conversion. The properties convert them only
            // when they are read.
            if (device.GetParam(ethWdTimeout))
                ethResetTime = ethWdTimeout.Get();
            if (device.GetParam(gprsWdOptions))
                gprsOptions = gprsWdOptions.Get() & 0xF000000F;
            if (device.GetParam(gprsWdTimeout))
                gprsResetTime = gprsWdTimeout.Get();
            if (device.GetParam(gsmWdOptions))
                smsOptions = gsmWdOptions.Get() & 0xF000000F;
            if (device.GetParam(gsmWdTimeout))
                smsResetTime = gsmWdTimeout.Get();

            var mainAnt = new EPX_MANT_MAIN_ANTENNA(0); //EPX_MANT_MAIN_ANTENNA
            var enableAnt = new EPX_MANT_ENABLE_MULTIANT(0); //EPX_MANT_ENABLE_MULTIANT
            var goBackMain = new EPX_MANT_GO_BACK_TO_MAIN(0); //EPX_MANT_GO_BACK_TO_MAIN
            var backupTest = new EPX_MANT_BACKUP_TEST(0); //EPX_MANT_BACKUP_TEST

            // The antenna values are copied raw, so a loaded value other than 0 or 1 stays as it
            // is until a setter normalises it.
            if (device.GetParam(mainAnt))
                mainAntenna = mainAnt.Get();
            if (device.GetParam(enableAnt))
                enableSwitching = enableAnt.Get();
            if (device.GetParam(goBackMain))
                switchBackPeriod = goBackMain.Get();
            if (device.GetParam(backupTest))
                testBackupPeriod = backupTest.Get();
        }

        /// <summary>
        /// Every field is written, whether or not LoadDeviceData managed to read it. Options bits 4
        /// to 27 are always written as zero, because no path in this class ever sets them.
        /// </summary>
        public void SaveDeviceData(Memory.Device device)
        {
            var ethWdOptions = new EPX_ETH_WATCHDOG_OPTIONS(ethOptions); //EPX_ETH_WATCHDOG_OPTIONS
            var ethWdTimeout = new EPX_ETH_WATCHDOG_TIMEOUT(ethResetTime); //EPX_ETH_WATCHDOG_TIMEOUT

            var gprsWdOptions = new GPRS_WATCHDOG_OPTIONS(gprsOptions); //GPRS_WATCHDOG_OPTIONS
            var gprsWdTimeout = new GPRS_WATCHDOG_TIMEOUT(gprsResetTime); //GPRS_WATCHDOG_TIMEOUT
            var gsmWdOptions = new GSM_WATCHDOG_OPTIONS(smsOptions); //GSM_WATCHDOG_OPTIONS
            var gsmWdTimeout = new GSM_WATCHDOG_TIMEOUT(smsResetTime); //GSM_WATCHDOG_TIMEOUT

            device.SetParam(ethWdOptions);
            device.SetParam(ethWdTimeout);
            device.SetParam(gprsWdOptions);
            device.SetParam(gprsWdTimeout);
            device.SetParam(gsmWdOptions);
            device.SetParam(gsmWdTimeout);

            var mainAnt = new EPX_MANT_MAIN_ANTENNA(mainAntenna); //EPX_MANT_MAIN_ANTENNA
            var enableAnt = new EPX_MANT_ENABLE_MULTIANT(enableSwitching); //EPX_MANT_ENABLE_MULTIANT
            var goBackMain = new EPX_MANT_GO_BACK_TO_MAIN(switchBackPeriod); //EPX_MANT_GO_BACK_TO_MAIN
            var backupTest = new EPX_MANT_BACKUP_TEST(testBackupPeriod); //EPX_MANT_BACKUP_TEST

            // The antenna parameters are written after the six watchdog parameters, in the same
            // order they are read in LoadDeviceData.
            device.SetParam(mainAnt);
            device.SetParam(enableAnt);
            device.SetParam(goBackMain);
            device.SetParam(backupTest);
        }
    }
}
