/*
 * Handles the phone-list buttons, the creation of a new configuration for a chosen device type,
 * the opening of a configuration file, and a check of EPX output assignments before saving. Phone
 * removal takes the selected grid rows, removes the matching entries from the backing list, then
 * redraws the grid and its buttons from that list. Every "new device" menu handler goes through
 * ActionNewTemplate. It first builds the form from the embedded template and then tries a blank
 * file, rebuilding from the embedded template again if that fails. The handlers share
 * _lxConfiguration, _appSettings and the form's current device, firmware and hardware fields.
 */
using LXEventType = Configurator.Devices.Events.LXEventType;
using Functions = Configurator.Functions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Memory;
using ProgramatorLX.Common;
using ProgramatorLX.Konfiguracja;
using ProgramatorLX.Localization;
using ProgramatorLX.Model;
using ProgramatorLX.Model.EPX;
using ProgramatorLX.Settings;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /**
         * <summary>
         * remove phones from form
         * </summary>
         */
        int RemoveSelectedPhones(int maxItems, List<PhoneNumberNamePair> ary,
            DataGridViewTextBoxColumn colPhone, DataGridViewTextBoxColumn colName,
            Button btnAdd, Button btnRemove, Button btnRemoveAll, DataGridView dataGridView)
        {
            // Does nothing when no row is selected; the list and grid stay as they are.
            if (dataGridView.SelectedRows.Count > 0)
            {
                // Only the backing list changes inside the loop, so SelectedRows stays valid while
                // it is walked; the grid is rebuilt once, after the loop.
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    DataGridViewRow row = dataGridView.SelectedRows[i];
                    // Builds a new pair from the cell text and removes the first list entry that
                    // Equals reports equal to it. With no name column the name is "", so the list
                    // must hold number-only pairs for a match. A null cell value throws here.
                    ary.Remove(new PhoneNumberNamePair(row.Cells[colPhone.Index].Value.ToString(), colName == null ? "" : row.Cells[colName.Index].Value.ToString()));
                }
                // Redraws the grid and button states from the shortened list, which also drops the
                // old selection.
                RefreshPhoneTable(maxItems, ary, colPhone, colName,
                    btnAdd, btnRemove, btnRemoveAll, dataGridView);
            }
            // The result is always -1, whatever was removed.
            return -1;
        }

        /// <summary>
        /// Each list item is a string[] of {source number, destination number}, matched against
        /// grid columns 0 and 1.
        /// </summary>
        int RemoveSelectedPhonesSMSForward(ArrayList ary,
            ref DataGridViewTextBoxColumn colPhoneSrc, ref DataGridViewTextBoxColumn colPhoneDst,
            ref Button btnAdd, ref Button btnRemove, ref Button btnRemoveAll, ref DataGridView dataGridView)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    DataGridViewRow row = dataGridView.SelectedRows[i];

                    // The cells are read by position 0 and 1, not through the
                    // colPhoneSrc/colPhoneDst indices, so the grid column order must match the
                    // array order.
                    string[] _c = new string[] { row.Cells[0].Value.ToString(), row.Cells[1].Value.ToString() };

                    bool recheck = false;
                    // An ArrayList cannot be changed while foreach enumerates it, so each match is
                    // removed, the loop breaks, and the scan restarts. This removes every copy of
                    // the pair, not only the first. Example: if ary holds {"1","2"} twice, pass
                    // one removes a copy, pass two removes the other, and pass three finds none
                    // and exits.
                    do
                    {
                        recheck = false;
                        foreach (string[] _ in ary)
                            if (_[0] == _c[0] && _[1] == _c[1])
                            {
                                recheck = true;
                                ary.Remove(_);
                                break;
                            }
                    } while (recheck);
                }
                // Rebuilds the forwarding grid once all selected pairs are gone.
                RefreshPhoneTableSMSForward(ary, ref colPhoneSrc, ref colPhoneDst,
                    ref btnAdd, ref btnRemove, ref btnRemoveAll, ref dataGridView);
            }
            return -1;
        }

        /**
         * Remove All phones in list
         * @return true - if remove, false - if not remove
         */
        bool RemoveAllPhones(List<PhoneNumberNamePair> ary,
            DataGridViewTextBoxColumn colPhone, DataGridViewTextBoxColumn colName,
            Button btnAdd, Button btnRemove, Button btnRemoveAll, DataGridView dataGridView)
        {
            // The list is cleared only when the user answers Yes.
            if (MessageBox.Show(ResourceConstans.ARRAY_REMOVE_ALL_PHONES,
            ResourceConstans.ARRAY_REMOVE_ALL_PHONES_TITLE, MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ary.Clear();
                // The refresh always passes 5 as the item limit, whatever limit the caller used
                // when adding.
                RefreshPhoneTable(5, ary, colPhone, colName,
                    btnAdd, btnRemove, btnRemoveAll, dataGridView);
                // Callers use true to clear related state only after the user confirmed.
                return true;
            }
            return false;
        }

        bool RemoveAllPhonesSMSForward(ArrayList ary,
            ref DataGridViewTextBoxColumn colPhoneSrc, ref DataGridViewTextBoxColumn colPhoneDst,
            ref Button btnAdd, ref Button btnRemove, ref Button btnRemoveAll, ref DataGridView dataGridView)
        {
            // Same confirmation as the plain phone list; on No the forwarding list is left intact.
            if (MessageBox.Show(ResourceConstans.ARRAY_REMOVE_ALL_PHONES,
            ResourceConstans.ARRAY_REMOVE_ALL_PHONES_TITLE, MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ary.Clear();
                RefreshPhoneTableSMSForward(ary, ref colPhoneSrc, ref colPhoneDst,
                    ref btnAdd, ref btnRemove, ref btnRemoveAll, ref dataGridView);
                return true;
            }
            return false;
        }

        #region ======================== EVENTs ==========================

        private void btnRestRemoveAll_Click(object sender, EventArgs e)
        {
            // Passes no name column, so this list holds phone numbers only; the Boolean result is
            // not needed here.
            RemoveAllPhones(_lxConfiguration.PhoneNumberAllow, colPhoneAllow, null, btnRestPhoneAllowAdd, btnRestRemoveChoosen, btnRestRemoveAll,
                dgvPhoneAllow);
        }

        private void btnRestPhoneNotifyAdd_Click(object sender, EventArgs e)
        {
            // The number goes into PhoneNumberNotify and the grid only if smsNotifications
            // accepted it, which keeps the two collections in step.
            if (_lxConfiguration.smsNotifications.addPhone(txtRestPhoneNotifyNumberPhone.Text)) {

                this.AddNewPhoneToArray(txtRestPhoneNotifyNumberPhone.Text, "", _lxConfiguration.PhoneNumberNotify, colPhoneNotify, null, 5, btnRestPhoneNotifyAdd,
                    btnRestPhoneNotifyRemove, btnRestPhoneNotifyRemoveAll,
                    dgvPhoneNotify);
                // Redraws the SMS notification table after both collections have changed.
                this.RefreshSMSTableNew();
            }
        }

        private void btnRestPhoneNotifyRemove_Click(object sender, EventArgs e)
        {
            String data;
            // Reads the selected numbers before RemoveSelectedPhones rebuilds the grid and loses
            // the selection. FormattedValue is used here, while RemoveSelectedPhones reads Value.
            foreach (DataGridViewRow dgvr in dgvPhoneNotify.SelectedRows)
            {
                data = dgvr.Cells[colPhoneNotify.Index].FormattedValue.ToString();
                _lxConfiguration.smsNotifications.removePhone(data);
            }
            // Removes the same rows from PhoneNumberNotify with a limit of 5, matching the limit
            // used when adding.
            RemoveSelectedPhones(5, _lxConfiguration.PhoneNumberNotify, colPhoneNotify, null,
                this.btnRestPhoneNotifyAdd,
                this.btnRestPhoneNotifyRemove,
                this.btnRestPhoneNotifyRemoveAll,
                dgvPhoneNotify);
            this.RefreshSMSTableNew();
        }

        private void btnRestPhoneNotifyRemoveAll_Click(object sender, EventArgs e)
        {
            // smsNotifications is cleared only when the user confirmed clearing the grid list, so
            // both stay consistent.
            if (RemoveAllPhones(
                _lxConfiguration.PhoneNumberNotify,
                colPhoneNotify,
                null,
                btnRestPhoneNotifyAdd,
                btnRestPhoneNotifyRemove,
                btnRestPhoneNotifyRemoveAll,
                dgvPhoneNotify))
            {
                _lxConfiguration.smsNotifications.Clear();
                this.RefreshSMSTableNew();
            }
        }

        private void rdoMODEMAllowChoosen_CheckedChanged(object sender, EventArgs e)
        {
            // Rows are shown only in "allow chosen" mode; with no rows the loop is simply skipped.
            if (dgvPhoneMODEMAllow.Rows.Count > 0)
            {
                foreach (DataGridViewRow dgv in dgvPhoneMODEMAllow.Rows)
                {
                    dgv.Visible = rdoMODEMAllowChoosen.Checked;
                }
            }
            // The entry box, buttons, grid and label are usable only while the "allow chosen"
            // option is checked.
            txtRestMODEMPhoneAllow.Enabled = rdoMODEMAllowChoosen.Checked;
            btnRestMODEMPhoneAllowAdd.Enabled = rdoMODEMAllowChoosen.Checked;
            dgvPhoneMODEMAllow.Enabled = rdoMODEMAllowChoosen.Checked;
            btnRestMODEMRemoveChoosen.Enabled = rdoMODEMAllowChoosen.Checked;
            btnRestMODEMRemoveAll.Enabled = rdoMODEMAllowChoosen.Checked;
            lblRestMODEMPhone.Enabled = rdoMODEMAllowChoosen.Checked;
        }

        #endregion

        #region New Controller
        void ActionNew(object sender, EventArgs e)
        {
            // Uses the device type of the current configuration, so the generic New command
            // recreates the same type.
            ActionNewTemplate(sender, e, _lxConfiguration.DeviceType);
        }

        public void setDeviceType(ENDeviceType type, bool skipTabsInitialization)
        {
            // The type is stored in three places: the persisted last-used device, the
            // configuration, and the form's current-device field.
            _appSettings.LastUsedDevice = type;
            _lxConfiguration.DeviceType = type;
            this._currentDeviceType = type;
            tsDeviceType.Text = ResourceConstans.DeviceType + ": " + ENDeviceTypePrinter.ToString(type);
            // Redraws the version display from the current firmware/hardware fields for the new
            // type.
            this.setFirmwareAndHardwareVersion(_currentFirmware, _currentHardware, _currentHardwareName);
            // for proper selection of menu
            String typeStr = ENDeviceTypePrinter.ToString(type);
            ToolStripItemCollection col = tsbNew.DropDownItems;
            // Marks the matching item in both the toolbar New dropdown and the File > New menu so
            // the two menus agree.
            checkMenuItem(typeStr, col);
            col = mFileNew.DropDown.Items;
            checkMenuItem(typeStr, col);
            CultureInfo currentCulture = this.GetCultureInfo();
            // Re-labels the navigator buttons in the current culture; skipTabsInitialization is
            // passed through unchanged.
            this.RenameNavigatorButtons(currentCulture, skipTabsInitialization);
        }
        /// <summary>
        /// Check menu items.
        /// </summary>
        /// <param name="typeStr">Device type</param>
        /// <param name="col">Device type menu collection</param>
        private static void checkMenuItem(String typeStr, ToolStripItemCollection col)
        {
            // Works on two menu levels. A top item is checked when its text equals typeStr. If it
            // has a submenu, its state is then replaced by whether any child matched. Example: a
            // parent whose child reads "CPX220NWB" ends up checked when typeStr is "CPX220NWB".
            // Items that are not ToolStripMenuItem, such as separators, are skipped.
            foreach (ToolStripItem tsi in col)
            {
                ToolStripMenuItem tsmi = tsi as ToolStripMenuItem;
                if (tsmi != null)
                {
                    tsmi.Checked = tsmi.Text == typeStr;
                    if (tsmi.HasDropDownItems)
                    {
                        bool chk = false;
                        foreach (ToolStripItem sec in tsmi.DropDownItems)
                        {
                            if (sec is ToolStripMenuItem)
                            {
                                bool st = sec.Text == typeStr;
                                ((ToolStripMenuItem)sec).Checked = st;
                                chk |= st;
                            }
                        }
                        // Overrides the check set on the parent's own text, so a parent with
                        // children is checked only through a matching child.
                        tsmi.Checked = chk;
                    }
                }
            }
        }

        /// <summary>
        /// Get blank configuration from file
        /// </summary>
        /// <param name="deviceType">DeviceType</param>
        /// <returns>true if configuration has been read from file else; false and blank configuration for specified DeviceType will be read from device memory</returns>
        Boolean GetBlankTemplate(ENDeviceType deviceType)
        {
            // Stays false unless ReadBlankFile returns null. Only FileNotFoundException is caught
            // here; other exceptions reach the caller.
            Boolean readResult = false;
            try
            {
                String fileName = this.GetBlankFile(deviceType);
                //Read blank configuration from file
                String error = this.ReadBlankFile(fileName, deviceType);
                // A non-null error string from ReadBlankFile is not shown here; it only makes the
                // result false.
                if (error == null)
                {
                    readResult = true;
                }
            }
            catch (FileNotFoundException ex1)
            {
                // The "{0}" placeholder in the resource text is filled with a space and the
                // exception message.
                MessageBox.Show(ResourceConstans.ReadFromFileFailure.Replace("{0}", " " + ex1.Message), ResourceConstans.frmShowError, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            return readResult;
        }

        private void GetEmbeddedTemplate(ENDeviceType deviceType)
        {
            try
            {
                // Resets the version captions and empties the stored firmware/hardware before
                // setDeviceType, which redraws the version display from those fields.
                _bLoading = false;
                tsSoftwareVersion.Text = ResourceConstans.FirmwareVersion;
                tsHardwareVersion.Text = ResourceConstans.HardwareVersion;
                _currentFirmware = "";
                _currentHardware = "";
                tsDeviceSerial.Text = ResourceConstans.SN + ": ";
                // Passing false means the navigator tabs are set up again for the new type.
                this.setDeviceType(deviceType, false);
                _currentDeviceType = deviceType;

                //  hide the LXRelay for all devices that haven't it
                if (deviceType != ENDeviceType.LX1NB)
                {
                    // hide tabLxRelay
                    HideTabPage(tabControlIO, tabLXRelay);
                }

                /* Ustawienie domyslnego widoku w menu */
                this.SetMenuDefaultView();
                /* Świadome odznaczenie opcji instalatorskiej */
                this.desiredInstallerViewMode = false;

                /* Ustawienie parametrów interfejsu */
                this.mCustom.Enabled = !(deviceType == ENDeviceType.ActiveGuard || deviceType == ENDeviceType.ActiveTrack || deviceType == ENDeviceType.ActiveTrack2 || deviceType == ENDeviceType.FPX || deviceType == ENDeviceType.RPX || deviceType == ENDeviceType.GD30v2);
                // A new configuration always starts with RFID not disabled.
                _lxConfiguration.hasRFIDDisabled = false;

                // The click handler is called directly with null sender and args, so it must not
                // use them.
                btnChoose_Click(null, null);


                /*
                 * here is the difference between LX configuration (new) and Active Guard
                 */
                if (deviceType == ENDeviceType.FPX || deviceType == ENDeviceType.RPX)
                {
                    // FPX/RPX allow only the "chosen numbers" mode. The other choices and counters
                    // are hidden, AllowChosen is forced on, and the number box and label are
                    // enabled.
                    this.grpAGPhonesPhonesToReceivedAutCall.Text = this._ResourceManager.GetString("grpFPXPhonesPhonesToReceivedAutCall", GetCultureInfo());
                    this.lblAGPhonesPhonesToReceivedAutCall.Text = this._ResourceManager.GetString("lblFPXPhonesPhonesToReceivedAutCall", GetCultureInfo());
                    this.rdoAGPhonesPhonesToReceivedAutCall_DenyAll.Visible = false;
                    this.rdoAGPhonesPhonesToReceivedAutCall_AllowAll.Visible = false;
                    this.nudAGPhonesPhonesToReceivedAutCall_AllowAll.Visible = false;
                    this.rdoAGPhonesPhonesToReceivedAutCall_AllowChosen.Visible = false;
                    this.rdoAGPhonesPhonesToReceivedAutCall_AllowChosen.Checked = true;
                    this.nudAGPhonesPhonesToReceivedAutCall.Visible = false;
                    this.txtAGPhonesPhonesToReceivedAutCall.Enabled = true;
                    this.lblAGPhonesPhonesToReceivedAutCall.Enabled = true;
                }
                else if (deviceType == ENDeviceType.ActiveGuard || deviceType == ENDeviceType.ActiveTrack ||
                         deviceType == ENDeviceType.ActiveTrack2)
                {
                    // Restores the captions and makes the options visible again, undoing what an
                    // earlier FPX/RPX setup in the same session hid.
                    this.grpAGPhonesPhonesToReceivedAutCall.Text = this._ResourceManager.GetString("grpAGPhonesPhonesToReceivedAutCall", GetCultureInfo());
                    this.lblAGPhonesPhonesToReceivedAutCall.Text = this._ResourceManager.GetString("lblAGPhonesPhonesToReceivedAutCall", GetCultureInfo());
                    this.rdoAGPhonesPhonesToReceivedAutCall_DenyAll.Visible = true;
                    this.rdoAGPhonesPhonesToReceivedAutCall_AllowAll.Visible = true;
                    this.nudAGPhonesPhonesToReceivedAutCall_AllowAll.Visible = true;
                    this.rdoAGPhonesPhonesToReceivedAutCall_AllowChosen.Visible = true;
                    this.nudAGPhonesPhonesToReceivedAutCall.Visible = true;
                    // <--- it is the end of the difference
                }

                /* CPX has specific event input menu */
                if (deviceType == ENDeviceType.CPX220NWB || deviceType == ENDeviceType.CPX200NWB) {
                    // Refreshes the event tables first, then gives CPX220NWB the CPX200NWB
                    // event/connection table, so both types share one table.
                    this.RefreshEventTables();
                    LxDevice.setEvtConTableForDevice(ENDeviceType.CPX220NWB,
                        LxDevice.getEvtConTableForDevice(ENDeviceType.CPX200NWB, false));
                }

                // Runs last, so all controls reflect the device-specific state set above.
                SetAllControls();
            }
            catch (System.Exception ex)
            {
                // Any failure during setup is reported under the "New Configuration" title and
                // does not propagate.
                Functions.ShowError(ex, "New Configuration");
            }
        }


        /// <summary>
        /// NEW Template action
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ActionNewTemplate(object sender, EventArgs e, ENDeviceType deviceType)
        {
            // Builds the whole form for the device from the embedded template first, so device
            // type and UI are set before the blank file is read.
            GetEmbeddedTemplate(deviceType);

            if (!GetBlankTemplate(deviceType)) {
                // read blank configuration failed, read default configuration from controller instead
                GetEmbeddedTemplate(deviceType);
            }
        }

        

        /// <summary>
        /// Utworzenie domyslnej konfiguracji LX 10
        /// </summary>
        private void ActionNewLX10(object sender, EventArgs e)
        {
            // Each per-device handler below only fixes the device type and goes through
            // ActionNewTemplate.
            ActionNewTemplate(sender, e, ENDeviceType.LX10);
        }

        /// <summary>
        /// Utworzenie domyslnej konfiguracji LX 20
        /// </summary>
        private void ActionNewLX20(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.LX20);
        }

        /// <summary>
        /// Utworzenie domyslnej konfiguracji LX 20B
        /// </summary>
        private void ActionNewLX20B(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.LX20B);
        }

        /// <summary>
        /// Utworzenie domyslnej konfiguracji LX 20S
        /// </summary>
        private void lX20SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.LX20S);
        }


        /// <summary>
        /// Utworzenie domyslnej konfiguracji LX 20G
        /// </summary>
        private void ActionNewLX20G(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.LX20G);
        }

        private void ActionNewEPX400(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.EPX400);
        }

        private void ActionNewLX20GL(object sender, EventArgs e)
        {
        }

        private void ActionNewPX100N(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.PX100N);
        }

        private void ActionNewPX100D(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.PX100D);
        }

        private void ActionNewPX200N(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.PX200N);
        }

        private void ActionNewPX200NB(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.PX200NB);
        }

        private void ActionNewActiveGuard(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.ActiveGuard);
        }

        private void ActionNewActiveTrack(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.ActiveTrack);
        }

        private void ActionNewActiveTrack2(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.ActiveTrack2);
        }

        private void ActionNewFPX(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.FPX);
        }

        private void ActionNewRPX(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.RPX);
        }

        private void ActionNewEX20(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.EX20);
        }

        private void ActionNewEX10(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.EX10);
        }

        private void ActionNewGD30(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.GD30);
        }

        private void ActionNewLX2N(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.LX2N);
        }

        private void ActionNewLX2NB(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.LX2NB);
        }

        private void ActionNewLX1NB5L(object sender, EventArgs e)
        {
            // This menu entry maps to LX1NB, the only type for which the embedded setup keeps the
            // LX relay tab.
            ActionNewTemplate(sender, e, ENDeviceType.LX1NB);
        }

        private void ActionNewCPX200N(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.CPX200N);
        }
        private void ActionNewCPX200NB(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.CPX200NB);
        }
        private void ActionNewCPX200NW(object sender, EventArgs e)
        {
            ActionNewTemplate(sender, e, ENDeviceType.CPX200NW);
        }
        private void ActionNewCPX200NWB(object sender, EventArgs e) {
            ActionNewTemplate(sender, e, ENDeviceType.CPX200NWB);
        }
        private void ActionNewCPX220NWB(object sender, EventArgs e)
        {
            // The CPX220NWB path also gets the shared CPX200NWB event table set up in
            // GetEmbeddedTemplate.
            this.ActionNewTemplate(sender, e, ENDeviceType.CPX220NWB);
        }
        #endregion

        #region Open/Save Controller
        /// <summary>
        /// Otworz dany plik konfiguracji
        /// </summary>
        private void ActionOpen(object sender, EventArgs e)
        {
            try
            {
                // Falls back to the C: root when no last-used directory is stored or it is blank.
                openFile.InitialDirectory = _appSettings.LastUsedPath != null && _appSettings.LastUsedPath.Trim().Length > 0 ? _appSettings.LastUsedPath : "c:\\";
                openFile.DefaultExt = "cmi";
                // The first filter entry, shown by default, lists both .emi and .cmi files; the
                // other two narrow to one kind.
                openFile.Filter = @"Memory Image files (*.emi;*.cmi)|*.emi;*.cmi|Encrypted Memory Image (*.emi)|*.emi|Configuration Memory Image (*.cmi)|*.cmi";
                openFile.Title = LXResource.openfile_Title;

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    // Skips reading when the chosen path no longer exists.
                    if (openFile.FileName != null && File.Exists(openFile.FileName))
                    {
                        try
                        {
                            // The directory is remembered before reading, so it is kept even if
                            // the read fails.
                            _appSettings.LastUsedPath = Path.GetDirectoryName(openFile.FileName);
                            // ReadFromFile returns null on success; only then is the file recorded
                            // as last opened. Otherwise its text is shown as a warning.
                            string result = ReadFromFile(openFile.FileName);
                            if (result == null)
                            {
                                _appSettings.LastOpenedFile = openFile.FileName;
                                Functions.ShowInfoMessage(ResourceConstans.ActionOpenRead_SUCCESSFUL, ResourceConstans.Read);
                                
                            }
                            else
                            {
                                Functions.ShowWarningMessage(result, ResourceConstans.Read);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            Functions.ShowError(ex, "Action Open");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Functions.ShowError(ex, "Open Configuration");
            }
        }
        #endregion
   
        /// <summary>
        /// Returns false, and switches to the tab where the user can correct things, when the EPX
        /// controller rejects its config or the user declines a duplicate-output warning.
        /// </summary>
        private bool ValidateEpxDevice() {
            if (!this.epxController.ValidateConfig()) {
                this.tabControl.SelectedTab = this.tabEpxAccess;
                return false;
            }

            bool valid = true;

            // Validate duplicated event between server and GSM part
            // if the main event and Server event are allocated to the same output
            // then they will be disabled to allocate at the same time because EPZ treat the server as part of main device
            ArrayList evts = LxDevice.getEvtConTableForDevice(_lxConfiguration.DeviceType, false);
            // Looks up the BEARER_LOST events numbered 2 and 0 in the event table for the current
            // device type.
            int mainEventIdx = findEventIdWithTypeAndNo(evts, LXEventType.BEARER_LOST, 2);    // event for main (GSM) part
            int gsmEventIdx = findEventIdWithTypeAndNo(evts, LXEventType.BEARER_LOST, 0);
            int selectedIdxGsm = -1, selectedIdxServer = -1;
            // Column 4 holds the event id as a boxed int. If several rows carry the same event,
            // the last such row is used.
            foreach (System.Windows.Forms.DataGridViewRow dgvr in this.dgvOutputsControl.Rows) {
                int eventId = (int)dgvr.Cells[4].Value;
                if (eventId == mainEventIdx) {
                    selectedIdxGsm = dgvr.Index;
                }
                else if (eventId == gsmEventIdx) {
                    selectedIdxServer = dgvr.Index;
                }
            }
            // Since && binds tighter than ||, each "NoServ" box is paired with its own output
            // column: Sab with column 1, Aux1 with 2, Aux2 with 3. The warning shows when a
            // checked box's column differs from _bsOutputsControl[0].
            if (selectedIdxGsm >= 0 && 
                (   this.chkIOOutputSabNoServ.Checked && !this.dgvOutputsControl.Rows[selectedIdxGsm].Cells[1].Value.Equals(_bsOutputsControl[0]) ||
                    this.chkIOOutputAux1NoServ.Checked && !this.dgvOutputsControl.Rows[selectedIdxGsm].Cells[2].Value.Equals(_bsOutputsControl[0]) ||
                    this.chkIOOutputAux2NoServ.Checked && !this.dgvOutputsControl.Rows[selectedIdxGsm].Cells[3].Value.Equals(_bsOutputsControl[0]))) {
                // If the user chooses to go on, validation continues; otherwise the I/O tab is
                // shown and saving is stopped.
                if (!Functions.ShowWarningMessageWithQuestion(ResourceConstans.ValidateIOServerDuplicateControl, ResourceConstans.Save)) {
                    if (this.tabControl.SelectedTab != this.tabInputOutput) {
                        this.tabControl.SelectedTab = this.tabInputOutput;
                    }
                    return false;
                }
            }
            // The same check for the row of event number 0, using the "NoGSM" checkboxes against
            // columns 1 to 3.
            if (selectedIdxServer >= 0 &&
                (   this.chkIOOutputSabNoGSM.Checked && !this.dgvOutputsControl.Rows[selectedIdxServer].Cells[1].Value.Equals(_bsOutputsControl[0]) ||
                    this.chkIOOutputAux1NoGSM.Checked && !this.dgvOutputsControl.Rows[selectedIdxServer].Cells[2].Value.Equals(_bsOutputsControl[0]) ||
                    this.chkIOOutputAux2NoGSM.Checked && !this.dgvOutputsControl.Rows[selectedIdxServer].Cells[3].Value.Equals(_bsOutputsControl[0]))) {
                if (!Functions.ShowWarningMessageWithQuestion(ResourceConstans.ValidateIOServerDuplicateControl, ResourceConstans.Save)) {
                    if (this.tabControl.SelectedTab != this.tabInputOutput) {
                        this.tabControl.SelectedTab = this.tabInputOutput;
                    }
                    return false;
                }
            }
            // valid is never changed, so reaching here returns true.
            return valid;
        }
    }
}
