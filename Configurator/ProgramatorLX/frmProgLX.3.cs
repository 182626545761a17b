/*
 * Resets the configuration tabs of frmProgLX to their defaults for each supported device model,
 * keeps the access-point and typed-value history lists, and enables or disables access-tab
 * controls by working mode. Each PrepareTabs_ method fetches the event conversion table for its
 * device type from Memory.LxDevice (the ActiveGuard family uses Memory.AGDevice event options
 * instead) and passes it, with per-model flags, to shared PrepareTab helpers in a fixed order. The
 * access-point history is an array in _appSettings.TabAccess kept newest-first: adding shifts
 * entries down, removing shifts them up, and both rebuild the combo box from the non-empty names.
 * cboAccDeviceWorkingMode_SelectedIndexChanged drives PrepareControlsGPRS and PrepareControlsSMS.
 * Those two helpers change field values only while _bLoading is false.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX
{
	public partial class frmProgLX : System.Windows.Forms.Form
	{
		#region Prepare tabs

		/// <summary>
		/// The EPX400 table is handed to epxController before its InitTabs call, and the same table
		/// is then passed to every table-driven helper below, so all tabs share one event list.
		/// </summary>
		private void PrepareTabs_Epx400()
		{
			ArrayList convTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.EPX400, true);
			epxController.SetEvtConvTable(convTable);
			epxController.InitTabs();

			PrepareTabInputOutputEPX400(convTable, true, true, true, 9, 3);
			
			PrepareTabSMSLX20(convTable);
			
			PrepareTabMonitoring(convTable, true, true, false);
			
			PrepareTabAdvanced(true, true, true);

			PrepareTabRS232PX200NB();
			
			PrepareTabPhoneLine(true, false, false, true, true, true, false, false);
		
			PrepareTabDialer(convTable);
			
			PrepareTabFirmware();
			
			PrepareTabRestriction(false, false);
			// These run after PrepareTabRestriction, so both GSM "deny all" radio buttons are what
			// the restriction tab is left showing for this model.
			rbtOutGSMDenyAll.Checked = rbtInGSMDenyAll.Checked = true;

			PrepareTabCustom();
		}

        /// <summary>
        /// PrepareTabAccess gets serverLessModeOnly = true here, so the working-mode combo is set
        /// to index 3 (local mode) and disabled, which also disables the security tab and locks the
        /// monitoring columns through the working-mode handler.
        /// </summary>
        private void PrepareTabs_Lx20GL()
        {
			PrepareTabAccess(true, false);

            ArrayList convTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX20GL, true);

            PrepareTabInputOutputLX20(convTable, true, true, 2, false);

			PrepareTabSMSLX20(convTable);
			
			PrepareTabMonitoring(convTable, true, true, false);
			
			PrepareTabAdvanced(true, true, true);

            PrepareTabRS232();
            
			PrepareTabPhoneLine(true, false, true, false, false, true);
		
			PrepareTabFirmware();
			
			PrepareTabRestriction(true, false);
			
			PrepareTabSecurity(true, true, true);

			PrepareTabCustom();
        }

        /// <summary>
        /// Serves both variants: isPx200NB picks the device type for the conversion table, the
        /// security flags, the input/output layout, the RS232 setup and which PrepareTabPhoneLine
        /// overload runs.
        /// </summary>
        private void PrepareTabs_Px200N(bool isPx200NB)
        {
			PrepareTabAccess(false, false);
            ArrayList convTable = Memory.LxDevice.getEvtConTableForDevice(isPx200NB 
                ? ENDeviceType.PX200NB : ENDeviceType.PX200N, true);

			if (isPx200NB)
				PrepareTabSecurity(false, false, true);
			else
				PrepareTabSecurity(true, true, true);

            // The NB variant uses the L2N input group with its table control; the other variant
            // uses the classic LX10 group with per-input defaults.
            if (isPx200NB) PrepareTabInputOutputPX200NB(convTable, false);
            else PrepareTabInputOutputLX10(convTable, false);

			PrepareTabMonitoring(convTable, false, true, true);
			
			PrepareTabRestriction(false, false);
			
			PrepareTabSMSLX20(convTable);
			
			PrepareTabAdvanced(false, true, true);

            if (isPx200NB) PrepareTabRS232PX200NB();
            else PrepareTabRS232();
            
			// The NB variant calls the eight-argument overload with two extra false flags; the
			// plain variant uses the six-argument form with the same first six values.
			if (isPx200NB)
				PrepareTabPhoneLine(true, false, false, true, true, true, false, false);
			else
				PrepareTabPhoneLine(true, false, false, true, true, true);
		
			PrepareTabFirmware();

			PrepareTabCustom();
        }

        /// <summary>
        /// Fixed RS232 argument set shared by PX200NB and EPX400, so changing it affects both
        /// models.
        /// </summary>
        private void PrepareTabRS232PX200NB()
        {
            PrepareTabRS232(true, 1200, true, true);
        }

		/// <summary>
		/// Turns all seven ActiveGuard tab pages on or off together.
		/// </summary>
		private void EnableTabNavigatorForActiveGuard(bool isEnabled)
		{
			tabAGAccess.Enabled = isEnabled;
			tabAGTransmision.Enabled = isEnabled;
			tabAGDeviceParams.Enabled = isEnabled;
			tabAGMonitoring.Enabled = isEnabled;
			tabAGRestrictions.Enabled = isEnabled;
			tabAGSMSNotification.Enabled = isEnabled;
			tabAGLineControl.Enabled = isEnabled;
		}

        /// <summary>
        /// Uses the LX10 input/output layout with showAux2 = true and the LX10 SMS tab, and also
        /// adds the dialer tab.
        /// </summary>
        private void PrepareTabs_Px100D()
        {
			PrepareTabAccess(false, false);
			ArrayList convTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.PX100D, true);
            PrepareTabInputOutputLX10(convTable, true);
			PrepareTabSMSLX10(convTable, true);
			PrepareTabMonitoring(convTable, true, true, true);
			PrepareTabAdvanced(true, true, true);
			PrepareTabRS232();
			PrepareTabPhoneLine(true, false, false, true, false, true);
			PrepareTabDialer(convTable);
			PrepareTabFirmware();
			PrepareTabRestriction(false, false);
			PrepareTabSecurity(true, true, true);
			PrepareTabCustom();
        }
        
        /// <summary>
        /// The ActiveGuard family builds its tabs from the AG helpers, with no LX conversion table:
        /// monitoring events come from Memory.AGDevice.getEventOptions, filtered by
        /// _appSettings._AGAllEvents and the device type, and the PrepareAGTabDeviceParameter flags
        /// differ per branch.
        /// </summary>
        private void PrepareTabs_ActiveGuard(ENDeviceType deviceType)
        {
			PrepareTabAccess(false, false);
			PrepareAGTabAccess();
			PrepareAGTabTransmision();
			if (deviceType == ENDeviceType.ActiveTrack || deviceType == ENDeviceType.ActiveTrack2)
			{
				// The second flag is the negation of hasRFIDDisabled, while getEventOptions below
				// receives hasRFIDDisabled itself, so both tabs follow the same RFID setting.
				PrepareAGTabDeviceParameter(true, !_lxConfiguration.hasRFIDDisabled, false, true);
				PrepareAGTabMonitoring(Memory.AGDevice.getEventOptions(_appSettings._AGAllEvents, ENDeviceType.ActiveTrack, _lxConfiguration.hasRFIDDisabled), true);
				// The GPS parameter tab is initialised only in the ActiveTrack and ActiveTrack2
				// branch.
				atGPSParams.InitTab();
			}
			else if (deviceType == ENDeviceType.FPX)
			{
				PrepareAGTabDeviceParameter(true, true, true, false);
				PrepareAGTabMonitoring(Memory.AGDevice.getEventOptions(_appSettings._AGAllEvents, ENDeviceType.FPX, false), false);
			}
			else if (deviceType == ENDeviceType.RPX)
			{
				PrepareAGTabDeviceParameter(true, true, true, false);
				PrepareAGTabMonitoring(Memory.AGDevice.getEventOptions(_appSettings._AGAllEvents, ENDeviceType.RPX, false), false);
			}
			else if (deviceType == ENDeviceType.ActiveGuard)
			{
				PrepareAGTabDeviceParameter(false, true, false, true);
				PrepareAGTabMonitoring(Memory.AGDevice.getEventOptions(_appSettings._AGAllEvents, ENDeviceType.ActiveGuard, false), false);
			}
			else
			{
				// Any type not matched above gets ActiveGuard's event list, but with false as the
				// fourth device-parameter flag, unlike the ActiveGuard branch.
				PrepareAGTabDeviceParameter(false, true, false, false);
				PrepareAGTabMonitoring(Memory.AGDevice.getEventOptions(_appSettings._AGAllEvents, ENDeviceType.ActiveGuard, false), false);
			}
			PrepareAGTabRestrictions();
			PrepareAGNotifications(deviceType);
			PrepareAGTabLineControl(true);
        }
        
        /// <summary>
        /// The general access tab is reset first and then the EX20-specific one, which shares the
        /// same history lists. This model gets no SMS, restriction or dialer tab.
        /// </summary>
        private void PrepareTabs_EX20()
        {
			PrepareTabAccess(false, false);
			PrepareTabAccessEX20();
			ArrayList convTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.EX20, true);
            PrepareTabInputOutputLX20(convTable, false, false, 4, false);
			PrepareTabMonitoring(convTable, false, false, false);
			PrepareTabAdvanced(false, false, true);
            PrepareTabRS232();
			PrepareTabPhoneLine(false, false, false, true, false, true);
			PrepareTabFirmware();
			PrepareTabSecurity(false, false, false);
			PrepareTabCustom();
        }

        /// <summary>
        /// Same sequence as EX20 except for the LX10 input/output layout and no phone-line tab.
        /// </summary>
        private void PrepareTabs_EX10()
        {
			PrepareTabAccess(false, false);
			PrepareTabAccessEX20();
			ArrayList convTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.EX10, true);
			PrepareTabInputOutputLX10(convTable, false);
			PrepareTabMonitoring(convTable, false, false, false);
			PrepareTabAdvanced(false, false, true);
            PrepareTabRS232();
			PrepareTabFirmware();
			PrepareTabSecurity(false, false, false);
			PrepareTabCustom();
        }

		#endregion

		#region Access point

		#region Access point Tools

		/// <summary>
		/// Lists non-empty ItemName values in array order, reading at most CONST_MAX_HISTORY
		/// entries. Blank names are skipped, so a combo index equals an array index only while the
		/// named entries sit contiguously from slot 0. The remove handler relies on that match.
		/// </summary>
		public void AddHistoryAPNList(ref ComboBox cbo, ref Settings.SAccessPoint[] accessPointList)
		{
			cbo.Items.Clear();
			for (int i = 0; (i < accessPointList.Length) && (i < AppSettings.CONST_MAX_HISTORY); i++)
			{
				if (Functions.TextIsNotNull(accessPointList[i].ItemName))
				{
					cbo.Items.Add(accessPointList[i].ItemName);
				}
			}
		}

        /// <summary>
        /// The TextBox Tag holds a '|'-terminated history, newest first. Example: Tag "a|b|" and
        /// new text "c": Split gives ["a","b",""], num is 3, the loop copies "a" and "b", the Tag
        /// becomes "c|a|b|", and the autocomplete list ends up b, a, c. The trailing empty part is
        /// why the loop stops at num - 1. A full history drops its oldest entry. Text already in
        /// the list leaves everything unchanged.
        /// </summary>
        private void UpdateAutoCompleteSourceSource(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (txt.Text.Trim().Length > 0 && !txt.AutoCompleteCustomSource.Contains(txt.Text))
            {
                txt.AutoCompleteCustomSource.Clear();
                txt.AutoCompleteCustomSource.Insert(0, txt.Text);
                if (txt.Tag != null)
                {
                    string[] ips = txt.Tag.ToString().Split('|');
                    txt.Tag = txt.Text + "|";
                    int num = Math.Min(ips.Length, AppSettings.CONST_MAX_HISTORY);
                    for (int i = 0; i < num - 1; i++)
                    {
                        txt.AutoCompleteCustomSource.Insert(0, ips[i]);
                        txt.Tag += ips[i] + "|";
                    }
                }
                else txt.Tag = txt.Text + "|";
            }
        }

        /// <summary>
        /// Same history scheme as the text-box handler, but applied to the combo's Items and capped
        /// by CONST_MAX_HISTORY_SMSPHONE.
        /// </summary>
        private void UpdateComboBoxSMSPhone_Leave(object sender, EventArgs e)
        {
            ComboBox cboSMS = (ComboBox)sender;
            if (cboSMS.Text.Trim().Length > 0 && !cboSMS.Items.Contains(cboSMS.Text))
            {
                cboSMS.Items.Clear();
                cboSMS.Items.Insert(0, cboSMS.Text);
                if (cboSMS.Tag != null)
                {
                    string[] nums = cboSMS.Tag.ToString().Split('|');
                    cboSMS.Tag = cboSMS.Text + "|";
                    int num = Math.Min(nums.Length, AppSettings.CONST_MAX_HISTORY_SMSPHONE);
                    for (int i = 0; i < num - 1; i++)
                    {
                        cboSMS.Items.Insert(0, nums[i]);
                        cboSMS.Tag += nums[i] + "|";
                    }
                }
                else cboSMS.Tag = cboSMS.Text + "|";
            }
        }
        #endregion

        #region Server access
        /// <summary>
        /// Przygotowuje konta s³u¿b na zak³adce dostêpu.
        /// </summary>
        private void PrepareTabAccess(bool serverLessModeOnly, bool encryptedOnly)
        {
			// Resets colours, loads the per-field history lists, blanks every field, then forces
			// the working mode so the dependent controls are re-evaluated before the numeric
			// defaults are written.
			this.txtAccIP.ForeColor = this.txtAccServerPort.ForeColor
                = this.txtAccServerPhoneNumber.ForeColor = SystemColors.WindowText;
			this.txtAccServerPortSec.ForeColor = SystemColors.WindowText;
            this.lblAccAPN.ForeColor = SystemColors.WindowText;
            //Adresy historyczne
            Functions.AddHistory(ref this.txtAccIP, _appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref this.txtAccServerPort, _appSettings.TabAccess.AccServerPortHistory);
            Functions.AddHistory(ref this.txtAccServerPhoneNumber, _appSettings.TabAccess.AccServerPhoneNumberHistory);
            Functions.AddHistory(ref this.txtAccAPN, _appSettings.TabAccess.AccAPNHistory);
            Functions.AddHistory(ref this.txtAccUserID, _appSettings.TabAccess.AccUserIDHistory);
            Functions.AddHistory(ref this.txtAccUserPassword, _appSettings.TabAccess.AccUserPassHistory);
            Functions.AddHistory(ref this.txtAccDNS1, _appSettings.TabAccess.AccDNS1History);
            Functions.AddHistory(ref this.txtAccDNS2, _appSettings.TabAccess.AccDNS2History);
            Functions.AddHistory(ref this.txtAccServiceCode, _appSettings.TabAccess.AccServiceCodeHistory);
            Functions.AddHistory(ref this.txtAccServiceCodeInstaller, _appSettings.TabAccess.AccServiceCodeInstallerHistory);
            //Lista APN
			this.cboAccAccessPointParamsList.SelectedIndex = -1;
            AddHistoryAPNList(ref this.cboAccAccessPointParamsList, ref _appSettings.TabAccess.AccAccessPointParamsListHistory);

            this.txtAccIP.Text = "";
            this.txtAccServerPort.Text = "";
            this.txtAccIPSec.Text = "";
            this.txtAccServerPortSec.Text = "";
            this.txtAccServerPhoneNumber.Text = "";
            this.txtAccServiceCode.Text = "";
            this.txtAccServiceCodeInstaller.Text = "";
            this.txtAccAPN.Text = "";
            this.txtAccUserID.Text = "";
            this.txtAccUserPassword.Text = "";
            this.txtAccDNS1.Text = "";
            this.txtAccDNS2.Text = "";
            this.txtAccPIN.Text = "";
            this.lblAccServerPhoneNumber.ForeColor = SystemColors.WindowText;
			
            // Index 3 is local mode and index 1 is GPRS with SMS (see the handler's cases).
            // Assigning an unchanged SelectedIndex raises no SelectedIndexChanged event, so the
            // handler is called directly in that case to make sure the dependent controls are
            // always refreshed.
            int i = serverLessModeOnly ? 3 : 1;
            if (this.cboAccDeviceWorkingMode.SelectedIndex != i)
                this.cboAccDeviceWorkingMode.SelectedIndex = i;
            else cboAccDeviceWorkingMode_SelectedIndexChanged(this.cboAccDeviceWorkingMode, null);
            this.cboAccDeviceWorkingMode.Enabled = !serverLessModeOnly;
			
            this.nudAccSMSTimeMode.Value = 70;
            this.nudAccSMSTimeModeSec.Value = 70;
            this.nudAccConnAtempts.Value = 3;
            this.nudAccConnAtemptsSec.Value = 3;
			// The minimum of 60 is set first, then the value 300, which lies inside it.
			this.nudDisconnectSecAfter.Minimum = 60;
			this.nudDisconnectSecAfter.Value = 300;
			this.chkDisconnectSecAfter.Checked = true;
			this.chkFastSMS.Checked = false;
        }

        /// <summary>
        /// Przygotowuje konta s³u¿b na zak³adce dostêpu EX-20.
        /// </summary>
        private void PrepareTabAccessEX20()
        {
			// Shares the IP, port and service-code history lists with the general access tab, so
			// entries typed on either tab appear on both.
			this.txtAccIPEX20.ForeColor = this.txtAccServerPortEX20.ForeColor = SystemColors.WindowText;
			this.txtAccServerPortSecEX20.ForeColor =  SystemColors.WindowText;
            //Adresy historyczne
            Functions.AddHistory(ref this.txtAccIPEX20, _appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref this.txtAccServerPortEX20, _appSettings.TabAccess.AccServerPortHistory);
            Functions.AddHistory(ref this.txtAccServiceCodeEX20, _appSettings.TabAccess.AccServiceCodeHistory);
            Functions.AddHistory(ref this.txtAccServiceCodeInstallerEX20, _appSettings.TabAccess.AccServiceCodeInstallerHistory);

            this.txtAccIPEX20.Text = "";
            this.txtAccServerPortEX20.Text = "";
            this.txtAccIPSecEX20.Text = "";
            this.txtAccServerPortSecEX20.Text = "";
            this.txtAccServiceCodeEX20.Text = "";
            this.txtAccServiceCodeInstallerEX20.Text = "";
            this.nudAccTimeModeEX20.Value = 70;
            this.nudAccTimeModeSecEX20.Value = 70;
            this.nudAccIPRepeatEX20.Value = 3;
            this.nudAccIPRepeatSecEX20.Value = 3;
			this.nudDisconnectSecAfterEX20.Minimum = 60;
			this.nudDisconnectSecAfterEX20.Value = 300;
			this.chkDisconnectSecAfterEX20.Checked = true;
            this.rbtAccDHCPEX20.Checked = true;
            this.txtAccGateEX20.Text = "0.0.0.0";
            this.txtAccAddressEX20.Text = "0.0.0.0";
            this.txtAccMaskEX20.Text = "255.255.255.0";
        }

        /// <summary>
        /// Dodatnie nowego miejsca dostepu do dedykowanej listy.
        /// </summary>
        private void btnAccAccessPointAdd_Click(object sender, EventArgs e)
        {
            // The dialog receives the history array by reference. Only the item name comes back
            // from it. The APN, user, password and DNS values are taken from the access tab's text
            // boxes.
            Configurator.forms.frmAccessPointHistoryAdd f = new Configurator.forms.frmAccessPointHistoryAdd();
            f.Init(this);
            f.SetMessage(ref _appSettings.TabAccess.AccAccessPointParamsListHistory);
            f.ShowDialog();
            // An empty name leaves the history and the combo untouched.
            if (f.AccessPointName.Length > 0)
            {
                //przesuniêcie 
                for (int i = AppSettings.CONST_MAX_HISTORY - 1; i > 0; i--)
                {
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].APN;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].UserID;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].UserPass;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].DNS1;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].DNS2;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = _appSettings.TabAccess.AccAccessPointParamsListHistory[i - 1].ItemName;
                }
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].APN = this.txtAccAPN.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserID = this.txtAccUserID.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserPass = this.txtAccUserPassword.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS1 = this.txtAccDNS1.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS2 = this.txtAccDNS2.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].ItemName = f.AccessPointName;

                // Rebuilds the combo from the shifted array, skipping slots with blank names.
                cboAccAccessPointParamsList.Items.Clear();
                for (int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName))
                    {
                        cboAccAccessPointParamsList.Items.Add(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
                    }
                }
            }
        }

        /// <summary>
        /// Wybór miejsca dostêpu z dedykowanej listy historii.
        /// </summary>
        private void cboAccAccessPointParamsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the entry whose ItemName equals the combo text. The first match wins, so
            // with duplicate names the newer (lower-index) entry fills the five fields.
            if (Functions.TextIsNotNull(cboAccAccessPointParamsList.Text))
            {
                for (int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName) &&
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName.Equals(cboAccAccessPointParamsList.Text))
                    {
                        txtAccAPN.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN;
                        txtAccUserID.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID;
                        txtAccUserPassword.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass;
                        txtAccDNS1.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1;
                        txtAccDNS2.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Usuniêcie elementu dedykowanej listy miejsc dostêpu.
        /// </summary>
        private void btnAccessAccessPointRemove_Click(object sender, EventArgs e)
        {
            // Shifts every entry after idx up one slot. Only the name of the last slot is then
            // nulled, which is enough to hide it from the list. Example with three slots A, B, C
            // and idx 0: after the loop the slots hold B, C, C, then i is 2, the last name is
            // cleared, and the combo shows B, C.
            int idx = cboAccAccessPointParamsList.SelectedIndex;
            if (idx > -1 && idx < AppSettings.CONST_MAX_HISTORY)
            {
                //przesuniêcie 
                int i = 0;
                for (; i < AppSettings.CONST_MAX_HISTORY - 1; i++)
                {
                    if (i >= idx)
                    {
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN =_appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].APN;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].UserID;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].UserPass;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].DNS1;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2 = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].DNS2;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = _appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].ItemName;
                    }
                }
                _appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = null;

                cboAccAccessPointParamsList.Items.Clear();
                for (i = 0; i < AppSettings.CONST_MAX_HISTORY; i++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName))
                    {
                        cboAccAccessPointParamsList.Items.Add(_appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
                    }
                }
            }
        }
        #endregion

        #region przygotowanie pól na zak³adce dostêpu do serwera
        #region Accecss zak³adka
        private void cboAccDeviceWorkingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bIsSecuritySpecial = false;
            // Each case calls the two helpers and then sets chkFastSMS and grpAdvWatchGPRS
            // explicitly. PrepareControlsGPRS also writes chkFastSMS.Enabled, so the explicit
            // lines after the calls decide the final state.
            switch (cboAccDeviceWorkingMode.SelectedIndex)
            {
                case 0://GPRS
                    PrepareControlsGPRS(true);
                    PrepareControlsSMS(false);
                    chkFastSMS.Enabled = false;
                    grpAdvWatchGPRS.Enabled = false;
                    tabSecurity.Enabled = true;
                    break;
                case 1://GPRS z SMS
                    PrepareControlsSMS(true);
                    PrepareControlsGPRS(true);
                    chkFastSMS.Enabled = true;
                    grpAdvWatchGPRS.Enabled = true;
                    tabSecurity.Enabled = true;
                    break;
                case 2://SMS
                    PrepareControlsSMS(true);
                    PrepareControlsGPRS(false);
                    chkFastSMS.Enabled = false;
                    grpAdvWatchGPRS.Enabled = true;
                    tabSecurity.Enabled = true;
                    break;
                case 3://Local mode
                    PrepareControlsGPRS(false);
                    PrepareControlsSMS(false);
					chkFastSMS.Enabled = false;
					grpAdvWatchGPRS.Enabled = false;
					bIsSecuritySpecial = true;
                    break;
            }
			// This overrides the tabSecurity assignments inside the cases: only local mode
			// disables it. For an index outside 0–3 (for example -1) no case runs, and the
			// security tab and monitoring controls stay enabled.
			tabSecurity.Enabled = !bIsSecuritySpecial;
			// In local mode the GPRS and SMS on/off monitoring columns become read-only and their
			// reverse and clear buttons are disabled. Every other mode restores them.
			colMonitoringGPRSOn.ReadOnly
				= colMonitoringGPRSOff.ReadOnly
				= colMonitoringSMSOn.ReadOnly
				= colMonitoringSMSOff.ReadOnly = bIsSecuritySpecial;
			btnMonitTCPUDPReverse.Enabled
				= btnMonitTCPUDPClear.Enabled
				= btnMonitSMSReverse.Enabled
				= btnMonitSMSClear.Enabled = !bIsSecuritySpecial;

            // Labels go back to black for every mode.
            this.lblAccIP.ForeColor = Color.Black;
            this.lblAccServerPortSec.ForeColor = this.lblAccServerPort.ForeColor = Color.Black;
            this.lblAccServerPhoneNumber.ForeColor = Color.Black;
        }

        /// <summary>
        /// Przygotowanie formatki do odpowiedniego rodzaju transmisji.
        /// </summary>
        private void PrepareControlsGPRS(bool bIsEnabled)
        {
            // Covers the server phone number, test SMS, SMS count and fast-SMS controls.
            // chkAccTestSMS.Checked follows bIsEnabled even while loading. The value resets below
            // are skipped while _bLoading is set, so values assigned during that phase are not
            // overwritten.
            this.lblAccServerPhoneNumber.Enabled = this.txtAccServerPhoneNumber.Enabled = bIsEnabled;
            this.chkAccTestSMS.Checked = bIsEnabled;
            this.chkAccTestSMS.Enabled = bIsEnabled;
            this.lblAccSMSCountMode.Enabled = this.nudAccSMSCountMode.Enabled = bIsEnabled;
            this.nudAccTestSMS.Enabled = bIsEnabled;
            this.chkFastSMS.Enabled = bIsEnabled;
            if (!this._bLoading)
            {
                if (!bIsEnabled)
                {
                    this.txtAccServerPhoneNumber.Text = "";
                    this.nudAccSMSCountMode.Value = 0;
                    this.nudAccTestSMS.Value = 0;
                }
                else
                {
                    this.nudAccTestSMS.Value = 10.0m;
                }
            }
        }

        /// <summary>
        /// Przygotowanie formatki do odpowiedniego rodzaju transmisji.
        /// </summary>
        private void PrepareControlsSMS(bool bIsEnabled)
        {
            // Secondary-server controls depend on txtAccIPSec holding non-blank text at the moment
            // of this call. Entering a secondary IP afterwards does not enable them until this
            // helper runs again.
            bool bIsSecondSubscribe = this.txtAccIPSec.Text.Trim().Length > 0;
            this.lblAccIPSec.Enabled = this.lblAccIP.Enabled = this.txtAccIPSec.Enabled = this.txtAccIP.Enabled = bIsEnabled;
            this.lblAccServerPort.Enabled = this.txtAccServerPort.Enabled = bIsEnabled;
            this.cboAccAccessPointParamsList.Enabled = this.btnAccAccessPointAdd.Enabled
                = this.btnAccessAccessPointRemove.Enabled = bIsEnabled;
            this.lblAccAPN.Enabled = this.txtAccAPN.Enabled = bIsEnabled;
            this.lblAccUserID.Enabled = this.txtAccUserID.Enabled = bIsEnabled;
            this.lblAccUserPassword.Enabled = this.txtAccUserPassword.Enabled = bIsEnabled;
            this.lblAccDNS1.Enabled = this.txtAccDNS1.Enabled = bIsEnabled;
            this.lblAccDNS2.Enabled = this.txtAccDNS2.Enabled = bIsEnabled;
            this.lblAccTestGPRS.Enabled = this.nudAccTestGPRS.Enabled = this.lblAccTestGPRSUnit.Enabled = bIsEnabled;
            this.lblAccSMSTimeMode.Enabled = this.nudAccSMSTimeMode.Enabled = this.lblAccSMSTimeModeUnit.Enabled = bIsEnabled;
            // The SMS count control is also written by PrepareControlsGPRS, so the second helper
            // called by the working-mode handler decides its state. Tracing the value when not
            // loading: mode 0 ends at 0 (set by this helper), mode 1 ends at 1, and mode 2 goes to
            // 1 here and then back to 0 in PrepareControlsGPRS.
            this.lblAccSMSCountMode.Enabled = this.nudAccSMSCountMode.Enabled = bIsEnabled;
            this.nudAccConnAtempts.Enabled = bIsEnabled && bIsSecondSubscribe;
            this.chkAccTryFromFirstIP.Enabled = bIsEnabled && bIsSecondSubscribe;
            this.nudAccConnAtempts.Enabled = this.lblAccIPRepeat.Enabled = bIsEnabled && bIsSecondSubscribe;
            this.nudAccConnAtemptsSec.Enabled = this.lblAccIPRepeatSec.Enabled = bIsEnabled && bIsSecondSubscribe;
            this.lblAccServerPortSec.Enabled = this.txtAccServerPortSec.Enabled = bIsEnabled && bIsSecondSubscribe;
            this.lblAccSMSTimeModeSec.Enabled = this.nudAccSMSTimeModeSec.Enabled = bIsEnabled && bIsSecondSubscribe;
			this.nudDisconnectSecAfter.Enabled = bIsEnabled && bIsSecondSubscribe;
			this.lblDisconnectSecAfterUnit.Enabled = this.lblAccSMSTimeModeSecUnit.Enabled = bIsEnabled && bIsSecondSubscribe;
			this.chkDisconnectSecAfter.Enabled = bIsEnabled && bIsSecondSubscribe;
			// When not loading, disabling blanks the IP, port, APN, credentials and DNS fields.
			// Both branches reset the test and time values to 60 and 70. Enabling sets the count
			// to 1 and disabling sets it to 0.
			if (!this._bLoading)
            {
                if (!bIsEnabled)
                {
                    this.txtAccIP.Text = "";
                    this.txtAccServerPort.Text = "";
                    this.txtAccAPN.Text = "";
                    this.txtAccUserID.Text = "";
                    this.txtAccUserPassword.Text = "";
                    this.txtAccDNS1.Text = "";
                    this.txtAccDNS2.Text = "";
                    this.nudAccSMSCountMode.Value = 0;
                    this.nudAccTestGPRS.Value = 60.0m;
                    this.nudAccSMSTimeMode.Value = 70.0m;
                }
                else
                {
                    this.nudAccSMSTimeMode.Value = 70.0m;
                    this.nudAccTestGPRS.Value = 60.0m;
                    this.nudAccSMSCountMode.Value = 1.0m;
                }
            }
        }
        #endregion
        #endregion

        #endregion

        #region Input / Output

		/// <summary>
		/// Shows the classic input group at (4,4) and hides the LX20 and L2N groups. It then gives
		/// inputs 1–8 and T the same defaults: NC selected, value 400, both lock boxes cleared, and
		/// the two numeric fields at 5 and 30. The outputs are set up for one phone number.
		/// </summary>
		private void PrepareTabInputOutputLX10(ArrayList convTable, bool showAux2)
		{
			//Inputs
			tabControlIO.SelectedTab = tabPageIOInputs;
            grpIOConfigurationLX20.Left = 4;
            grpIOConfigurationLX20.Top = 4;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = false;
			grpIOConfiguration.Left = 4;
			grpIOConfiguration.Top = 4;
            grpIOConfiguration.Visible = true;
            grpIOConfiguration.BringToFront();
			DefaultsLX10();
			rdoIOInput1NC.Checked = true;
			rdoIOInput2NC.Checked = true;
			rdoIOInput3NC.Checked = true;
			rdoIOInput4NC.Checked = true;
			rdoIOInput5NC.Checked = true;
			rdoIOInput6NC.Checked = true;
			rdoIOInput7NC.Checked = true;
			rdoIOInput8NC.Checked = true;
			rdoIOInputTNC.Checked = true;
			nudIOInput1Opoznienie.Value = 400;
			nudIOInput2Opoznienie.Value = 400;
			nudIOInput3Opoznienie.Value = 400;
			nudIOInput4Opoznienie.Value = 400;
			nudIOInput5Opoznienie.Value = 400;
			nudIOInput6Opoznienie.Value = 400;
			nudIOInput7Opoznienie.Value = 400;
			nudIOInput8Opoznienie.Value = 400;
			nudIOInputTOpoznienie.Value = 400;
			chkIOInput1Blokada.Checked = false;
			chkIOInput2Blokada.Checked = false;
			chkIOInput3Blokada.Checked = false;
			chkIOInput4Blokada.Checked = false;
			chkIOInput5Blokada.Checked = false;
			chkIOInput6Blokada.Checked = false;
			chkIOInput7Blokada.Checked = false;
			chkIOInput8Blokada.Checked = false;
			chkIOInputTBlokada.Checked = false;
			chkIOInput1BlokadaTymcz.Checked = false;
			chkIOInput2BlokadaTymcz.Checked = false;
			chkIOInput3BlokadaTymcz.Checked = false;
			chkIOInput4BlokadaTymcz.Checked = false;
			chkIOInput5BlokadaTymcz.Checked = false;
			chkIOInput6BlokadaTymcz.Checked = false;
			chkIOInput7BlokadaTymcz.Checked = false;
			chkIOInput8BlokadaTymcz.Checked = false;
			chkIOInputTBlokadaTymcz.Checked = false;
			nudIOInput1BlokadaCzas.Value = 5;
			nudIOInput2BlokadaCzas.Value = 5;
			nudIOInput3BlokadaCzas.Value = 5;
			nudIOInput4BlokadaCzas.Value = 5;
			nudIOInput5BlokadaCzas.Value = 5;
			nudIOInput6BlokadaCzas.Value = 5;
			nudIOInput7BlokadaCzas.Value = 5;
			nudIOInput8BlokadaCzas.Value = 5;
			nudIOInputTBlokadaCzas.Value = 5;
			nudIOInput1BlokadaNaruszenia.Value = 30;
			nudIOInput2BlokadaNaruszenia.Value = 30;
			nudIOInput3BlokadaNaruszenia.Value = 30;
			nudIOInput4BlokadaNaruszenia.Value = 30;
			nudIOInput5BlokadaNaruszenia.Value = 30;
			nudIOInput6BlokadaNaruszenia.Value = 30;
			nudIOInput7BlokadaNaruszenia.Value = 30;
			nudIOInput8BlokadaNaruszenia.Value = 30;
			nudIOInputTBlokadaNaruszenia.Value = 30;
            //Outputs
            PrepareOutputsPartitionAndShowHideTabsLX10(convTable, showAux2, 1);
        }

        /// <summary>
        /// Switches to the L2N group and tells its input table control the device kind. Unlike the
        /// LX10 path, it neither selects the inputs page nor resets the per-input controls. The
        /// outputs are set up for 10 phone numbers.
        /// </summary>
        private void PrepareTabInputOutputPX200NB(ArrayList convTable, bool showAux2)
        {
            grpIOConfiguration.Visible = false;
            grpIOConfigurationLX20.Visible = false;
            grpIOConfigurationL2N.Visible = true;

			grpIOConfigurationL2N.BringToFront();
			DefaultsLX10();
			this.inputConfigControlTableControl1.DeviceType
                = Forms.Controls.InputsOutputs.InputConfigControlTableControl.DeviceTypeKind.PX200NB;
            //Outputs
            PrepareOutputsPartitionAndShowHideTabsLX10(convTable, showAux2, 10);
        }

		private void DefaultsLX10()
		{
			// The three ...Monostab radio buttons are checked together, and the three numeric
			// fields get 30, 60 and 60.
			rdoIOSabotazMotostab.Checked = rdoIOWyjscieDodMonostab.Checked = rdoIOWyjscieDod2Monostab.Checked = true;
			nudIOSabotaz.Value = 30;
			nudIOWyjscieDod.Value = 60;
			nudIOWyjscieDod2.Value = 60;
		}

        private void PrepareOutputsPartitionAndShowHideTabsLX10(ArrayList convTable, bool showAux2, int howManyPhoneNumbers)
        {
            // Both LX10 layouts use 8 outputs and 8 partitions. Whether the server option is
            // passed depends on _lxConfiguration.DeviceSupportsServer(), and the input-tests page
            // is hidden from tabControlIO.
            PrepareTabOutputs(convTable, showAux2, 8, true, _lxConfiguration.DeviceSupportsServer(), true, false, howManyPhoneNumbers);
            PrepareTabPartitions(8, false);
            showHideTabs(tabControlIO, tabInputTests, false);
        }

		#endregion
	}

}
