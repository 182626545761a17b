/*
 * Bundles four EPX configuration tab controls (link control, access, monitoring and transmission)
 * behind a single object. The constructor creates each tab and docks it. InitTabs, SetLocale,
 * LoadData and SaveData pass the same call to all four tabs in a fixed order. Validation, global
 * options and the event-conversion table each go to one tab, and the watchdog values are read
 * through from the link control tab.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using Memory;

namespace ProgramatorLX.Model.EPX
{
    public class EPXController
    {
        public ProgramatorLX.Tabs.EPX.EpxLinkControlTab LinkControl;
        public ProgramatorLX.Tabs.EPX.EpxAccessTab Access;
        public ProgramatorLX.Tabs.EPX.EpxMonitoringTab Monitoring;
        public ProgramatorLX.Tabs.EPX.EpxTransmissionTab Transmission;

        /// <summary>
        /// Fill docking makes each tab take up the whole area of whichever container it is later
        /// added to.
        /// </summary>
        public EPXController()
        {
            LinkControl = new ProgramatorLX.Tabs.EPX.EpxLinkControlTab();
            LinkControl.Dock = DockStyle.Fill;
            Access = new ProgramatorLX.Tabs.EPX.EpxAccessTab();
            Access.Dock = DockStyle.Fill;
            Monitoring = new ProgramatorLX.Tabs.EPX.EpxMonitoringTab();
            Monitoring.Dock = DockStyle.Fill;
            Transmission = new ProgramatorLX.Tabs.EPX.EpxTransmissionTab();
            Transmission.Dock = DockStyle.Fill;
        }
        public void InitTabs()
        {
            LinkControl.InitModule();
            Access.InitModule();
            Monitoring.InitModule();
            Transmission.InitModule();
        }
        public void SetLocale(CultureInfo cu)
        {
            LinkControl.SetLocale(cu);
            Access.SetLocale(cu);
            Monitoring.SetLocale(cu);
            Transmission.SetLocale(cu);
        }
        /// <summary>
        /// All four tabs read from the same Device instance, in the order link control, access,
        /// monitoring, transmission.
        /// </summary>
        public void LoadData(Device device)
        {
            LinkControl.LoadData(device);
            Access.LoadData(device);
            Monitoring.LoadData(device);
            Transmission.LoadData(device);
        }
        /// <summary>
        /// Each tab writes its settings back into the same Device, in the same order as LoadData.
        /// </summary>
        public void SaveData(Device device)
        {
            LinkControl.SaveData(device);
            Access.SaveData(device);
            Monitoring.SaveData(device);
            Transmission.SaveData(device);
        }
        /// <summary>
        /// Only the access tab is checked, so the result says nothing about the other three tabs.
        /// </summary>
        public bool ValidateConfig()
        {
            return (Access.ValidateConfig());
        }
        public void SetEvtConvTable(ArrayList evtConvTable)
        {
            Monitoring.SetEvtConvTable(evtConvTable);
        }
        public UInt32 GetGlobalOptions()
        {
            return Access.GetGlobalOptions();
        }
        /// <summary>
        /// The four watchdog properties are read-only and fetch the link control tab's current
        /// value on every read, with nothing cached here.
        /// </summary>
        public UInt32 GprsWatchdogOptions
        {
            get
            {
                return LinkControl.GprsWatchdogOptions;
            }
        }
        public UInt32 GprsWatchdogTimeout
        {
            get
            {
                return LinkControl.GprsWatchdogTimeout;
            }
        }
        public UInt32 GsmWatchdogOptions
        {
            get
            {
                return LinkControl.GsmWatchdogOptions;
            }
        }
        public UInt32 GsmWatchdogTimeout
        {
            get
            {
                return LinkControl.GsmWatchdogTimeout;
            }
        }
    }
}
