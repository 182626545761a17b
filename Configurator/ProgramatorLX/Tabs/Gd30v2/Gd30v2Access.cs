/*
 * Shows and edits the device's remote-access settings in a Windows Forms tab: primary and
 * secondary server address and port, SMS phone number, connection and test timings, access point
 * credentials, DNS, PIN, service code and menu language. InitTab puts the controls into a default
 * state, PopulateGUI copies parameters from a Device into the controls, CreateMemory writes the
 * controls back into a Device, and ValidateConfig checks the fields that the chosen working mode
 * requires. The working-mode combo (0 SMS, 1 GPRS+SMS, 2 GPRS, 3 no server) drives
 * PrepareControlsGPRS_Gd and PrepareControlsSMS_Gd, which enable control groups and, unless the
 * parent form's _bLoading flag is set, also reset values. The parent form, found through InitFrm,
 * supplies text histories, access point presets, resource strings and that loading flag.
 */
using frmAccessPointHistoryAdd = Configurator.forms.frmAccessPointHistoryAdd;
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using Functions = Configurator.Functions;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using ProgramatorLX;
using ProgramatorLX.Localization;
using ProgramatorLX.Konfiguracja;
using Memory;
using ProgramatorLX.forms;

namespace ProgramatorLX.Tabs.Gd30v2 {
    public partial class Gd30v2Access : UserControl, IConfigurationTab {
        /// <summary>
        /// Parent form, found by InitFrm walking up the Parent chain. It stays null until that
        /// runs, and most methods below dereference it, so InitFrm must run first. InitTab,
        /// InitLocale and the designer-wired preset handler call it.
        /// </summary>
        private frmProgLX frm;


        /// <summary>
        /// Only builds the controls. frm stays null here because it is resolved later by InitFrm,
        /// once the control sits inside the form.
        /// </summary>
        public Gd30v2Access() {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Climbs from the direct parent toward the top and stops at the first ancestor that is a
        /// frmProgLX. Once frm is set the loop condition is false, so repeated calls return
        /// immediately and never replace the form already found. If no ancestor matches, frm stays
        /// null.
        /// </summary>
        public void InitFrm()
        {
            Control p = Parent;
            while (p != null && frm == null) {
                frm = p as frmProgLX;
                p = p.Parent;
            }
        }


        #region Functions

        /// <summary>
        /// Resets the tab to a blank default: history lists are attached, text fields are cleared,
        /// the working mode and numeric defaults are applied, and then the mode is moved to 3 last.
        /// Needs frm, so InitFrm runs first.
        /// </summary>
        public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null)
        {
            InitFrm();
            // Black clears any red marking left by an earlier failed validation.
            txtGdAccIP.ForeColor = txtGdAccServerPort.ForeColor = txtGdAccServerPhoneNumber.ForeColor = System.Drawing.Color.Black;
            txtGdAccServerPortSec.ForeColor = System.Drawing.Color.Black;
            lblGdAccAPN.ForeColor = System.Drawing.Color.Black;
            // Each text box is paired with its own history list taken from the form's settings.
            Functions.AddHistory(ref txtGdAccIP, frm._appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref txtGdAccServerPort, frm._appSettings.TabAccess.AccServerPortHistory);
            Functions.AddHistory(ref txtGdAccServerPhoneNumber, frm._appSettings.TabAccess.AccServerPhoneNumberHistory);
            Functions.AddHistory(ref txtGdAccAPN, frm._appSettings.TabAccess.AccAPNHistory);
            Functions.AddHistory(ref txtGdAccUserID, frm._appSettings.TabAccess.AccUserIDHistory);
            Functions.AddHistory(ref txtGdAccUserPassword, frm._appSettings.TabAccess.AccUserPassHistory);
            Functions.AddHistory(ref txtGdAccDNS1, frm._appSettings.TabAccess.AccDNS1History);
            Functions.AddHistory(ref txtGdAccDNS2, frm._appSettings.TabAccess.AccDNS2History);
            Functions.AddHistory(ref txtGdAccServiceCode, frm._appSettings.TabAccess.AccServiceCodeHistory);
            // The selection is dropped before the preset list is refilled from the settings
            // history.
            cboGdAccAccessPointParamsList.SelectedIndex = -1;
            frm.AddHistoryAPNList(ref cboGdAccAccessPointParamsList, ref frm._appSettings.TabAccess.AccAccessPointParamsListHistory);
            txtGdAccIP.Text = "";
            txtGdAccServerPort.Text = "";
            txtGdAccIPSec.Text = "";
            txtGdAccServerPortSec.Text = "";
            txtGdAccServerPhoneNumber.Text = "";
            txtGdAccAPN.Text = "";
            txtGdAccUserID.Text = "";
            txtGdAccUserPassword.Text = "";
            txtGdAccDNS1.Text = "";
            txtGdAccDNS2.Text = "";
            txtGdAccPIN.Text = "";
            lblGdAccServerPhoneNumber.ForeColor = System.Drawing.Color.Black;
    
            // Assigning SelectedIndex its current value raises no SelectedIndexChanged. The else
            // branch therefore calls the handler directly, so the enable and reset logic for mode
            // 1 runs in both cases.
            if (cboGdAccDeviceWorkingMode.SelectedIndex != 1) {
                cboGdAccDeviceWorkingMode.SelectedIndex = 1;
            } else {
                cboGdAccDeviceWorkingMode_SelectedIndexChanged(cboGdAccDeviceWorkingMode, null);
            }
            nudGdAccSMSTimeMode.Value = 70;
            nudGdAccSMSTimeModeSec.Value = 70;
            nudGdAccConnAtempts.Value = 3;
            nudGdAccConnAtemptsSec.Value = 3;
            nudGdDisconnectSecAfter.Value = 300;
            chkGdDisconnectSecAfter.Checked = true;
            chkGdFastSMS.Checked = false;
            // Index 0 is written to the device as language value 2 by CreateMemory.
            cmbGdMenuLang.SelectedIndex = 0;
            txtGdAccServiceCode.Text = "1234";
            chkGdAccTestSMS.Checked = false;
            nudGdAccSMSTimeMode.Value = 60;
            nudGdAccSMSCountMode.Value = 1;
            nudGdAccTestGPRS.Value = 30;
            nudGdAccTestSMS.Value = 10;
            // This is the final mode. The index is always 1 at this point, so the change fires the
            // handler with both groups off. When frm._bLoading is false, that handler overrides
            // several values set just above: nudGdAccTestGPRS goes from 30 to 60,
            // nudGdAccSMSTimeMode from 60 to 70, nudGdAccTestSMS from 10 to 0, and chkGdAccTestSMS
            // is unchecked.
            cboGdAccDeviceWorkingMode.SelectedIndex = 3;
        }
        /// <summary>
        /// Applies localized resources to the controls, then fills the working-mode combo with four
        /// localized captions. Their order must stay 0 SMS, 1 GPRS+SMS, 2 GPRS, 3 no server,
        /// because every switch in this class relies on those indexes.
        /// </summary>
        public void InitLocale(CultureInfo cul) {
            InitFrm();
		    LocalizationUtils.ApplyResources(this, cul);
            // When items already exist they are replaced in place rather than cleared. This branch
            // expects exactly the four items added by the else branch, since indexes 0 to 3 are
            // assigned directly.
            if(cboGdAccDeviceWorkingMode.Items.Count > 0) {
                cboGdAccDeviceWorkingMode.Items[0] = frm._ResourceManager.GetString("DeviceWorkingModeSMS", cul);
			    cboGdAccDeviceWorkingMode.Items[1] = frm._ResourceManager.GetString("DeviceWorkingModeGPRSSMS", cul);
			    cboGdAccDeviceWorkingMode.Items[2] = frm._ResourceManager.GetString("GPRS", cul);
			    cboGdAccDeviceWorkingMode.Items[3] = frm._ResourceManager.GetString("DeviceWorkingModeNoServer", cul);
            } else {
                cboGdAccDeviceWorkingMode.Items.Clear();
                cboGdAccDeviceWorkingMode.Items.Add(frm._ResourceManager.GetString("DeviceWorkingModeSMS", cul));
			    cboGdAccDeviceWorkingMode.Items.Add(frm._ResourceManager.GetString("DeviceWorkingModeGPRSSMS", cul));
			    cboGdAccDeviceWorkingMode.Items.Add(frm._ResourceManager.GetString("GPRS", cul));
			    cboGdAccDeviceWorkingMode.Items.Add(frm._ResourceManager.GetString("DeviceWorkingModeNoServer", cul));
                // Selecting index 1 runs the mode handler, which reads frm; InitFrm above has set
                // it.
                cboGdAccDeviceWorkingMode.SelectedIndex = 1;
             }
        }

