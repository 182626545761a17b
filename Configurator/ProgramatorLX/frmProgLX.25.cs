/*
 * Event handlers and helpers behind several tabs of the programming form. On the device
 * customization tab, the settings can be saved to and loaded from .dcf files with BinaryFormatter;
 * on load a restricting binder accepts only a fixed set of types. On the AG access tab, the chosen
 * working mode enables or disables two groups of controls, and a fixed-size access point history
 * array in _appSettings is shifted on add and remove. Several numeric boxes tie their Minimum to
 * their Enabled state. The shared _bLoading flag stops handlers from overwriting values while a
 * configuration is being loaded.
 */
using Functions = Configurator.Functions;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZedGraph;
using ProgramatorLX.Konfiguracja;

namespace ProgramatorLX
{
    public partial class frmProgLX : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects the NO option for all eight numbered LX10 inputs and the T input in one click.
        /// </summary>
        private void btnIO_NO_LX10_Click(object sender, System.EventArgs e)
        {
            rdoIOInput1NO.Checked = true;
            rdoIOInput2NO.Checked = true;
            rdoIOInput3NO.Checked = true;
            rdoIOInput4NO.Checked = true;
            rdoIOInput5NO.Checked = true;
            rdoIOInput6NO.Checked = true;
            rdoIOInput7NO.Checked = true;
            rdoIOInput8NO.Checked = true;
            rdoIOInputTNO.Checked = true;
        }

        /// <summary>
        /// LX20 variant: only four numbered inputs plus T exist here, and each is set to NC.
        /// </summary>
        private void btnIO_NC_LX20_Click(object sender, System.EventArgs e)
        {
            rdoIOInput1NCLX20.Checked = true;
            rdoIOInput2NCLX20.Checked = true;
            rdoIOInput3NCLX20.Checked = true;
            rdoIOInput4NCLX20.Checked = true;
            rdoIOInputTNCLX20.Checked = true;
        }

        /// <summary>
        /// Same as the NC button, but selects NO for the four LX20 inputs and T.
        /// </summary>
        private void btnIO_NO_LX20_Click(object sender, System.EventArgs e)
        {
            rdoIOInput1NOLX20.Checked = true;
            rdoIOInput2NOLX20.Checked = true;
            rdoIOInput3NOLX20.Checked = true;
            rdoIOInput4NOLX20.Checked = true;
            rdoIOInputTNOLX20.Checked = true;
        }

        /// <summary>
        /// Checking automatic generation disables manual entry of the new PIN, its separator and
        /// the new service code. Unchecking enables them again. Their text is kept in both cases.
        /// </summary>
        private void chkDevCustWriteGenPIN_CheckedChanged(object sender, System.EventArgs e)
        {
            lblDevCustReadCurrentCodePINNew.Enabled = 
                txtDevCustWritePINNew.Enabled =
                lblDevCustReadCurrentCodePINNewSeparator.Enabled =
                txtDevCustWriteServiceCodeNew.Enabled = !chkDevCustWriteGenPIN.Checked;
        }
        
