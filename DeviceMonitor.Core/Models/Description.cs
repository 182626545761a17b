/*
 * Bindable device summary of type, serial number, firmware and hardware versions. Each is stored
 * as a string and raises PropertyChanged through SetProperty. One constructor fills only the type;
 * the other also derives the remaining fields from a monitor event descriptor.
 */
using Configurator.Logic.Device;
using DeviceMonitor.Core.Utils;
using Prism.Mvvm;
using System;
using Configurator.Logic.Monitor.MonitorTypes;

namespace DeviceMonitor.Core.Models
{
    public class Description : BindableBase
    {
        #region Fields

        private string type;
        private string sn;
        private string firmware;
        private string hardware;

        #endregion

        #region Properties

        public string Type
        {
            get { return type; }
            set { SetProperty(ref type, value); }
        }

        public string SN
        {
            get { return sn; }
            set { SetProperty(ref sn, value);}
        }

        public string Firmware
        {
            get { return firmware; }
            set { SetProperty(ref firmware, value); }
        }

        public string Hardware
        {
            get { return hardware; }
            set { SetProperty(ref hardware, value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// For when only the device type is known; the other three fields start as empty strings
        /// rather than null.
        /// </summary>
        public Description(DeviceType deviceType)
        {
            Type = deviceType.ToString();
            SN = "";
            Firmware = "";
            Hardware = "";
        }

        /// <summary>
        /// Each raw version value is run first through FirmwareHelper.GetFirmware and then through
        /// ParseVersionNumber, and the result's ToString is stored; the serial number is converted
        /// directly.
        /// </summary>
        public Description(DeviceType deviceType, MonitorEventDesc monitorEventDesc)
        {
            Type = deviceType.ToString();
            SN = monitorEventDesc.SerialNumber.ToString();
            Firmware = FirmwareHelper.ParseVersionNumber(FirmwareHelper.GetFirmware(monitorEventDesc.FirmwareVersion)).ToString();
            Hardware = FirmwareHelper.ParseVersionNumber(FirmwareHelper.GetFirmware(monitorEventDesc.BoardVersion)).ToString();
        }

        #endregion
    }
}