        /// <summary>
        /// Diplay values of device parameters.
        /// </summary>
        /// <param name="device">device to read parameters from.</param>
        public void PopulateGUI(Device device) {
            GD30V2_GLOBAL_OPTIONS pGlobalOpions = new GD30V2_GLOBAL_OPTIONS(0u);
            device.GetParam(pGlobalOpions);
            // Text boxes are filled before the decisions further down, because the working mode is
            // derived from txtGdAccServerPhoneNumber and both the try-from-first flag and the
            // disconnect settings depend on whether txtGdAccIPSec is blank.
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_SERVER(""), txtGdAccIP);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_PORT_NUMBER(""), txtGdAccServerPort);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_SMS(""), txtGdAccServerPhoneNumber);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_SERVER_SECONDARY0(""), txtGdAccIPSec);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_PORT_NUMBER_SECONDARY0(""), txtGdAccServerPortSec);
            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new GD30V2_CONNECTION_DELAY(0u), nudGdAccSMSTimeMode);
            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new GD30V2_CONNECTION_DELAY_SECONDARY0(0u), nudGdAccSMSTimeModeSec);
            UITools.PopulateGUI_setNumericUpDownValue(device, new GD30V2_CONNECTION_RPT(0u), nudGdAccConnAtempts);
            UITools.PopulateGUI_setNumericUpDownValue(device, new GD30V2_CONNECTION_RPT_SECONDARY0(0u), nudGdAccConnAtemptsSec);
            UITools.PopulateGUI_setNumericUpDownValue(device, new GD30V2_SMSMODE_DELAY(0u), nudGdAccSMSCountMode);
            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new GD30V2_GPRS_TEST_PERIOD(0u), nudGdAccTestGPRS);
            UITools.PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new GD30V2_SMS_TEST_PERIOD(0u), nudGdAccTestSMS);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_APN(""), txtGdAccAPN);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_UN(""), txtGdAccUserID);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_PW(""), txtGdAccUserPassword);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_DNS0(""), txtGdAccDNS1);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_DNS1(""), txtGdAccDNS2);
            UITools.PopulateGUI_setTxtBoxValue(device, new GD30V2_PIN_CODE(""), txtGdAccPIN);
            // Device value 1 selects index 1 and value 2 selects index 0. Any other value leaves
            // the combo as it is. CreateMemory applies the inverse mapping.
            GD30V2_MENU_LANG lang = new GD30V2_MENU_LANG(0);
            device.GetParam(lang);
            if(lang.Get() == 1) {
                cmbGdMenuLang.SelectedIndex = 1;
            } else if(lang.Get() == 2) {
                cmbGdMenuLang.SelectedIndex = 0;
            }
            GD30V2_SERVICE_CODE code = new GD30V2_SERVICE_CODE("");
            // The service code text is replaced only when GetParam reports success; otherwise the
            // previous text, such as InitTab's default, stays.
            if(device.GetParam(code)) {
                txtGdAccServiceCode.Text = code.Get();
            }
            // If the options read fails, the whole block is skipped and the working mode and
            // checkboxes keep their current state.
            uint u32GlobalOptions = 0;
            GD30V2_GLOBAL_OPTIONS pGD30IP = new GD30V2_GLOBAL_OPTIONS(0u);
            if(device.GetParam(pGD30IP)) {
                u32GlobalOptions = pGD30IP.Get();
                // With no secondary server the box is always checked. Otherwise it is checked when
                // the MSK_CONNECT_NEXT bits are not all set, which mirrors how CreateMemory sets
                // that bit.
                chkGdAccTryFromFirstIP.Checked = txtGdAccIPSec.Text.Trim().Length == 0 ? true : !IfMaskTrueThenSetTrue(u32GlobalOptions, GD30V2_GLOBAL_OPTIONS.MSK_CONNECT_NEXT);
                bool bIsGprsActive = IfMaskTrueThenSetTrue(u32GlobalOptions, GD30V2_GLOBAL_OPTIONS.MSK_GPRS_MODE);
                // The mode comes from two facts, the GPRS bit and whether a phone number is
                // present. Phone without GPRS gives 0, phone with GPRS gives 1, GPRS without phone
                // gives 2, and neither gives 3. Changing the index runs the mode handler, whose
                // value resets are skipped only while frm._bLoading is true. Otherwise, for
                // example, mode 1 would set nudGdAccSMSTimeMode back to 70 after it was loaded
                // above.
                if (!bIsGprsActive && txtGdAccServerPhoneNumber.Text.Length > 0) {
				    cboGdAccDeviceWorkingMode.SelectedIndex = 0;
                } else if(txtGdAccServerPhoneNumber.Text.Length > 0 && bIsGprsActive == true) {
				    cboGdAccDeviceWorkingMode.SelectedIndex = 1;
			    } else if(txtGdAccServerPhoneNumber.Text.Length == 0 && bIsGprsActive == true) {
				    cboGdAccDeviceWorkingMode.SelectedIndex = 2;
			    } else {
				    cboGdAccDeviceWorkingMode.SelectedIndex = 3;
			    }
                chkGdFastSMS.Checked = IfMaskTrueThenSetTrue(u32GlobalOptions, GD30V2_GLOBAL_OPTIONS.MSK_FAST_SMS );
    		    // Checked only when the test bit is set, the mode is not GPRS-only, and the SMS
    		    // test period read earlier is above zero.
    		    chkGdAccTestSMS.Checked = IfMaskTrueThenSetTrue(u32GlobalOptions, GD30V2_GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST ) && cboGdAccDeviceWorkingMode.SelectedIndex != 2 && nudGdAccTestSMS.Value > 0;
                //when testSMS is selected and nudGdAccTestSMS = 0 then chkbox should be off
            }
            // The secondary disconnect timeout is converted to seconds. Zero means "not used" only
            // when there is no secondary server; with a secondary server, zero is replaced by the
            // default 300 with a minimum of 60.
            GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0 pGD30SecSrv = new GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0(0u);
            if(device.GetParam(pGD30SecSrv)) {
                decimal val = Functions.TenMiliSecondToSecond(pGD30SecSrv.Get());
               	if(val == 0) {
                    if(txtGdAccIPSec.Text.Trim().Length == 0){
                        chkGdDisconnectSecAfter.Checked = false;
                        // The minimum is lowered before Value is set, because NumericUpDown
                        // rejects a value below Minimum and the designer minimum for this control
                        // is 70.
                        nudGdDisconnectSecAfter.Minimum = 0;
                        nudGdDisconnectSecAfter.Value = 0;
                        nudGdDisconnectSecAfter.Enabled = false;
                    } else {
                        chkGdDisconnectSecAfter.Checked = true;
                        nudGdDisconnectSecAfter.Minimum = 60;
                        nudGdDisconnectSecAfter.Value = 300;
                    }
                } else {
                    // A non-zero timeout is loaded into the control and the option is shown as
                    // active.
                    UITools.PopulateGUI_setNumericUpDownValue_TimeMS2S(device, pGD30SecSrv, nudGdDisconnectSecAfter);
                    chkGdDisconnectSecAfter.Checked = true;
                }
            }
        }

        /// <summary>
        /// Check if mask is mach to iValue . 
        /// </summary>
        /// <param name="iValue">source value </param>
        /// <param name="iMask">mask for source value </param>
        /// <returns>true - if iValue with iMask result true; otherwise false.</returns>
        private bool IfMaskTrueThenSetTrue(uint iValue, uint iMask) {
            // True only when every bit of iMask is set in iValue. Example: value 0b0110 with mask
            // 0b0010 gives true, while mask 0b0011 gives false because bit 0 is clear. A zero mask
            // always yields true.
            return (iValue & iMask) == iMask ;
        }
        
        /// <summary>
        /// Save value of device parameters from GUI.
        /// </summary>
        /// <param name="deviceRet">device to save parameters in.</param>
        public void CreateMemory(Device deviceRet) {

            //ustawienia konfiguratora, wspólne dla wszystkich wkładek
            deviceRet.SetParam(new GD30V2_SERVICE_CODE(txtGdAccServiceCode.Text));
            // A PIN shorter than 8 characters is written as typed. Anything of 8 or more
            // characters is written as an empty PIN. TextCODE_TextChanged keeps the field numeric.
            if(txtGdAccPIN.Text.Length < 8)
                deviceRet.SetParam(new GD30V2_PIN_CODE(txtGdAccPIN.Text));
            else
                deviceRet.SetParam(new GD30V2_PIN_CODE(""));

            //konfigurwacja zdalnego dostępu
            deviceRet.SetParam(new GD30V2_SERVER(txtGdAccIP.Text));
            deviceRet.SetParam(new GD30V2_PORT_NUMBER(txtGdAccServerPort.Text));
            // The phone number is written to GD30V2_SMS, the same parameter PopulateGUI reads.
            deviceRet.SetParam(new GD30V2_SMS(txtGdAccServerPhoneNumber.Text));
            // The secondary server group is written only when a secondary address is present.
            // Otherwise all secondary parameters are written as empty or zero, and so is the
            // primary GD30V2_CONNECTION_RPT, because the primary attempt count is also written
            // only in the first branch.
            if(txtGdAccIPSec.Text.Trim().Length > 0) {
                GD30V2_SERVER_SECONDARY0 pServer = new GD30V2_SERVER_SECONDARY0(txtGdAccIPSec.Text);
                deviceRet.SetParam(pServer);
                GD30V2_PORT_NUMBER_SECONDARY0 pPort = new GD30V2_PORT_NUMBER_SECONDARY0(txtGdAccServerPortSec.Text);
                deviceRet.SetParam(pPort);
                GD30V2_CONNECTION_DELAY_SECONDARY0 pSMSTimeout = new GD30V2_CONNECTION_DELAY_SECONDARY0(Functions.SecondToTenMiliSecond(nudGdAccSMSTimeModeSec.Value));
                deviceRet.SetParam(pSMSTimeout);
                GD30V2_CONNECTION_RPT pConnRept = new GD30V2_CONNECTION_RPT((UInt32)nudGdAccConnAtempts.Value);
                deviceRet.SetParam(pConnRept);
                GD30V2_CONNECTION_RPT_SECONDARY0 pConnReptSec = new GD30V2_CONNECTION_RPT_SECONDARY0((UInt32)nudGdAccConnAtemptsSec.Value);
                deviceRet.SetParam(pConnReptSec);
                // The disconnect timeout is taken from the numeric control as it stands; the
                // checkbox state is not read here.
                GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0 pDisconnectTO = new GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0((Functions.SecondToTenMiliSecond(nudGdDisconnectSecAfter.Value)));
                deviceRet.SetParam(pDisconnectTO);
            } else {
               deviceRet.SetParam(new GD30V2_SERVER_SECONDARY0(""));
               deviceRet.SetParam(new GD30V2_PORT_NUMBER_SECONDARY0(""));
               deviceRet.SetParam(new GD30V2_CONNECTION_DELAY_SECONDARY0(0u));
               deviceRet.SetParam(new GD30V2_CONNECTION_RPT(0u));
               deviceRet.SetParam(new GD30V2_CONNECTION_RPT_SECONDARY0(0u));
               deviceRet.SetParam(new GD30V2_IP_DISCONNECT_TIMEOUT_SECONDARY0(0u));       
            }

            // These timing values are written in every working mode, converted from the seconds
            // shown in the controls.
            deviceRet.SetParam(new GD30V2_CONNECTION_DELAY(Functions.SecondToTenMiliSecond(nudGdAccSMSTimeMode.Value)));
            deviceRet.SetParam(new GD30V2_GPRS_TEST_PERIOD(Functions.SecondToTenMiliSecond(nudGdAccTestGPRS.Value)));
            deviceRet.SetParam(new GD30V2_SMSMODE_DELAY((UInt32)nudGdAccSMSCountMode.Value));
            // The SMS test period is entered in minutes (designer maximum 65535), so it uses the
            // minutes conversion, while the other timings use seconds.
            deviceRet.SetParam(new GD30V2_SMS_TEST_PERIOD(Functions.MinutesToTenMiliSecond(nudGdAccTestSMS.Value)));
           //Access Point
            GD30V2_APN pAPN = new GD30V2_APN(txtGdAccAPN.Text);
            // Access point fields are written as typed, even when the GPRS group is disabled; mode
            // changes outside loading clear them.
            deviceRet.SetParam(pAPN);
            GD30V2_UN pUN = new GD30V2_UN(txtGdAccUserID.Text);
            deviceRet.SetParam(pUN);
            GD30V2_PW pPW = new GD30V2_PW(txtGdAccUserPassword.Text);
            deviceRet.SetParam(pPW);
            GD30V2_DNS0 pDNS0 = new GD30V2_DNS0(txtGdAccDNS1.Text);
            deviceRet.SetParam(pDNS0);
            GD30V2_DNS1 pDNS1 = new GD30V2_DNS1(txtGdAccDNS2.Text);
            deviceRet.SetParam(pDNS1);

            //język wkładki
            if(cmbGdMenuLang.SelectedIndex == 0) {
                // Index 0 writes 2 and index 1 writes 1, the inverse of PopulateGUI. With no
                // selection (index -1), no language parameter is written.
                deviceRet.SetParam(new GD30V2_MENU_LANG(2));
            } else if(cmbGdMenuLang.SelectedIndex == 1) {
                deviceRet.SetParam(new GD30V2_MENU_LANG(1));
            }

            // The primary disconnect timeout is always written as zero.
            deviceRet.SetParam(new GD30V2_IP_DISCONNECT_TIMEOUT(0u));
            // The options word is rebuilt from zero, so only the four bits set below can appear.
            // Example: mode 1 with the SMS test checked, fast SMS off and no secondary server
            // gives MSK_SMSLIMIT_TEST | MSK_GPRS_MODE.
            uint u32GlobalOptions = 0;

            u32GlobalOptions |= (uint)(chkGdAccTestSMS.Checked ? GD30V2_GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST : 0);
            // CONNECT_NEXT is set only when a secondary server exists and "try from first" is
            // unchecked; PopulateGUI reverses this rule.
            u32GlobalOptions |= (uint)(txtGdAccIPSec.Text.Trim().Length > 0 && !chkGdAccTryFromFirstIP.Checked ? GD30V2_GLOBAL_OPTIONS.MSK_CONNECT_NEXT : 0);
            u32GlobalOptions |= (uint)(chkGdFastSMS.Checked ? GD30V2_GLOBAL_OPTIONS.MSK_FAST_SMS : 0);
            // Modes 1 and 2 carry the GPRS bit. Modes 0 and 3 do not, and PopulateGUI tells those
            // two apart by whether a phone number was saved.
            if(cboGdAccDeviceWorkingMode.SelectedIndex == 1 || cboGdAccDeviceWorkingMode.SelectedIndex == 2){
                u32GlobalOptions |= GD30V2_GLOBAL_OPTIONS.MSK_GPRS_MODE;
            }
            deviceRet.SetParam(new GD30V2_GLOBAL_OPTIONS(u32GlobalOptions));
        }
        /// <summary>
        /// Checks the fields required by the current working mode. Because the checks are joined by
        /// &amp;&amp; or if/else, validation stops at the first failure, so only one message is
        /// shown and only that field's label turns red.
        /// </summary>
        bool ValidateGdDeviceWorkingMode() {
            bool bRet = true;
            switch (cboGdAccDeviceWorkingMode.SelectedIndex) {
                case 0:
                    // ValidItem receives the mode the combo is known to hold, so its check reduces
                    // to "phone number not blank".
                    bRet = ValidItem(0, cboGdAccDeviceWorkingMode, txtGdAccServerPhoneNumber, lblGdAccServerPhoneNumber, frmProgLX.ResourceConstans.ValidateNrPhone);
                    break;
                case 1:
                    // In mode 1 the order is primary IP, primary port, phone, and then the
                    // secondary port, checked only when a secondary address was typed.
                    bRet = ValidItem(1, cboGdAccDeviceWorkingMode, txtGdAccIP, lblGdAccIP, frmProgLX.ResourceConstans.ValidateIPAddress) &&
                        ValidItem(1, cboGdAccDeviceWorkingMode, txtGdAccServerPort, lblGdAccServerPort, frmProgLX.ResourceConstans.ValidatePort) &&
                        ValidItem(1, cboGdAccDeviceWorkingMode, txtGdAccServerPhoneNumber, lblGdAccServerPhoneNumber, frmProgLX.ResourceConstans.ValidateNrPhone) &&
                        (txtGdAccIPSec.Text.Trim().Length == 0 || ValidItem(1, cboGdAccDeviceWorkingMode, txtGdAccServerPortSec, lblGdAccServerPortSec, frmProgLX.ResourceConstans.ValidatePort));
                    break;
                case 2:
                        // Mode 2 is checked inline so that a missing IP and a missing port get one
                        // combined message. Each label is set red or black to match, and the
                        // secondary port is checked only once both primary fields are filled.
                        if (txtGdAccIP.Text.Trim().Length == 0 && txtGdAccServerPort.Text.Trim().Length == 0) {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.ValidateIPandPort, frmProgLX.ResourceConstans.Save);
                            lblGdAccIP.ForeColor = Color.Red;
                            lblGdAccServerPort.ForeColor = Color.Red;
                            txtGdAccIP.Focus();
                            bRet = false;
                        } else if (txtGdAccIP.Text.Trim().Length == 0 && txtGdAccServerPort.Text.Trim().Length > 0) {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.ValidateIPAddress, frmProgLX.ResourceConstans.Save);
                            lblGdAccIP.ForeColor = Color.Red;
                            lblGdAccServerPort.ForeColor = Color.Black;
                            txtGdAccIP.Focus();
                            bRet = false;
                        } else if (txtGdAccIP.Text.Trim().Length > 0 && txtGdAccServerPort.Text.Trim().Length == 0) {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.ValidatePort, frmProgLX.ResourceConstans.Save);
                            lblGdAccServerPort.ForeColor = Color.Red;
                            lblGdAccIP.ForeColor = Color.Black;
                            txtGdAccServerPort.Focus();
                            bRet = false;
                        } else if(txtGdAccIPSec.Text.Trim().Length > 0 && txtGdAccServerPortSec.Text.Trim().Length == 0) {
                            Functions.ShowInfoMessage(frmProgLX.ResourceConstans.ValidatePort, frmProgLX.ResourceConstans.Save);
                            lblGdAccServerPortSec.ForeColor = Color.Red;
                            txtGdAccServerPortSec.Focus();
                            bRet = false;
                        } else {
                            lblGdAccIP.ForeColor = Color.Black;
                            lblGdAccServerPort.ForeColor = Color.Black;
                            lblGdAccServerPortSec.ForeColor = Color.Black;
                        }
                    break;
                // Mode 3, and no selection at all, require nothing and pass.
                case 3:
                default:
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Check if the value is not 0 in chosen device working mode.
        /// </summary>
        /// <param name="iDeviceWorkingMode">device working mode index</param>
        /// <param name="cboWorkingMode"> composite working mode selector</param>
        /// <param name="txtBox"> text containing string to be tested</param>
        /// <param name="lbl"> ui label for indicator color</param>
        /// <param name="strMSG"> message to be shown on fail</param>
        /// <returns> return true - if value is not 0; else false.</returns>
        bool ValidItem(int  iDeviceWorkingMode, ComboBox cboWorkingMode, TextBox txtBox,Label lbl, String strMSG) {
            // Fails only when the combo holds the given mode and the trimmed text is empty. On
            // failure it shows the message, turns the label red and focuses the box. On success it
            // turns the label black, which clears a marking left by an earlier failure.
            if (iDeviceWorkingMode== cboWorkingMode.SelectedIndex && txtBox.Text.Trim().Length == 0) {
                Functions.ShowInfoMessage(strMSG, frmProgLX.ResourceConstans.Save);
                lbl.ForeColor = Color.Red;
                txtBox.Focus();
                return false;
            }
            lbl.ForeColor = Color.Black;
            return true;
        }
        /// <summary>
        /// Entry point used to validate the tab before saving; it returns the working-mode check
        /// unchanged.
        /// </summary>
        public bool ValidateConfig() {
            return ValidateGdDeviceWorkingMode();
        }

        /// <summary>
        /// Turns the selected mode into two group switches. The GPRS call runs first because
        /// PrepareControlsGPRS_Gd also sets SMS-related controls (count, test, fast SMS, phone
        /// label), and the SMS call that follows overrides them. Example: in mode 0 the GPRS call
        /// disables nudGdAccSMSCountMode, and the SMS call re-enables it.
        /// </summary>
        void cboGdAccDeviceWorkingMode_SelectedIndexChanged(object sender, EventArgs e) {
            int nSelectedIndex = cboGdAccDeviceWorkingMode.SelectedIndex;
            switch (nSelectedIndex) {
                case 0: {
                    PrepareControlsGPRS_Gd(false);
                    PrepareControlsSMS_Gd(true);
                    break;
                }
                case 1: {
                    PrepareControlsGPRS_Gd(true);
                    PrepareControlsSMS_Gd(true);
                    chkGdFastSMS.Enabled = true;
                    break;
                }
                case 2: {
                    PrepareControlsGPRS_Gd(true);
                    PrepareControlsSMS_Gd(false);
                    break;
                }
                case 3:
                default:{
                    PrepareControlsGPRS_Gd(false);
                    PrepareControlsSMS_Gd(false);
                    break;
                    }
            }
            // Labels are reset to black so that validation marks from the previous mode do not
            // remain.
            lblGdAccIPSec.ForeColor = System.Drawing.Color.Black;
            lblGdAccServerPortSec.ForeColor = lblGdAccServerPort.ForeColor = System.Drawing.Color.Black;
            
            lblGdAccServerPhoneNumber.ForeColor = System.Drawing.Color.Black;
		}

        /// <summary>
        /// Enables or disables the SMS controls and sets the SMS test checkbox to match. Unless the
        /// form is loading, turning the group off clears the phone number and sets count 1 and test
        /// period 0, while turning it on sets the test period to 10.
        /// </summary>
        void PrepareControlsSMS_Gd(bool bIsEnabled ) {
			lblGdAccServerPhoneNumber.Enabled =
            txtGdAccServerPhoneNumber.Enabled = bIsEnabled;
			chkGdAccTestSMS.Checked = bIsEnabled;
			chkGdAccTestSMS.Enabled = bIsEnabled;
			lblGdAccSMSCountMode.Enabled =
            nudGdAccSMSCountMode.Enabled = bIsEnabled;
			nudGdAccTestSMS.Enabled = bIsEnabled;
            chkGdFastSMS.Enabled = bIsEnabled;
            nudGdAccSMSCountMode.ForeColor = System.Drawing.Color.Black;
			if(frm._bLoading == false) {
				if(bIsEnabled == false ) {
					txtGdAccServerPhoneNumber.Text = "";
					nudGdAccSMSCountMode.Value = 1;
					nudGdAccTestSMS.Value = 0;
				}else{
					nudGdAccTestSMS.Value = 10;
				}
			}
		}
        

