/*
 * Hosts a Users tab and a Categories tab and forwards localisation, memory creation and GUI
 * population to UsersControl and CategoriesControl. It passes CategoriesControl.GetCatrgories as a
 * delegate, so UsersControl reads the current category names instead of a copy. The names are
 * re-read after a language change and on every tab switch.
 */
using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Resources;
using Memory;
using System;
using System.Windows.Forms;
using Device = Memory.Device;

namespace Configurator.Forms.Controls.Users
{
    public partial class UsersTabControl : UserControl, ILocalizableControl
    {
        public UsersControl UsersControl { get { return usersControl1;} }
        
        public UsersTabControl()
        {
            this.InitializeComponent();
        }

        #region ILocalizableControl Members

        /// <summary>
        /// Write controls caption using currently choosen language.
        /// </summary>
        public void SetLocale()
        {
            this.tabCategories.Text = LocalResource.Categories;
            this.tabUsers.Text = LocalResource.tabUsers;
            this.usersControl1.SetLocale();
            this.categoriesControl1.SetLocale();
            // Runs after categoriesControl1.SetLocale so any untouched category names are already
            // translated when UsersControl reads them.
            this.usersControl1.RefreshCategoriesNames( categoriesControl1.GetCatrgories);
        }

        #endregion

        /// <summary>
        /// Init tab in verion device
        /// </summary>
        public void InitTab()
        {
            // Clearing and re-adding the tabs means the Categories tab shows only when the active
            // device type supports user categories, even on repeated calls.
            this.tabControlMain.Controls.Clear();
            this.tabControlMain.Controls.Add(this.tabUsers);
            if (DeviceHas.UserCategories(Device.ActiveInstance.getDeviceType()))
            {
                this.tabControlMain.Controls.Add(this.tabCategories);
            }
            this.usersControl1.InitTab();
        }

        public void CreateMemory(Device deviceRet)
        {
            this.usersControl1.CreateMemory(deviceRet);
            this.categoriesControl1.CreateMemory(deviceRet);
        }

        public void PopulateGUI(Device device)
        {
            this.usersControl1.PopulateGUI(device, categoriesControl1.GetCatrgories);
            this.categoriesControl1.PopulateGUI(device);
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-reading on every tab switch carries names edited on the Categories tab over to
            // UsersControl.
            this.usersControl1.RefreshCategoriesNames(categoriesControl1.GetCatrgories);
        }
    }
}
