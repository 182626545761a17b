/*
 * Connects a set of configuration sections to the main form's tab pages and passes each
 * configuration step on to every section: init, locale, load, save, the Grade 3 switch and
 * validation. ConfigureTabs must run first. It registers each tab page with a null section, and
 * only keys whose section is non-null take part in any later call. Virtual members let a derived
 * controller change these steps; SaveHistory and SetGlobalOptions do nothing here.
 */
using frmProgLX = ProgramatorLX.frmProgLX;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Configurator.Forms;
using Configurator.Logic.Device;
using Memory;
using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Settings;
using Configurator.Tabs;

namespace Configurator.Model
{
    public class DeviceController
    {
        /// <summary>
        /// After ConfigureTabs both dictionaries share the same keys. _MyTabs holds null for a tab
        /// until a section is assigned to it.
        /// </summary>
        protected Dictionary<ConfigurationTab, TabPage> _MainTabs;
        protected Dictionary<ConfigurationTab, ConfigurationSection> _MyTabs;

        protected IDeviceModel _DeviceModel;
        protected AppSettings _AppSettings;

        protected frmProgLX _Main;

        protected Device _DefaultDevice;

        public DeviceController(frmProgLX main)
        {
            _Main = main;
            _AppSettings = main._appSettings;
            _MainTabs = new Dictionary<ConfigurationTab, TabPage>();
            _MyTabs = new Dictionary<ConfigurationTab, ConfigurationSection>();
            _DefaultDevice = null;
        }

        public void ConfigureTabs(Dictionary<ConfigurationTab, TabPage> tabs)
        {
            foreach (var tab in tabs)
            {
                // Dictionary.Add throws ArgumentException on a key that is already present, so a
                // second call with the same tab keys fails.
                _MainTabs.Add(tab.Key, tab.Value);
                _MyTabs.Add(tab.Key, null);
            }
        }

        private void DoActionforEachOfMyTabs(Action<TabPage, ConfigurationSection> action)
        {
            foreach (var tab in _MyTabs)
            {
                if (_MyTabs[tab.Key] == null)
                    continue;

                // Runs the action only when the section exists and a page is registered under the
                // same key.
                var mainTab = _MainTabs.ContainsKey(tab.Key) ? _MainTabs[tab.Key] : null;
                if (mainTab != null)
                    action(mainTab, tab.Value);
            }
        }

        private void DoActionforEachOfMyTabs(Action<ConfigurationSection> action)
        {
            foreach (var tab in _MyTabs)
            {
                if (_MyTabs[tab.Key] == null)
                    continue;

                action(tab.Value);
            }
        }

        public virtual void InitTabs(IDeviceModel deviceModel, Boolean installerMode)
        {
            _DeviceModel = deviceModel;
            // A blank device for the model's type becomes the default that is passed to every
            // section's Init.
            _DefaultDevice = Functions.GetBlankDevice(deviceModel.DeviceType, _AppSettings);

            DoActionforEachOfMyTabs((mainTab, myTab) =>
            {
                // The page's current controls are removed first, so a repeated init leaves only
                // the section on the page.
                mainTab.Controls.Clear();
                mainTab.Controls.Add(myTab);
                myTab.Init(installerMode, _DefaultDevice);
            });
        }

        public virtual void SaveHistory(ref TabAccessSettingsHistory history)
        {
        }

        /// <summary>
        /// The culture argument is not passed on, because each section's SetLocale takes no
        /// parameter.
        /// </summary>
        public virtual void SetLocale(CultureInfo cu)
        {
            DoActionforEachOfMyTabs((myTab) =>
            {
                myTab.SetLocale();
            });
        }
        public virtual void LoadData(Device device)
        {
            DoActionforEachOfMyTabs((myTab) =>
            {
                myTab.LoadData(device);
            });
        }
        public virtual void SaveData(Device device)
        {
            DoActionforEachOfMyTabs((myTab) =>
            {
                myTab.SaveData(device);
            });
        }

        public void SetGrade3(bool grade3On, bool reset)
        {
            DoActionforEachOfMyTabs((myTab) =>
            {
                myTab.SetGrade3(grade3On, reset);
            });
        }

        /// <summary>
        /// Returns the options unchanged; a derived controller can override this to alter the bits.
        /// </summary>
        public virtual UInt32 SetGlobalOptions(UInt32 globalOptions)
        {
            return globalOptions;
        }

        /// <summary>
        /// Walks the sections in dictionary order and stops at the first one whose ValidateConfig
        /// returns a control. It then switches the tab control to that section's page and focuses
        /// the control. It returns true only when no section reported a control.
        /// </summary>
        public virtual Boolean ValidateConfig(TabControl tabControl)
        {
            Control control = null;
            foreach (var tab in _MyTabs)
            {
                if (tab.Value != null)
                {
                    control = tab.Value.ValidateConfig();
                    if (control != null)
                    {
                        tabControl.SelectedTab = _MainTabs[tab.Key];
                        control.Focus();
                        break;
                    }
                }
            }
            return (control == null);
        }
    }
}