// ****************************************************************************
// ***  SMSLimit
// ****************************************************************************
	void nudGdAccSMSCountMode_EnabledChanged(object sender, EventArgs e) {
		// The minimum follows the enabled state: 1 when the control can be edited, 0 when it is
		// disabled. When the minimum is raised, NumericUpDown lifts a current value of 0 to 1.
		if(nudGdAccSMSCountMode.Enabled) {
			nudGdAccSMSCountMode.Minimum = 1;
		}else{
			nudGdAccSMSCountMode.Minimum = 0;
		}
	}

	
	
// ****************************************************************************
// ***  chkGdAccTestSMS
// ****************************************************************************
	void nudGdAccTestSMS_ValueChanged(object sender, EventArgs e) {
		// A test period of zero means no SMS test, so the checkbox is cleared.
		if ( nudGdAccTestSMS.Value == 0 )
			chkGdAccTestSMS.Checked = false;
	}
	/// <summary>
	/// The period control and its unit label follow the checkbox. Outside loading, checking sets a
	/// period of 10 and unchecking sets 0.
	/// </summary>
	void chkGdAccTestSMS_CheckedChanged(object sender, EventArgs e) {

		nudGdAccTestSMS.Enabled =
		lblGdAccTestSMSUnit.Enabled = chkGdAccTestSMS.Checked;
		if(frm._bLoading == false) {
			if(chkGdAccTestSMS.Checked == true ) {
				nudGdAccTestSMS.Value = 10;
			}else{
				nudGdAccTestSMS.Value = 0;
			}
		}
	}

