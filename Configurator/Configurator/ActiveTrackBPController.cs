/*
 * Wires the ActiveTrackBP device into the main configuration form. The constructor binds seven
 * configuration tabs to the form's tab pages, InitTabs builds a tab object for each and then lets
 * the base class finish, and SaveData writes device-level parameters before the base class saves
 * the rest. Only the Access tab is given the device model, the controller and the application
 * settings. It is also the source for SaveHistory and for the SMS flag that HandleSmsChanged
 * passes to the Device Parameters tab.
 */
using frmProgLX = ProgramatorLX.frmProgLX;
using System.Collections.Generic;

using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Tabs;
using Configurator.Tabs.ActiveTrackBP;
using Configurator.Model;
using ProgramatorLX.Settings;
using Configurator.Logic.Device;
using Configurator.Forms;
using Memory;
using DEVICE_TYPE = Configurator.Logic.Device.Memory.Parameters.LX.DEVICE_TYPE;
using AG_GLOBAL_OPTIONS = Configurator.Logic.Device.Memory.Parameters.AG.AG_GLOBAL_OPTIONS;

namespace Configurator
{
    public class ActiveTrackBPController : DeviceController
    {
        public ActiveTrackBPController(frmProgLX main) 
            : base(main)
        {
            // The seven keys here match the seven tab objects that InitTabs creates.
            ConfigureTabs(new Dictionary<ConfigurationTab,System.Windows.Forms.TabPage>
            {
                { ConfigurationTab.Access, main.tAccess },
                { ConfigurationTab.Transmission, main.tTransmission },
                { ConfigurationTab.DeviceParameters, main.tParams },
                { ConfigurationTab.Monitoring, main.tMonitoring },
                { ConfigurationTab.Restrictions, main.tRestrictions },
                { ConfigurationTab.Notifications , main.tNotifications },
                { ConfigurationTab.LinkControl, main.tLinkControl }
            });
        }

        public override void InitTabs(Logic.Device.IDeviceModel deviceModel, bool installerMode)
        {
            // _AppSettings is passed by ref, so the access tab works on the controller's field
            // itself rather than on a copy of the reference.
            _MyTabs[ConfigurationTab.Access] = new ActiveTrackBPAccessTab(deviceModel, this, ref _AppSettings);
            _MyTabs[ConfigurationTab.Transmission] = new ActiveTrackBPTransmissionTab();
            _MyTabs[ConfigurationTab.DeviceParameters] = new ActiveTrackBPDeviceParametersTab();
            _MyTabs[ConfigurationTab.Monitoring] = new ActiveTrackBPMonitoringTab();
            _MyTabs[ConfigurationTab.Restrictions] = new ActiveTrackBPRestrictionsTab();
            _MyTabs[ConfigurationTab.Notifications] = new ActiveTrackBPNotificationsTab();
            _MyTabs[ConfigurationTab.LinkControl] = new ActiveTrackBPLinkControlTab();

            // handle sms change after init
            this.HandleSmsChanged();           
               
            // All tab objects exist before the SMS state is synced and before base.InitTabs runs,
            // so HandleSmsChanged finds both tabs it needs.
            base.InitTabs(deviceModel, installerMode);
        }

        /// <summary>
        /// Delegates to the access tab and relies on InitTabs having stored an
        /// ActiveTrackBPAccessTab under ConfigurationTab.Access.
        /// </summary>
        public override void SaveHistory(ref TabAccessSettingsHistory history)
        {
            (_MyTabs[ConfigurationTab.Access] as ActiveTrackBPAccessTab).SaveHistory(ref history);
        }

        public override void SaveData(Device device)
        {
            // Device type and zeroed global options are set first, then base.SaveData writes the
            // remaining parameters.
            device.SetParam(new DEVICE_TYPE(_DeviceModel.DeviceType));
            device.SetParam(new AG_GLOBAL_OPTIONS(0));
            base.SaveData(device);
        }

        /// <summary>
        /// Copies the access tab's SMS handling flag into the device parameters tab. It does
        /// nothing when either tab is missing or of another type, such as before InitTabs has
        /// filled _MyTabs.
        /// </summary>
        public void HandleSmsChanged()
        {
            ActiveTrackBPAccessTab access = _MyTabs.ContainsKey(ConfigurationTab.Access) ? _MyTabs[ConfigurationTab.Access] as ActiveTrackBPAccessTab : null;
            ActiveTrackBPDeviceParametersTab devparams = _MyTabs.ContainsKey(ConfigurationTab.DeviceParameters) ? _MyTabs[ConfigurationTab.DeviceParameters] as ActiveTrackBPDeviceParametersTab : null;

            if (access != null && devparams != null)
            {
                bool enableSms = access.GetHandleSms;
                devparams.HandleSmsChanged( enableSms );
            }
        }
    }
}