        /// <summary>
        /// Loads a .dcf file and hands the result to setDCSettings. If the chosen file no longer
        /// exists, nothing happens and no message is shown. Any failure, including a rejection by
        /// DCSettingsBinder, lands in the catch and is reported with the flag true.
        /// </summary>
        private void btnDevCustOpenConfig_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog odg = new OpenFileDialog();
            odg.DefaultExt = "dcf";
            odg.Filter = "Device customization files (*.dcf)|*.dcf";
            if (DialogResult.OK == odg.ShowDialog())
            {
                try
                {
                    if (System.IO.File.Exists(odg.FileName))
                    {
                        IFormatter formatter = new BinaryFormatter();
                        // The binder is consulted for every type named in the stream. It throws
                        // for disallowed types, which aborts Deserialize before setDCSettings is
                        // reached.
                        formatter.Binder = new DCSettingsBinder();
                        Stream stream = new FileStream(odg.FileName, FileMode.Open);
                        // The finally closes the file even when Deserialize throws; the exception
                        // still reaches the outer catch.
                        try
                        {
                            setDCSettings(formatter.Deserialize(stream));
                        }
                        finally
                        {
                            stream.Close();
                        }
                    }
                }
                catch (Exception E)
                {
                    Functions.ShowFileAccesException(E, odg.FileName, true);
                }
            }
        }

        /// <summary>
        /// Serializes the snapshot from getDCSettings into the chosen file. The dialog has already
        /// asked about overwriting, and FileMode.Create truncates an existing file. Failures are
        /// reported with the flag false, whereas loading uses true.
        /// </summary>
        private void btnDevCustSaveConfig_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog sdg = new SaveFileDialog();
            sdg.OverwritePrompt = true;
            sdg.DefaultExt = "dcf";
            sdg.Filter = "Device customization files (*.dcf)|*.dcf";
            if (DialogResult.OK == sdg.ShowDialog())
            {
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    Stream stream = new FileStream(sdg.FileName, FileMode.Create);
                    try
                    {
                        formatter.Serialize(stream, getDCSettings());
                    }
                    finally
                    {
                        stream.Close();
                    }
                }
                catch (Exception E)
                {
                    Functions.ShowFileAccesException(E, sdg.FileName, false);
                }
            }            
        }

        /// <summary>
        /// Switching to the default off-hook timing disables the value and its unit and parks the
        /// value at 0.
        /// </summary>
        private void radioOffhookDefault_Click(object sender, System.EventArgs e)
        {
            nudOffhookAfterValue.Enabled = false;
            lblOffhookAfterUnit.Enabled = false;
            // Enabled is cleared first, so nudOffhookAfterValue_ValueChanged does not lift this 0
            // up to its floor of 10.
            nudOffhookAfterValue.Value = 0;
            // Controls[1] is the edit part of the NumericUpDown. Blanking it shows an empty field
            // while Value stays 0.
            nudOffhookAfterValue.Controls[1].Text = "";
        }

        /// <summary>
        /// This runs only on the switch from the disabled state, so clicking an already selected
        /// option keeps the user's value. The preset of 500 is written before enabling.
        /// </summary>
        private void radioOffhookAfter_Click(object sender, System.EventArgs e)
        {
            if (!nudOffhookAfterValue.Enabled)
            {
                nudOffhookAfterValue.Value = 500;
                lblOffhookAfterUnit.Enabled = true;
                nudOffhookAfterValue.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps a floor of 10 only while the box is enabled. For example, typing 3 becomes 10,
        /// while the disabled value of 0 is left alone. The nested ValueChanged raised by writing
        /// 10 does not match the condition again.
        /// </summary>
        private void nudOffhookAfterValue_ValueChanged(object sender, System.EventArgs e)
        {
            if (nudOffhookAfterValue.Enabled && nudOffhookAfterValue.Value < 10)
            {
                nudOffhookAfterValue.Value = 10;
            }
        }

        /// <summary>
        /// LX20G copy of the default off-hook handler. Disabling before writing 0 keeps the floor
        /// of 10 from applying.
        /// </summary>
        private void radioOffhookDefaultLX20G_Click(object sender, System.EventArgs e)
        {
            nudOffhookAfterValueLX20G.Enabled = false;
            lblOffhookAfterUnitLX20G.Enabled = false;
            nudOffhookAfterValueLX20G.Value = 0;
            nudOffhookAfterValueLX20G.Controls[1].Text = "";
        }

        /// <summary>
        /// LX20G copy: the 500 preset is written only when coming from the disabled state.
        /// </summary>
        private void radioOffhookAfterLX20G_Click(object sender, System.EventArgs e)
        {
            if (!nudOffhookAfterValueLX20G.Enabled)
            {
                nudOffhookAfterValueLX20G.Value = 500;
                nudOffhookAfterValueLX20G.Enabled = true;
                lblOffhookAfterUnitLX20G.Enabled = true;
            }
        }

        /// <summary>
        /// LX20G copy of the floor of 10, which applies only while the box is enabled.
        /// </summary>
        private void nudOffhookAfterValueLX20G_ValueChanged(object sender, System.EventArgs e)
        {
            if (nudOffhookAfterValueLX20G.Enabled && nudOffhookAfterValueLX20G.Value < 10)
            {
                nudOffhookAfterValueLX20G.Value = 10;
            }
        }
        /// <summary>
        /// Captures the customization tab as a DeviceCustomizationSettings. Combo text uses "as
        /// string", so an empty selection is stored as null. DTMFDecode and ObjName store
        /// SelectedIndex, so an empty selection is stored as -1. ReadKind is FromPB if the phone
        /// radio is checked, else ViaModem if the modem radio is checked, else FromPBAndViaModem.
        /// The config file name comes from _appSettings.LastOpenedFile, not from this tab.
        /// </summary>
        private object getDCSettings()
        {
            return new DeviceCustomizationSettings()
            {
                Modem = cmbDevCustReadModem.SelectedItem as string,
                NewCode = this.txtDevCustWriteServiceCodeNew.Text,
                NewPIN = this.txtDevCustWritePINNew.Text,
                SOLTAZO = cmbDevCustWrite.SelectedItem as string,
                ReadKind = rbtDevCustReadPhone.Checked ? DeviceCustomizationSettings.ReadKindEnum.FromPB : 
                                                        (rbtDevCustReadModem.Checked ? DeviceCustomizationSettings.ReadKindEnum.ViaModem : 
                                                        DeviceCustomizationSettings.ReadKindEnum.FromPBAndViaModem),
                RS232 = cmbDevCustReadRS232.SelectedItem as string,
                SaveChanges = this.chkDevCustSaveChanges.Checked,
                SaveLog = this.chkDevCustSaveLog.Checked,
                UseCurrentConfig = this.chkDevCustWriteUseCurrConfig.Checked,
                GenerateRandomPINAndCode = this.chkDevCustWriteGenPIN.Checked, 
                
                CurrPIN = this.txtDevCustWritePIN.Text, 
                CurrCode = this.txtDevCustWriteServiceCode.Text,
                CurrentConfigFileName = this._appSettings.LastOpenedFile,
                DTMFDecode = this.cmbDevCustWriteOSMDTMF.SelectedIndex,
                ObjName = this.cmbDevCustWriteSOLTAZOObjName.SelectedIndex,
                DTMFAcct = this.chkDevCustWriteOSMDTMF.Checked,
                printerSettings = this._DevCustPrinterSettings,
                PrintPhoneLabel = this.chkDevCustPrinter.Checked,
                PrintObjPrefixLabel = this.txtDevCustReadPrinterPrefix.Text,
            };
        }
        /// <summary>
        /// Applies loaded settings to the tab. An object of any other type is ignored silently.
        /// </summary>
        private void setDCSettings(object obj)
        {
            DeviceCustomizationSettings dcSettings = obj as DeviceCustomizationSettings;
            if (dcSettings != null)
            {
                // Stored combo values are applied only if that exact item is still in the list.
                // For example, a port missing on this machine leaves the current selection as it
                // is.
                if (dcSettings.Modem != null && cmbDevCustReadModem.Items.Contains(dcSettings.Modem))
                {
                    cmbDevCustReadModem.SelectedItem = dcSettings.Modem;
                }
                if (dcSettings.SOLTAZO != null && cmbDevCustWrite.Items.Contains(dcSettings.SOLTAZO))
                {
                    cmbDevCustWrite.SelectedItem = dcSettings.SOLTAZO;
                }
                if (dcSettings.RS232 != null && cmbDevCustReadRS232.Items.Contains(dcSettings.RS232))
                {
                    cmbDevCustReadRS232.SelectedItem = dcSettings.RS232;
                }
                // The indices go back exactly as getDCSettings saved them, so a stored -1 clears
                // the selection.
                this.cmbDevCustWriteOSMDTMF.SelectedIndex = dcSettings.DTMFDecode;
                this.cmbDevCustWriteSOLTAZOObjName.SelectedIndex = dcSettings.ObjName;
                
                // Null strings from the file become empty text.
                this.txtDevCustWriteServiceCodeNew.Text = dcSettings.NewCode == null ? "" : dcSettings.NewCode;
                this.txtDevCustWritePINNew.Text = dcSettings.NewPIN == null ? "" : dcSettings.NewPIN;

                this.txtDevCustWritePIN.Text = dcSettings.CurrPIN == null ? "" : dcSettings.CurrPIN;
                this.txtDevCustWriteServiceCode.Text = dcSettings.CurrCode == null ? "" : dcSettings.CurrCode;

                this.chkDevCustSaveChanges.Checked = dcSettings.SaveChanges;
                this.chkDevCustSaveLog.Checked = dcSettings.SaveLog;
                // If this changes the check state, chkDevCustWriteGenPIN_CheckedChanged runs and
                // enables or disables the new PIN and code fields to match.
                this.chkDevCustWriteGenPIN.Checked = dcSettings.GenerateRandomPINAndCode;

                this.chkDevCustWriteOSMDTMF.Checked = dcSettings.DTMFAcct;

                // A ReadKind outside the three known values leaves the radio buttons unchanged.
                switch (dcSettings.ReadKind)
                {
                    case DeviceCustomizationSettings.ReadKindEnum.FromPB:
                        rbtDevCustReadPhone.Checked = true; break;
                    case DeviceCustomizationSettings.ReadKindEnum.ViaModem:
                        rbtDevCustReadModem.Checked = true; break;
                    case DeviceCustomizationSettings.ReadKindEnum.FromPBAndViaModem:
                        rbtDevCustReadPhoneAndModemThen.Checked = true; break;
                }
                // The checkbox is cleared first. It is set again only after ReadFromFile returns
                // null, which means success; otherwise the returned text is shown as a warning. If
                // the file is missing, the box stays cleared and no message appears.
                chkDevCustWriteUseCurrConfig.Checked = false;
                if (dcSettings.UseCurrentConfig && dcSettings.CurrentConfigFileName != null && 
                    dcSettings.CurrentConfigFileName.Length > 0)
                {
                    if (System.IO.File.Exists(dcSettings.CurrentConfigFileName))
                    {
                        string strError = ReadFromFile(dcSettings.CurrentConfigFileName);
                        if (strError == null)
                        {
                            chkDevCustWriteUseCurrConfig.Checked = true;
                            Functions.ShowInfoMessage(ResourceConstans.ActionOpenRead_SUCCESSFUL, ResourceConstans.Read);
                        }
                        else
                        {
                            Functions.ShowWarningMessage(strError, ResourceConstans.Read);
                        }
                        // ReadFromFile runs before this and may change the selected tab, so the
                        // customization tab is brought back after either outcome.
                        tabControl.SelectedTab = this.tabPageDeviceCustomization;
                    }
                }
                // A file without printer settings keeps the ones already held in
                // _DevCustPrinterSettings.
                if (dcSettings.printerSettings != null)
                {
                    _DevCustPrinterSettings = dcSettings.printerSettings;
                }
                this.chkDevCustPrinter.Checked = dcSettings.PrintPhoneLabel;
                this.txtDevCustReadPrinterPrefix.Text = dcSettings.PrintObjPrefixLabel;
            }
        }
        /// <summary>
        /// Binder used when loading .dcf files. Array types are reduced to their innermost element
        /// type, which is then checked. The element type passes if it comes from the settings
        /// assembly, this form's assembly or the System.Drawing assembly, or if it is a primitive,
        /// an enum, string, decimal or DateTime. For example, int[][] reduces to int and passes. A
        /// name that cannot be resolved leaves element null and ends in the exception.
        /// </summary>
        private sealed class DCSettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The "type, assembly" form lets Type.GetType look in the named assembly. Passing
                // false makes an unknown name return null instead of throwing.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                Type element = type;
                while (element != null && element.IsArray)
                {
                    element = element.GetElementType();
                }
                if (element != null &&
                    (element.Assembly == typeof(DeviceCustomizationSettings).Assembly ||
                     element.Assembly == typeof(frmProgLX).Assembly ||
                     element.Assembly == typeof(Point).Assembly ||
                     element.IsPrimitive || element.IsEnum ||
                     element == typeof(string) || element == typeof(decimal) || element == typeof(DateTime)))
                {
                    return type;
                }
                throw new SerializationException("Type not allowed in customization file: " + typeName);
            }
        }

        /// <summary>
        /// Resets the AG access tab to a blank default state. Colors go back to black, the stored
        /// history lists are attached through Functions.AddHistory, the text is cleared and the
        /// working mode is set to TCPIPWithSmsReset.
        /// </summary>
        private void PrepareAGTabAccess()
        {
            txtAGAccIP.ForeColor = txtAGAccServerPort.ForeColor = txtAGAccServerPhoneNumber.ForeColor = Color.Black;
            txtAGAccServerPortSec.ForeColor = Color.Black;
            lblAGAccAPN.ForeColor = Color.Black;

            Functions.AddHistory(ref txtAGAccIP, _appSettings.TabAccess.AccIPHistory);
            Functions.AddHistory(ref txtAGAccServerPort, _appSettings.TabAccess.AccServerPortHistory);
            Functions.AddHistory(ref txtAGAccServerPhoneNumber, _appSettings.TabAccess.AccServerPhoneNumberHistory);
            Functions.AddHistory(ref txtAGAccAPN, _appSettings.TabAccess.AccAPNHistory);
            Functions.AddHistory(ref txtAGAccUserID, _appSettings.TabAccess.AccUserIDHistory);
            Functions.AddHistory(ref txtAGAccUserPassword, _appSettings.TabAccess.AccUserPassHistory);
            Functions.AddHistory(ref txtAGAccDNS1, _appSettings.TabAccess.AccDNS1History);
            Functions.AddHistory(ref txtAGAccDNS2, _appSettings.TabAccess.AccDNS2History);
            Functions.AddHistory(ref txtAGAccServiceCode, _appSettings.TabAccess.AccServiceCodeHistory);
            // The selection is cleared before the access point list is refilled from _appSettings.
            cboAGAccAccessPointParamsList.SelectedIndex = -1;
            AddHistoryAPNList(ref cboAGAccAccessPointParamsList,
                              ref _appSettings.TabAccess.AccAccessPointParamsListHistory);
            txtAGAccIP.Text = txtAGAccServerPort.Text = "";
            // If clearing txtAGAccIPSec changes its text, TextAGHost_IPSec's handler runs and
            // disables every secondary-server control.
            txtAGAccIPSec.Text = txtAGAccServerPortSec.Text = "";
            txtAGAccServerPhoneNumber.Text = "";
            txtAGAccServiceCode.Text = "";
            txtAGAccAPN.Text = "";
            txtAGAccUserID.Text = "";
            txtAGAccUserPassword.Text = "";
            txtAGAccDNS1.Text = "";
            txtAGAccDNS2.Text = "";
            txtAGAccPIN.Text = "";
            lblAGAccServerPhoneNumber.ForeColor = Color.Black;
            // Assigning the index that is already selected raises no SelectedIndexChanged. In that
            // case the handler is called directly, so the enable and reset pass always runs.
            if (cboAGAccDeviceWorkingMode.SelectedIndex != (int)DeviceWorkingMode.TCPIPWithSmsReset)
            {
                cboAGAccDeviceWorkingMode.SelectedIndex = (int)DeviceWorkingMode.TCPIPWithSmsReset;
            }
            else
            {
                cboAGAccDeviceWorkingMode_SelectedIndexChanged(cboAGAccDeviceWorkingMode, null);
            }
            // These defaults are written after the mode handler, so they replace the values it
            // set. The connection attempts box may be disabled here, which lowers its Minimum to
            // 0; 3 is accepted either way.
            nudAGAccSMSTimeMode.Value = 70;
            nudAGAccSMSTimeModeSec.Value = 70;
            nudAGAccConnAtempts.Value = 3;
            nudAGAccConnAtemptsSec.Value = 3;
            nudAGDisconnectSecAfter.Value = 300;
            // If this changes the check state, chkAGDisconnectSecAfter_CheckedChanged runs too
            // and, when not loading, checks chkAGAccTryFromFirstIP.
            chkAGDisconnectSecAfter.Checked = true;
            chkAGFastSMS.Checked = false;
        }

        /// <summary>
        /// Minimum follows Enabled: 1 when enabled, 0 when disabled. Disabled code can therefore
        /// store 0, and raising Minimum on re-enable lifts a stored 0 to 1.
        /// </summary>
        private void nudAGAccSMSCountMode_EnabledChanged(object sender, EventArgs e)
        {
            if (nudAGAccSMSCountMode.Enabled)
            {
                nudAGAccSMSCountMode.Minimum = 1;
            }
            else
            {
                nudAGAccSMSCountMode.Minimum = 0;
            }
        }

        /// <summary>
        /// A value of 0 unchecks the test SMS box, and that box's handler then disables this
        /// control.
        /// </summary>
        private void nudAGAccTestSMS_ValueChanged(object sender, EventArgs e)
        {
            if (nudAGAccTestSMS.Value == 0)
            {
                chkAGAccTestSMS.Checked = false;
            }
        }

        /// <summary>
        /// Enables the test SMS value and its unit together with the checkbox. Outside loading it
        /// presets 10 when checked and 0 when unchecked; while loading, the values from the file
        /// are kept.
        /// </summary>
        private void chkAGAccTestSMS_CheckedChanged(object sender, EventArgs e)
        {
            nudAGAccTestSMS.Enabled = lblAGAccTestSMSUnit.Enabled = chkAGAccTestSMS.Checked;
            if (!_bLoading)
            {
                if (chkAGAccTestSMS.Checked)
                {
                    nudAGAccTestSMS.Value = 10;
                }
                else
                {
                    nudAGAccTestSMS.Value = 0;
                }
            }
        }

        /// <summary>
        /// The combo's SelectedIndex is cast straight to DeviceWorkingMode, so the item order must
        /// match the enum. PrepareControlsGPRS_ActiveGuard handles the server phone number and SMS
        /// test controls. PrepareControlsSMS_ActiveGuard handles the IP, port, APN and DNS
        /// controls. Both helpers write the SMS count box, so the second call decides its final
        /// state; in TCPIP, for example, it ends up disabled. Any other index, such as -1, only
        /// resets the label colors.
        /// </summary>
        private void cboAGAccDeviceWorkingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            DeviceWorkingMode mode = (DeviceWorkingMode)cboAGAccDeviceWorkingMode.SelectedIndex;
            switch (mode)
            {
                case DeviceWorkingMode.GPRSWithSmsReset:
                    PrepareControlsGPRS_ActiveGuard(true);
                    PrepareControlsSMS_ActiveGuard(false);
                    // chkAGFastSMS is set after both helpers, because the phone-number helper also
                    // writes it.
                    chkAGFastSMS.Enabled = false;
                    grpAGAdvWatchGPRS.Enabled = false;
                    break;
                case DeviceWorkingMode.TCPIPWithSmsReset:
                    PrepareControlsSMS_ActiveGuard(true);
                    PrepareControlsGPRS_ActiveGuard(true);
                    chkAGFastSMS.Enabled = true;
                    grpAGAdvWatchGPRS.Enabled = true;
                    break;
                case DeviceWorkingMode.TCPIP:
                    PrepareControlsSMS_ActiveGuard(true);
                    PrepareControlsGPRS_ActiveGuard(false);
                    chkAGFastSMS.Enabled = false;
                    grpAGAdvWatchGPRS.Enabled = true;
                    break;
            }
            lblAGAccIP.ForeColor = Color.Black;
            lblAGAccServerPortSec.ForeColor = lblAGAccServerPort.ForeColor = Color.Black;
            lblAGAccServerPhoneNumber.ForeColor = Color.Black;
        }

        /// <summary>
        /// Looks for the selected name in the fixed-size history array and copies that entry's APN,
        /// user, password and DNS values into the text boxes. The first match wins. If nothing
        /// matches, or the combo text is empty, the fields are left as they are.
        /// </summary>
        private void cboAGAccAccessPointParamsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Functions.TextIsNotNull(cboAGAccAccessPointParamsList.Text))
            {
                for (int index = 0; index < AppSettings.CONST_MAX_HISTORY; index++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName) &&
                         _appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName.Equals(cboAGAccAccessPointParamsList.Text))
                    {
                        txtAGAccAPN.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[index].APN;
                        txtAGAccUserID.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[index].UserID;
                        txtAGAccUserPassword.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[index].UserPass;
                        txtAGAccDNS1.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[index].DNS1;
                        txtAGAccDNS2.Text = _appSettings.TabAccess.AccAccessPointParamsListHistory[index].DNS2;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables the phone number and SMS test and count controls together.
        /// </summary>
        private void PrepareControlsGPRS_ActiveGuard(bool bIsEnabled)
        {
            lblAGAccServerPhoneNumber.Enabled = txtAGAccServerPhoneNumber.Enabled = bIsEnabled;
            // Changing this check state runs chkAGAccTestSMS_CheckedChanged, which outside loading
            // already writes 10 or 0. The writes below set the same values again.
            chkAGAccTestSMS.Checked = bIsEnabled;
            chkAGAccTestSMS.Enabled = bIsEnabled;
            lblAGAccSMSCountMode.Enabled = nudAGAccSMSCountMode.Enabled = bIsEnabled;
            nudAGAccTestSMS.Enabled = bIsEnabled;
            chkAGFastSMS.Enabled = bIsEnabled;
            nudAGAccSMSCountMode.ForeColor = Color.Black;
            if (!_bLoading)
            {
                if (!bIsEnabled)
                {
                    txtAGAccServerPhoneNumber.Text = "";
                    nudAGAccSMSCountMode.Value = 0;
                    nudAGAccTestSMS.Value = 0;
                }
                else
                {
                    nudAGAccTestSMS.Value = 10;
                }
            }
        }

        /// <summary>
        /// bEnableExtra, read from the secondary IP box before anything changes, gates the
        /// secondary-server controls. With bIsEnabled false, everything is off. With bIsEnabled
        /// true and a blank secondary IP, only the primary controls are on.
        /// </summary>
        private void PrepareControlsSMS_ActiveGuard(bool bIsEnabled)
        {
            bool bEnableExtra = txtAGAccIPSec.Text.Trim().Length > 0;
            lblAGAccIPSec.Enabled = lblAGAccIP.Enabled = txtAGAccIPSec.Enabled = txtAGAccIP.Enabled = bIsEnabled;
            lblAGAccServerPort.Enabled = txtAGAccServerPort.Enabled = bIsEnabled;

            cboAGAccAccessPointParamsList.Enabled = btnAGAccAccessPointAdd.Enabled =
                btnAGAccessAccessPointRemove.Enabled = bIsEnabled;

            lblAGAccAPN.Enabled = txtAGAccAPN.Enabled = bIsEnabled;
            lblAGAccUserID.Enabled = txtAGAccUserID.Enabled = bIsEnabled;
            lblAGAccUserPassword.Enabled = txtAGAccUserPassword.Enabled = bIsEnabled;
            lblAGAccDNS1.Enabled = txtAGAccDNS1.Enabled = bIsEnabled;
            lblAGAccDNS2.Enabled = txtAGAccDNS2.Enabled = bIsEnabled;
            lblAGAccTestGPRS.Enabled = nudAGAccTestGPRS.Enabled = lblAGAccTestGPRSUnit.Enabled = bIsEnabled;
            lblAGAccSMSTimeMode.Enabled = nudAGAccSMSTimeMode.Enabled = lblAGAccSMSTimeModeUnit.Enabled = bIsEnabled;
            lblAGAccSMSCountMode.Enabled = nudAGAccSMSCountMode.Enabled = bIsEnabled;

            nudAGAccConnAtempts.Enabled = bIsEnabled ? bEnableExtra : false;
            chkAGAccTryFromFirstIP.Enabled = bIsEnabled ? bEnableExtra : false;
            nudAGAccConnAtempts.Enabled = lblAGAccIPRepeat.Enabled = bIsEnabled ? bEnableExtra : false;
            nudAGAccConnAtemptsSec.Enabled = lblAGAccIPRepeatSec.Enabled = bIsEnabled ?bEnableExtra : false;
            lblAGAccServerPortSec.Enabled = txtAGAccServerPortSec.Enabled = bIsEnabled ? bEnableExtra : false;
            lblAGAccSMSTimeModeSec.Enabled = nudAGAccSMSTimeModeSec.Enabled = bIsEnabled ? bEnableExtra : false;
            nudAGDisconnectSecAfter.Enabled = bIsEnabled ? bEnableExtra : false;
            lblAGDisconnectSecAfterUnit.Enabled = lblAGAccSMSTimeModeSecUnit.Enabled = bIsEnabled ? bEnableExtra : false;
            chkAGDisconnectSecAfter.Enabled = bIsEnabled ? bEnableExtra : false;
            // Outside loading, the values are reset to match the minimums that the EnabledChanged
            // handlers apply. The SMS count becomes 0 when disabled and 1 when enabled, and the
            // SMS time is 70 in both branches.
            if (!_bLoading)
            {
                if (!bIsEnabled)
                {
                    txtAGAccIP.Text = "";
                    txtAGAccServerPort.Text = "";
                    txtAGAccAPN.Text = "";
                    txtAGAccUserID.Text = "";
                    txtAGAccUserPassword.Text = "";
                    txtAGAccDNS1.Text = "";
                    txtAGAccDNS2.Text = "";
                    nudAGAccSMSCountMode.Value = 0;
                    nudAGAccTestGPRS.Value = 60;
                    nudAGAccSMSTimeMode.Value = 70;
                }
                else
                {
                    nudAGAccSMSTimeMode.Value = 70;
                    nudAGAccTestGPRS.Value = 60;
                    nudAGAccSMSCountMode.Value = 1;
                }
            }
        }

        /// <summary>
        /// Opens the add-access-point dialog, which receives the history array by ref. An empty
        /// returned name leaves the history unchanged. Otherwise every field moves from slot i-1 to
        /// slot i, working from the end, so the last slot's old contents are overwritten. Slot 0
        /// then gets the current text boxes and the new name, and the combo is rebuilt from the
        /// non-empty names.
        /// </summary>
        private void btnAGAccAccessPointAdd_Click(object sender, EventArgs e)
        {
            Configurator.forms.frmAccessPointHistoryAdd frm = new Configurator.forms.frmAccessPointHistoryAdd();
            frm.Init(this);
            frm.SetMessage(ref _appSettings.TabAccess.AccAccessPointParamsListHistory);
            frm.ShowDialog();
            if (frm.AccessPointName.Length > 0)
            {
                for (int index = AppSettings.CONST_MAX_HISTORY - 1; index > 0; index--)
                {
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[index].APN =
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index - 1].APN;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[index].UserID =
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index - 1].UserID;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[index].UserPass =
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index - 1].UserPass;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[index].DNS1 =
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index - 1].DNS1;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[index].DNS2 =
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index - 1].DNS2;
                    _appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName =
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index - 1].ItemName;
                }
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].APN = txtAGAccAPN.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserID = txtAGAccUserID.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].UserPass = txtAGAccUserPassword.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS1 = txtAGAccDNS1.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].DNS2 = txtAGAccDNS2.Text;
                _appSettings.TabAccess.AccAccessPointParamsListHistory[0].ItemName = frm.AccessPointName;
                cboAGAccAccessPointParamsList.Items.Clear();
                for (int index = 0; index < AppSettings.CONST_MAX_HISTORY; index++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName))
                    {
                        cboAGAccAccessPointParamsList.Items.Add(
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName);
                    }
                }
            }
        }

        /// <summary>
        /// The combo index is used directly as the array index. This relies on the non-empty names
        /// sitting at the front of the array in list order, which the add and remove code keep.
        /// Entries from selIndex onward move up by one. For example, removing index 1 of A, B, C
        /// gives A, C. After the loop, index equals CONST_MAX_HISTORY-1, and only that slot's
        /// ItemName is nulled, which hides it from the rebuilt list.
        /// </summary>
        private void btnAGAccessAccessPointRemove_Click(object sender, EventArgs e)
        {
            int selIndex = cboAGAccAccessPointParamsList.SelectedIndex;
            if (selIndex > -1 && selIndex < AppSettings.CONST_MAX_HISTORY)
            {
                int index = 0;
                for (; index < AppSettings.CONST_MAX_HISTORY - 1; index++)
                {
                    if (index >= selIndex)
                    {
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index].APN =
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index + 1].APN;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index].UserID =
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index + 1].UserID;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index].UserPass =
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index + 1].UserPass;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index].DNS1 =
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index + 1].DNS1;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index].DNS2 =
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index + 1].DNS2;
                        _appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName =
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index + 1].ItemName;
                    }
                }
                _appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName = null;
                cboAGAccAccessPointParamsList.Items.Clear();
                index = 0;
                for (; index < AppSettings.CONST_MAX_HISTORY; index++)
                {
                    if (Functions.TextIsNotNull(_appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName))
                    {
                        cboAGAccAccessPointParamsList.Items.Add(
                            _appSettings.TabAccess.AccAccessPointParamsListHistory[index].ItemName);
                    }
                }
            }
        }

        /// <summary>
        /// The SMS time floor of 70 applies only while the box is enabled; disabled, it can hold 0.
        /// </summary>
        private void nudAGAccSMSTimeMode_EnabledChanged(object sender, EventArgs e)
        {
            if (nudAGAccSMSTimeMode.Enabled)
            {
                nudAGAccSMSTimeMode.Minimum = 70;
            }
            else
            {
                nudAGAccSMSTimeMode.Minimum = 0;
            }
        }

        /// <summary>
        /// The connection attempts floor is 1 while enabled and 0 while disabled.
        /// </summary>
        private void nudAGAccConnAtempts_EnabledChanged(object sender, EventArgs e)
        {
            if (nudAGAccConnAtempts.Enabled)
            {
                nudAGAccConnAtempts.Minimum = 1;
            }
            else
            {
                nudAGAccConnAtempts.Minimum = 0;
            }
        }

        /// <summary>
        /// The disconnect timer is enabled only when this box is checked and a secondary IP is
        /// entered. Enabled is written before Value, so its EnabledChanged handler has already
        /// adjusted Minimum; for example, unchecking lowers the minimum to 0 before 0 is written.
        /// Outside loading, checking also checks chkAGAccTryFromFirstIP.
        /// </summary>
        private void chkAGDisconnectSecAfter_CheckedChanged(object sender, EventArgs e)
        {
            nudAGDisconnectSecAfter.Enabled = chkAGDisconnectSecAfter.Checked && txtAGAccIPSec.Text.Trim().Length > 0;
            if (chkAGDisconnectSecAfter.Checked)
            {
                nudAGDisconnectSecAfter.Value = 300;
            }
            else
            {
                nudAGDisconnectSecAfter.Value = 0;
            }
            if (!_bLoading && chkAGDisconnectSecAfter.Checked)
            {
                chkAGAccTryFromFirstIP.Checked = true;
            }
        }

        /// <summary>
        /// The secondary SMS time has a minimum of 70 when enabled and 0 when disabled, like the
        /// primary one.
        /// </summary>
        private void nudAGAccSMSTimeModeSec_EnabledChanged(object sender, EventArgs e)
        {
            if (nudAGAccSMSTimeModeSec.Enabled)
            {
                nudAGAccSMSTimeModeSec.Minimum = 70;
            }
            else
            {
                nudAGAccSMSTimeModeSec.Minimum = 0;
            }
        }

        /// <summary>
        /// The secondary attempts count has a minimum of 1 when enabled and 0 when disabled.
        /// </summary>
        private void nudAGAccConnAtemptsSec_EnabledChanged(object sender, EventArgs e)
        {
            if (nudAGAccConnAtemptsSec.Enabled)
            {
                nudAGAccConnAtemptsSec.Minimum = 1;
            }
            else
            {
                nudAGAccConnAtemptsSec.Minimum = 0;
            }
        }

        /// <summary>
        /// The disconnect timer has a minimum of 60 seconds when enabled, and 0 when disabled so
        /// that 0 can be stored.
        /// </summary>
        private void nudAGDisconnectSecAfter_EnabledChanged(object sender, EventArgs e)
        {
            if(nudAGDisconnectSecAfter.Enabled)
            {
                nudAGDisconnectSecAfter.Minimum = 60;
            }
            else
            {
                nudAGDisconnectSecAfter.Minimum = 0;
            }
        }

        /// <summary>
        /// Shared by the PIN boxes; the sender must be a TextBox or the cast throws.
        /// </summary>
        private void TextPIN_TextChanged(object sender, System.EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Functions.TextFormatNumericWithLeadingZeroes(ref txt);
        }

        /// <summary>
        /// Reformats the secondary host text, then enables or disables every secondary-server
        /// control based only on whether the trimmed text is non-empty. The working mode is not
        /// consulted here.
        /// </summary>
        private void TextAGHostIPSec_TextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            Functions.TextFormatHostIP(ref txtBox);
            bool bEnable = txtBox.Text.Trim().Length > 0;
            lblAGAccServerPortSec.Enabled = txtAGAccServerPortSec.Enabled = bEnable;
            chkAGAccTryFromFirstIP.Enabled = bEnable;
            lblAGAccSMSTimeModeSec.Enabled = nudAGAccSMSTimeModeSec.Enabled = bEnable;
            lblAGAccIPRepeat.Enabled = nudAGAccConnAtempts.Enabled = bEnable;
            lblAGAccIPRepeatSec.Enabled = nudAGAccConnAtemptsSec.Enabled = bEnable;
            nudAGDisconnectSecAfter.Enabled = bEnable;
            lblAGAccIPRepeat.Enabled = nudAGAccConnAtempts.Enabled = bEnable;
            lblAGAccIPRepeatSec.Enabled = nudAGAccConnAtemptsSec.Enabled = bEnable;
            chkAGDisconnectSecAfter.Enabled = bEnable;
        }

        /// <summary>
        /// The default key disables and clears the custom GPRS key, then refreshes its
        /// characters-left label.
        /// </summary>
        private void chkAGGPRSKeyDefault_CheckedChanged(object sender, EventArgs e)
        {
            txtAGSecureKeyGPRS.Enabled = !chkAGGPRSKeyDefault.Checked;
            if (!txtAGSecureKeyGPRS.Enabled)
            {
                txtAGSecureKeyGPRS.Text = "";
            }
            checkCharsLeft(ref lblAGGPRSCharsLeft, ref txtAGSecureKeyGPRS);
        }

        /// <summary>
        /// SMS counterpart: the default key disables and clears the custom key, and the counter is
        /// refreshed.
        /// </summary>
        private void chkAGSMSKeyDefault_CheckedChanged(object sender, EventArgs e)
        {
            txtAGSecureKeySMS.Enabled = !chkAGSMSKeyDefault.Checked;
            if (!txtAGSecureKeySMS.Enabled)
            {
                txtAGSecureKeySMS.Text = "";
            }
            checkCharsLeft(ref lblAGSMSCharsLeft, ref txtAGSecureKeySMS);
        }

        /// <summary>
        /// Outside loading, both keys are cleared. The default boxes are always checked and the key
        /// fields disabled. If a box was unchecked, checking it runs its handler, which clears that
        /// key even while loading.
        /// </summary>
        private void PrepareAGTabTransmision()
        {
            if (!_bLoading)
            {
                txtAGSecureKeyGPRS.Text = "";
                txtAGSecureKeySMS.Text = "";
            }
            chkAGGPRSKeyDefault.Checked = true;
            chkAGSMSKeyDefault.Checked = true;
            txtAGSecureKeySMS.Enabled = false;
            txtAGSecureKeyGPRS.Enabled = false;
        }

        /// <summary>
        /// Shared by both key boxes. The text is passed through Functions.TextFormatHex with 63. A
        /// reference comparison picks which characters-left label to refresh.
        /// </summary>
        private void TextAGHex_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            Functions.TextFormatHex(ref textBox, 63);
            if (textBox == txtAGSecureKeyGPRS)
            {
                checkCharsLeft(ref lblAGGPRSCharsLeft, ref txtAGSecureKeyGPRS);
            }
            else if (textBox == txtAGSecureKeySMS)
            {
                checkCharsLeft(ref lblAGSMSCharsLeft, ref txtAGSecureKeySMS);
            }
        }
    }
}