// ****************************************************************************
// ***  AccessPoint
// ****************************************************************************
		void cboGdAccAccessPointParamsList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Looks up the selected preset name in the history array and copies its access point
			// fields into the text boxes. Slots with blank names are skipped, and the first
			// matching name wins, so with duplicate names the newest entry is used.
			if(Functions.TextIsNotNull(cboGdAccAccessPointParamsList.Text)) {
				for(int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++) {
					if(Functions.TextIsNotNull(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName)) {
						if(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName.Equals(cboGdAccAccessPointParamsList.Text)) {
							txtGdAccAPN.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN;
							txtGdAccUserID.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID;
							txtGdAccUserPassword.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass;
							txtGdAccDNS1.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1;
							txtGdAccDNS2.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2;
							break;
						}
					}
				}
			}
		}
        
        /// <summary>
        /// Enables or disables the GPRS group. The multi-server controls are enabled only when the
        /// group is on and a secondary address is already present. Example: in mode 1 with a blank
        /// secondary address, txtGdAccIPSec is enabled but its port stays disabled until
        /// TextHostIPSec_TextChanged sees text.
        /// </summary>
        void PrepareControlsGPRS_Gd( bool bIsEnabled ){		
            bool bIsMultiple = txtGdAccIPSec.Text.Trim().Length > 0;
            lblGdAccIPSec.Enabled = 
            lblGdAccIPSec.Enabled = txtGdAccIPSec.Enabled = txtGdAccIP.Enabled = bIsEnabled;
            lblGdAccServerPort.Enabled =
            txtGdAccServerPort.Enabled = bIsEnabled;
            lblGdAccServerPhoneNumber.Enabled = bIsEnabled;
            
            cboGdAccAccessPointParamsList.Enabled =
            btnGdAccAccessPointAdd.Enabled =
            btnGdAccessAccessPointRemove.Enabled = bIsEnabled;

            lblGdAccAPN.Enabled = txtGdAccAPN.Enabled = bIsEnabled;
            lblGdAccUserID.Enabled = txtGdAccUserID.Enabled = bIsEnabled;
            lblGdAccUserPassword.Enabled = txtGdAccUserPassword.Enabled = bIsEnabled;
            lblGdAccDNS1.Enabled = txtGdAccDNS1.Enabled = bIsEnabled;
            lblGdAccDNS2.Enabled = txtGdAccDNS2.Enabled = bIsEnabled;
            lblGdAccTestGPRS.Enabled = nudGdAccTestGPRS.Enabled = lblGdAccTestGPRSUnit.Enabled = bIsEnabled;
            lblGdAccSMSTimeMode.Enabled = nudGdAccSMSTimeMode.Enabled = lblGdAccSMSTimeModeUnit.Enabled = bIsEnabled;
            lblGdAccSMSCountMode.Enabled = nudGdAccSMSCountMode.Enabled = bIsEnabled;
            nudGdAccTestSMS.Enabled = chkGdAccTestSMS.Enabled = bIsEnabled;
            chkGdFastSMS.Enabled = bIsEnabled;
            //related to multiserver!
            nudGdAccConnAtempts.Enabled = !bIsEnabled ? false : bIsMultiple;
            chkGdAccTryFromFirstIP.Enabled = !bIsEnabled ? false : bIsMultiple;
            nudGdAccConnAtempts.Enabled = lblGdAccIPRepeat.Enabled = !bIsEnabled ? false :  bIsMultiple;
            nudGdAccConnAtemptsSec.Enabled = lblGdAccIPRepeatSec.Enabled = !bIsEnabled ? false : bIsMultiple;
            lblGdAccServerPortSec.Enabled = txtGdAccServerPortSec.Enabled = !bIsEnabled ? false : bIsMultiple;
            lblGdAccSMSTimeModeSec.Enabled = nudGdAccSMSTimeModeSec.Enabled = !bIsEnabled ? false :  bIsMultiple;
            nudGdDisconnectSecAfter.Enabled = !bIsEnabled ? false : bIsMultiple;
            lblGdDisconnectSecAfterUnit.Enabled = lblGdAccSMSTimeModeSecUnit.Enabled = !bIsEnabled ? false : bIsMultiple;
            chkGdDisconnectSecAfter.Enabled = !bIsEnabled ? false : bIsMultiple;

			// Resets run only outside loading, so values read from a device in PopulateGUI survive
			// the mode change. Both branches set the same three numbers, and the disabled branch
			// also clears the server and access point text.
			if(frm._bLoading == false) {
				if(bIsEnabled == false ) {
					txtGdAccIP.Text = "";
					txtGdAccServerPort.Text = "";
					txtGdAccAPN.Text = "";
					txtGdAccUserID.Text = "";
					txtGdAccUserPassword.Text = "";
					txtGdAccDNS1.Text = "";
					txtGdAccDNS2.Text = "";
					nudGdAccSMSCountMode.Value = 1 ;
					nudGdAccTestGPRS.Value = 60 ;
					nudGdAccSMSTimeMode.Value = 70;
				}else{
					nudGdAccSMSTimeMode.Value = 70;
					nudGdAccTestGPRS.Value = 60;
					nudGdAccSMSCountMode.Value = 1;
				}
			}
		}



		/// <summary>
		/// Asks for a preset name in a modal dialog. If a name is returned, it shifts every history
		/// slot down by one, dropping the last, stores the current access point fields in slot 0
		/// under that name, and rebuilds the combo. Example with three slots: [A,B,C] becomes
		/// [new,A,B].
		/// </summary>
		void btnGdAccAccessPointAdd_Click(object sender, EventArgs e)
		{
			frmAccessPointHistoryAdd frm2 = new frmAccessPointHistoryAdd();
			// The local is named frm2, so this.frm is the parent form that the dialog receives.
			frm2.Init(this.frm);
			frm2.SetMessage(ref frm._appSettings.TabAccess.AccAccessPointParamsListHistory);
			frm2.ShowDialog();
			// An empty name means the dialog produced nothing to store, and the history is left
			// untouched.
			if(frm2.AccessPointName.Length > 0) {
				for(int i = AppSettings.CONST_MAX_HISTORY - 1; i > 0 ; i--){
					frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i-1].APN;
					frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i-1].UserID;
					frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i-1].UserPass;
					frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1 = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i-1].DNS1;
					frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2 = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i-1].DNS2;
					frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i-1].ItemName;
				}
				frm._appSettings.TabAccess.AccAccessPointParamsListHistory[0].APN = txtGdAccAPN.Text;
				frm._appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserID = txtGdAccUserID.Text;
				frm._appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserPass = txtGdAccUserPassword.Text;
				frm._appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS1 = txtGdAccDNS1.Text;
				frm._appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS2 = txtGdAccDNS2.Text;
				frm._appSettings.TabAccess.AccAccessPointParamsListHistory[0].ItemName = frm2.AccessPointName;
				// The combo is rebuilt from non-blank names in slot order, which keeps each combo
				// index equal to its history slot; the current selection is lost.
				cboGdAccAccessPointParamsList.Items.Clear();
				for(int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++) {
					if(Functions.TextIsNotNull(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName)) {
						cboGdAccAccessPointParamsList.Items.Add(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
					}
				}
			}
		}


		
		/// <summary>
		/// This is the preset handler wired in the designer. It has the same lookup as the handler
		/// above, but calls InitFrm first so frm is set even if the event fires before InitTab or
		/// InitLocale.
		/// </summary>
		void cboGdAccAccessPointParamsList_SelectedIndexChanged_1(object sender, EventArgs e)
		{
 			InitFrm();
			if(Functions.TextIsNotNull(cboGdAccAccessPointParamsList.Text)) {
				for(int i = 0; i < AppSettings.CONST_MAX_HISTORY; i++) {
					if(Functions.TextIsNotNull(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName)) {
						if(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName.Equals(cboGdAccAccessPointParamsList.Text)) {
							txtGdAccAPN.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN;
							txtGdAccUserID.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID;
							txtGdAccUserPassword.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass;
							txtGdAccDNS1.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1;
							txtGdAccDNS2.Text = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2;
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Wired to the primary server port box; formatting is done by Functions.TextFormatPort.
		/// </summary>
		void TextServerPort_TextChanged(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			Functions.TextFormatPort(ref txt);
		}
		
		/// <summary>
		/// Formats an address box with Functions.TextFormatIP.
		/// </summary>
		void TextIP_TextChanged(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			Functions.TextFormatIP(txt);
		}
		
		/// <summary>
		/// Wired to the APN and user ID boxes.
		/// </summary>
		void TextASCI_TextChanged(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			Functions.TextFormatASCI(ref txt);
		}
		/// <summary>
		/// Wired to both DNS boxes.
		/// </summary>
		void TextHostIP_TextChanged(object sender, EventArgs e)
		{
			TextBox txt = (TextBox)sender;
			Functions.TextFormatHostIP(ref txt);
		}

        /// <summary>
        /// Formats the secondary address, then enables the multi-server controls while it is
        /// non-blank. The disconnect timeout additionally needs its checkbox checked. This depends
        /// only on the text, not on the working mode.
        /// </summary>
        void TextHostIPSec_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
			Functions.TextFormatHostIP(ref txt);
            bool iVal = txt.Text.Trim().Length > 0;
            lblGdAccServerPortSec.Enabled =
            txtGdAccServerPortSec.Enabled =
            chkGdAccTryFromFirstIP.Enabled =
            lblGdAccSMSTimeModeSec.Enabled =
            nudGdAccSMSTimeModeSec.Enabled =
            lblGdAccIPRepeat.Enabled =
            nudGdAccConnAtempts.Enabled =
            lblGdAccIPRepeatSec.Enabled =
            nudGdAccConnAtemptsSec.Enabled = iVal;
            nudGdDisconnectSecAfter.Enabled = iVal && chkGdDisconnectSecAfter.Checked;
            chkGdDisconnectSecAfter.Enabled = iVal;
        }

        /// <summary>
        /// On leaving the box, records a new non-blank entry in the autocomplete list. Tag holds
        /// the history as "newest|older|...|". Example: with Tag "a|b|" and text "c", props is
        /// [a,b,""], Tag becomes "c|a|b|", and the source ends as b, a, c. The loop stops at propsn
        /// - 1 to skip the empty element after the final "|", and the cap keeps at most
        /// CONST_MAX_HISTORY entries.
        /// </summary>
        void UpdateAutoCompleteSourceSource(object sender, EventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            // Blank text, or text already in the list, leaves both the list and Tag unchanged.
            if (txtBox.Text.Trim().Length > 0) {
                if (!txtBox.AutoCompleteCustomSource.Contains(txtBox.Text)) {
                    txtBox.AutoCompleteCustomSource.Clear();
					txtBox.AutoCompleteCustomSource.Insert(0, txtBox.Text);
					if (txtBox.Tag != null) {
						string[] props = txtBox.Tag.ToString().Split('|');
						txtBox.Tag = txtBox.Text + "|";
						int propsn = Math.Min(props.Length, AppSettings.CONST_MAX_HISTORY);
						for (int i = 0; i < propsn - 1; i++) {
							txtBox.AutoCompleteCustomSource.Insert(0, props[i]);
							txtBox.Tag += props[i] + "|";
						}
					} else {
						txtBox.Tag = txtBox.Text + "|";
					}
                }
            }
        }
        
        /// <summary>
        /// Delegates to the shared Functions.SelectText_Enter handler.
        /// </summary>
        void SelectText_Enter(object sender, EventArgs e)
        {
        	Functions.SelectText_Enter(sender,e);
        }
        /// <summary>
        /// Removes the selected preset by shifting every later slot up one and clearing the last
        /// slot's name, then rebuilds the combo. Example: [A,B,C] with index 0 becomes [B,C,(no
        /// name)]. The combo index matches the slot only because add and remove keep named slots
        /// packed from slot 0.
        /// </summary>
        void btnGdAccessAccessPointRemove_Click(object sender, EventArgs e)
        {
              int iSelected = cboGdAccAccessPointParamsList.SelectedIndex;
            if (iSelected > -1
                && iSelected < AppSettings.CONST_MAX_HISTORY
            ) {
                int i = 0;
                for (; i < AppSettings.CONST_MAX_HISTORY - 1; i++) {
                    if (i >= iSelected) {
                        frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].APN = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].APN;
                        frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserID = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].UserID;
                        frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].UserPass = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].UserPass;
                        frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS1 = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].DNS1;
                        frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].DNS2 = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].DNS2;
                        frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i + 1].ItemName;
                    }
                }
                // After the loop i equals CONST_MAX_HISTORY - 1. Only the name is cleared, and a
                // blank name is enough to hide the slot from every lookup.
                frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName = null;
                cboGdAccAccessPointParamsList.Items.Clear();
                for (i = 0; i < AppSettings.CONST_MAX_HISTORY; i++) {
                    if (Functions.TextIsNotNull(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName)) {
                        cboGdAccAccessPointParamsList.Items.Add(frm._appSettings.TabAccess.AccAccessPointParamsListHistory[i].ItemName);
                    }
                }
            }
        }
        #endregion

        #region UIProperty
        /// <summary>
        /// Current service code text as typed; it is limited only by the TextCODE_TextChanged
        /// filter.
        /// </summary>
        public String AccessCode {
			get { return txtGdAccServiceCode.Text; }
		}
        #endregion
        
        /// <summary>
        /// Wired to the PIN and service code boxes, whose text is passed through
        /// UICheck.stripToNumber on every change.
        /// </summary>
        void TextCODE_TextChanged(object sender, EventArgs e)
        {
        	TextBox t = (sender as TextBox);
            if(t!=null)
        		t.Text=ProgramatorLX.Tabs.UICheck.stripToNumber(t.Text);
        }}

    }
