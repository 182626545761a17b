/*
 * Copies parameters read from a device into the controls of the configuration form: SMS and modem
 * restrictions, server access settings for the LX and EX20 layouts, and dialer event codes. Each
 * block builds a parameter object holding a default value and asks device.GetParam to fill it. A
 * control is changed only when that call returns true, so for parameters the device does not
 * supply the control keeps its current value. The access methods return the raw global options
 * word through their ref argument. They fill the text boxes before evaluating option bits, because
 * several of those checks read the boxes' text.
 */
using Functions = Configurator.Functions;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Memory;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Fills the restriction tab: the SMS limit, the allowed SMS and modem (CSD) caller lists,
        /// the four SMS validity periods and the remote command switch.
        /// </summary>
        private void PopulateGUIRestrictionsCPX(Memory.Device device)
        {
            PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new CPX_SMSLIMIT_TIMEOUT(0u), nudRestResetCounter);
            // The limit checkbox follows the reset period that was just loaded, so a period of
            // zero leaves it unchecked.
            chkRestMaxSMS.Checked = nudRestResetCounter.Value > 0;
            // The default passed in is the spinner's current value, not zero.
            PopulateGUI_setNumericUpDownValue(device, new CPX_SMSLIMIT_CNT((UInt32)nudRestMaxSMS.Value), nudRestMaxSMS);

            // Reads five list slots and skips any that are empty or "B". For example, slots "123",
            // "", "B", "456", "" give the list 123, 456.
            IList<string> phones = new List<string>();
            for (int i = 0; i < 5; i++) { CPX_SMS_ALLOWED_NUMBER param = new CPX_SMS_ALLOWED_NUMBER(i, ""); string s = "";
            if (device.GetParam(param)) { s = param.Get().Trim(); } if (s != "" && s != "B") { phones.Add(s); } }
            // No numbers means allow all, and a single entry "A" means deny all. Anything else
            // replaces PhoneNumberAllow with the numbers in slot order, each with an empty name,
            // and then redraws the table.
            if (phones.Count == 0) { rdoRestAllowAll.Checked = true; } else if (phones.Count == 1 && phones[0].Equals("A")) { rdoRestDenyAll.Checked = true; } else {
                rdoAllowChoosen.Checked = true; _lxConfiguration.PhoneNumberAllow.Clear(); for (int i = 0; i < phones.Count; i++) { _lxConfiguration.PhoneNumberAllow.Add(new PhoneNumberNamePair(phones[i], ""));
                } RefreshPhoneAllowTable();
            }
            // Repeats the same slot reading and three-way decision for the modem caller list,
            // storing numbers in PhoneNumberMODEMAllow.
            phones = new List<string>();
            for (int i = 0; i < 5; i++) { CPX_CSD_ALLOWED_NUMBER param = new CPX_CSD_ALLOWED_NUMBER(i, ""); string s = "";
            if (device.GetParam(param)) { s = param.Get().Trim(); } if (s != "" && s != "B") { phones.Add(s); } }
            if (phones.Count == 0) { rdoRestMODEMAllowAll.Checked = true; } else if (phones.Count == 1 && phones[0].Equals("A")) { rdoRestMODEMDenyAll.Checked = true; } else {
                rdoMODEMAllowChoosen.Checked = true; _lxConfiguration.PhoneNumberMODEMAllow.Clear(); for (int i = 0; i < phones.Count; i++) { _lxConfiguration.PhoneNumberMODEMAllow.Add(new PhoneNumberNamePair(phones[i], ""));
                } RefreshPhoneMODEMAllowTable();
            }
            // Each validity period combo is set only when its own parameter was read.
            CPX_TEST_VP paramTestVP = new CPX_TEST_VP(""); if (device.GetParam(paramTestVP)) { setSMSValidyPeriodCombo(cmbSMSValidityPeriodServerTests, paramTestVP.Get()); }
            CPX_EVENT_VP paramEventVP = new CPX_EVENT_VP(""); if (device.GetParam(paramEventVP)) { setSMSValidyPeriodCombo(cmbSMSValidityPeriodServerEvents, paramEventVP.Get()); }
            CPX_USER_VP paramUserVP = new CPX_USER_VP(""); if (device.GetParam(paramUserVP)) { setSMSValidyPeriodCombo(cmbSMSValidityPeriodUserSMS, paramUserVP.Get()); }
            CPX_RESPONSE_VP paramResponseVP = new CPX_RESPONSE_VP(""); if (device.GetParam(paramResponseVP)) { setSMSValidyPeriodCombo(cmbSMSValidityPeriodCommandAnswers, paramResponseVP.Get()); }
            // Only bit 0 of the remote command parameter is shown; other bits are ignored.
            CPX_RCMD_ENABLE_PARAM paramRcmd = new CPX_RCMD_ENABLE_PARAM(0u); if (device.GetParam(paramRcmd)) { chkRemoteRCMD.Checked = (paramRcmd.Get() & 0x1) == 1; }
        }
        /// <summary>
        /// Fills the LX access tab. iGlobalOption is overwritten only when GLOBAL_OPTIONS is read;
        /// otherwise the caller's value passes through unchanged.
        /// </summary>
        private void PopulateGUIAccessLX(LxDevice device, ref UInt32 iGlobalOption)
        {
            PopulateGUI_setTxtBoxValue(device, new SERVER(""), txtAccIP); PopulateGUI_setTxtBoxValue(device, new PORT_NUMBER(""), txtAccServerPort);
            PopulateGUI_setTxtBoxValue(device, new SMS(""), txtAccServerPhoneNumber); PopulateGUI_setTxtBoxValue(device, new SERVER_SECONDARY(""), txtAccIPSec);
            PopulateGUI_setTxtBoxValue(device, new PORT_NUMBER_SECONDARY(""), txtAccServerPortSec); PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new CONNECTION_DELAY(0u), nudAccSMSTimeMode);
            PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new CONNECTION_DELAY_SECONDARY(0u), nudAccSMSTimeModeSec); PopulateGUI_setNumericUpDownValue(device, new CONNECTION_REPEATS(0u), nudAccConnAtempts);
            PopulateGUI_setNumericUpDownValue(device, new CONNECTION_REPEATS_SECONDARY(0u), nudAccConnAtemptsSec); PopulateGUI_setNumericUpDownValue(device, new SMSMODE_DELAY(0u), nudAccSMSCountMode);
            PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new GPRS_TEST_PERIOD(0u), nudAccTestGPRS); PopulateGUI_setNumericUpDownValue_TimeMS2M(device, new SMS_TEST_PERIOD(0u), nudAccTestSMS);
            // This checkbox value is provisional and is recomputed below once the working mode is
            // known.
            chkAccTestSMS.Checked = nudAccTestSMS.Value > 0; PopulateGUI_setTxtBoxValue(device, new APN(""), txtAccAPN); PopulateGUI_setTxtBoxValue(device, new UN(""), txtAccUserID);
            PopulateGUI_setTxtBoxValue(device, new PW(""), txtAccUserPassword); PopulateGUI_setTxtBoxValue(device, new DNS0(""), txtAccDNS1);
            PopulateGUI_setTxtBoxValue(device, new DNS1(""), txtAccDNS2); PopulateGUI_setTxtBoxValue(device, new PIN_CODE(""), txtAccPIN);
            // The service code passes through CheckAC before display, while the installer code is
            // shown as read.
            SERVICE_CODE paramAC = new SERVICE_CODE(""); if (device.GetParam(paramAC)) { txtAccServiceCode.Text = CheckAC(paramAC.Get()); }
            SERVICE_CODE_INSTALLER paramACI = new SERVICE_CODE_INSTALLER(""); if (device.GetParam(paramACI)) { txtAccServiceCodeInstaller.Text = paramACI.Get(); }
            GLOBAL_OPTIONS paramGO = new GLOBAL_OPTIONS(0u);
            if (device.GetParam(paramGO))
            {
                iGlobalOption = paramGO.Get();
                // The encoding radio button is checked when the MSK_OLD_PROTOCOL bit is clear, and
                // the second radio button takes the opposite state.
                rdoSecureProtEncoding.Checked = !IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_OLD_PROTOCOL);
                rdoSecureProtWithoutEncoding.Checked = !rdoSecureProtEncoding.Checked;
                chkRestEventsSendToServer.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_SMSLIMIT_EVENTS);
                chkSMSTest.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_SMSLIMIT_TEST);
                chkUsersSMS.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_SMSLIMIT_USER);
                chkRespForCommands.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_SMSLIMIT_CMD);
                rdoSecProtUDP.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_UDP);
                // Relies on txtAccIPSec being filled above. With no secondary IP the box is always
                // checked; otherwise it is checked only when the MSK_CONNECT_NEXT bit is clear.
                chkAccTryFromFirstIP.Checked = txtAccIPSec.Text.Trim().Length == 0 || !IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_CONNECT_NEXT);
                chkMonitNonVolatileEventsFIFO.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_NV_EVENTS_ENABLE);
                // Working mode comes from the phone number and the MSK_GPRS_MODE bit: phone
                // present with the bit clear gives index 0, phone present with the bit set gives
                // 1, and no phone with the bit set gives 2. No phone with the bit clear gives 3.
                bool isGPRSAddrValid = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_GPRS_MODE);
                if (!isGPRSAddrValid && txtAccServerPhoneNumber.Text.Length > 0) { cboAccDeviceWorkingMode.SelectedIndex = 0; } // SMS
                else if (txtAccServerPhoneNumber.Text.Length > 0 && isGPRSAddrValid != false) { cboAccDeviceWorkingMode.SelectedIndex = 1; } // Telefon i IP
                else if (txtAccServerPhoneNumber.Text.Length == 0 && isGPRSAddrValid != false) { cboAccDeviceWorkingMode.SelectedIndex = 2; } // IP
                else { cboAccDeviceWorkingMode.SelectedIndex = 3; } // nie skonfigurowano zdalnego monitoringu
                // Enables the combo for any configured mode. This code never disables it, even for
                // index 3.
                if (cboAccDeviceWorkingMode.SelectedIndex != 3) { if (!cboAccDeviceWorkingMode.Enabled) { cboAccDeviceWorkingMode.Enabled = true; } }
                chkFastSMS.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_FAST_SMS);
                // In IP-only mode (index 2), the SMS test stays unchecked even when a test period
                // is set.
                chkAccTestSMS.Checked = cboAccDeviceWorkingMode.SelectedIndex != 2 && nudAccTestSMS.Value > 0;
                // The EXSB bit is read only when the application is set up for EX201PV.
                if (_appSettings._isEX201PV) { chkEX201PVEXSBEnable.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_EXSB); }
            }
            DISCONNECT_TIMEOUT_SECONDARY paramDisconnectSec = new DISCONNECT_TIMEOUT_SECONDARY(0u);
            if (device.GetParam(paramDisconnectSec)) {
                // The raw value is converted with Functions.TenMiliSecondToSecond before it is
                // compared or displayed.
                decimal value = Functions.TenMiliSecondToSecond(paramDisconnectSec.Get());
                // A zero timeout clears and disables the option only when a secondary IP exists.
                // Zero with no secondary IP leaves both controls as they were.
                if (value == 0) { if (txtAccIPSec.Text.Trim().Length > 0) { chkDisconnectSecAfter.Checked = false; nudDisconnectSecAfter.Enabled = false; } }
                else { nudDisconnectSecAfter.Value = value < nudDisconnectSecAfter.Minimum ? nudDisconnectSecAfter.Minimum : value > nudDisconnectSecAfter.Maximum ? nudDisconnectSecAfter.Maximum : value; chkDisconnectSecAfter.Checked = true; }
            }
        }
        /// <summary>
        /// EX20 version of the access tab. It has no SMS, DNS or PIN fields. The APN, UN and PW
        /// parameters fill the address, mask and gateway boxes.
        /// </summary>
        private void PopulateGUIAccessEX(LxDevice device, ref UInt32 iGlobalOption)
        {
            PopulateGUI_setTxtBoxValue(device, new SERVER(""), txtAccIPEX20); PopulateGUI_setTxtBoxValue(device, new PORT_NUMBER(""), txtAccServerPortEX20);
            PopulateGUI_setTxtBoxValue(device, new SERVER_SECONDARY(""), txtAccIPSecEX20); PopulateGUI_setTxtBoxValue(device, new PORT_NUMBER_SECONDARY(""), txtAccServerPortSecEX20);
            PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new CONNECTION_DELAY(0u), nudAccTimeModeEX20);
            PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new CONNECTION_DELAY_SECONDARY(0u), nudAccTimeModeSecEX20);
            PopulateGUI_setNumericUpDownValue(device, new CONNECTION_REPEATS(0u), nudAccIPRepeatEX20);
            PopulateGUI_setNumericUpDownValue(device, new CONNECTION_REPEATS_SECONDARY(0u), nudAccIPRepeatSecEX20);
            PopulateGUI_setNumericUpDownValue_TimeMS2S(device, new GPRS_TEST_PERIOD(0u), nudAccTestNetEX20);
            PopulateGUI_setTxtBoxValue(device, new APN(""), txtAccAddressEX20); PopulateGUI_setTxtBoxValue(device, new UN(""), txtAccMaskEX20); PopulateGUI_setTxtBoxValue(device, new PW(""), txtAccGateEX20);
            rbtAccDHCPEX20.Checked = txtAccAddressEX20.Text.Equals("0.0.0.0"); rbtAccStaticEX20.Checked = !rbtAccDHCPEX20.Checked;
            SERVICE_CODE paramAC = new SERVICE_CODE(""); if (device.GetParam(paramAC)) { txtAccServiceCodeEX20.Text = CheckAC(paramAC.Get()); }
            SERVICE_CODE_INSTALLER paramACI = new SERVICE_CODE_INSTALLER(""); if (device.GetParam(paramACI)) { txtAccServiceCodeInstallerEX20.Text = paramACI.Get(); }
            GLOBAL_OPTIONS paramGO = new GLOBAL_OPTIONS(0u);
            // Only MSK_CONNECT_NEXT, and MSK_EXSB for EX201PV, are read from the options word
            // here. The first-IP rule is the same as on the LX tab.
            if (device.GetParam(paramGO)) { iGlobalOption = paramGO.Get(); chkAccTryFromFirstIPEX20.Checked = txtAccIPSecEX20.Text.Trim().Length == 0 || !IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_CONNECT_NEXT); if (_appSettings._isEX201PV) { chkEX201PVEXSBEnable.Checked = IfMaskTrueThenSetTrue(iGlobalOption, GLOBAL_OPTIONS.MSK_EXSB); } }
            DISCONNECT_TIMEOUT_SECONDARY paramDisconnectSec = new DISCONNECT_TIMEOUT_SECONDARY(0u);
            if (device.GetParam(paramDisconnectSec))
            {
                // The disconnect timeout is handled like the LX version, using the EX20 controls.
                decimal value = Functions.TenMiliSecondToSecond(paramDisconnectSec.Get());
                if (value == 0)
                {
                    if (txtAccIPSecEX20.Text.Trim().Length > 0) { chkDisconnectSecAfterEX20.Checked = false; nudDisconnectSecAfterEX20.Enabled = false; }
                }
                else
                {
                    // Clamped to the spinner range so that setting Value cannot throw.
                    nudDisconnectSecAfterEX20.Value = value < nudDisconnectSecAfterEX20.Minimum ? nudDisconnectSecAfterEX20.Minimum : value > nudDisconnectSecAfterEX20.Maximum ? nudDisconnectSecAfterEX20.Maximum : value;
                    chkDisconnectSecAfterEX20.Checked = true;
                }
            }
        }
        /// <summary>
        /// Writes one event code into a grid row. An empty value leaves the cells untouched.
        /// </summary>
        private void setDialerEventCode(bool isContactID, DataGridViewRow row, int colIdx, string value)
        {
            if (value.Length > 0)
            {
                if (isContactID)
                {
                    // After ConvertDTMF2CID, the last character is treated as a check digit and
                    // the rest as the key. For example, "1234567" gives key "123456" and check
                    // "7". The converted text must not be empty, or Substring throws.
                    value = Functions.ConvertDTMF2CID(value);
                    string key = value.Substring(0, value.Length - 1);
                    string CRC = value.Substring(value.Length - 1, 1);
                    string CRCInput = getCRCForContactID(key);
                    row.Cells[colIdx].Value = key; //set Key
                    // When getCRCForContactID(key) differs from the stored check character, the
                    // check cell is shown in red. The stored character is still written so the
                    // mismatch stays visible.
                    if (!CRCInput.Equals(CRC)) { row.Cells[colIdx + 1].Style.BackColor = Color.Red; }
                    row.Cells[colIdx + 1].Value = CRC;
                }
                else
                { row.Cells[colIdx].Value = value; } //set value
            }
        }
        /// <summary>
        /// True only when every bit of the mask is set. For example, value 0b0110 with mask 0b0010
        /// gives true, but with mask 0b1010 it gives false.
        /// </summary>
        private bool IfMaskTrueThenSetTrue(uint iValue, uint iMask) { return (iValue & iMask) == iMask; }
        /// <summary>
        /// Exact negation of IfMaskTrueThenSetTrue: true when any bit of the mask is clear.
        /// </summary>
        private bool IfMaskTrueThenSetFalse(uint iValue, uint iMask) { return (iValue & iMask) != iMask; }
    }
}
