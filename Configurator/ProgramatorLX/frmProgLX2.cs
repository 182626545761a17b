/*
 * Event handlers and helpers for several configuration tabs of the device programmer form. They
 * keep dependent controls enabled, ranged and mirrored as the user edits, and they build and edit
 * byte messages for serial test traffic and custom counters. A counter test message is held twice:
 * as raw bytes in its text box's Tag, and as escaped text in which a non-printable byte appears as
 * a backslash plus two hex digits. The shared flag skipTxtRS232TestMessageChangedForEcCounters is
 * set while code rewrites those boxes, so their TextChanged handlers neither reparse nor
 * regenerate. A grid row kept in txtCustomCounterSN.Tag marks the counter row being edited, and
 * edits are written back into it.
 */
using Functions = Configurator.Functions;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;
using ProgramatorLX.Properties;
using System.Globalization;
using System.Security.Cryptography;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        #region // TAB PodladSMSowe

        /// <summary>
        /// Shows how many of 63 characters remain in the box, or blanks the label when the box is
        /// disabled. With 60 characters typed the label reads 3; over 63 the count goes negative.
        /// </summary>
        private void checkCharsLeft(ref System.Windows.Forms.Label lbl, ref System.Windows.Forms.TextBox txtBox)
        {
            if (txtBox.Enabled)
            {
                // Example: Text.Length 63 gives 0 and a Silver background; any other count,
                // negative ones included, gives Salmon.
                int chars_left = 63 - txtBox.Text.Length;
                lbl.Text = chars_left.ToString();
                if (chars_left == 0)
                    lbl.BackColor = Color.Silver;
                else
                    lbl.BackColor = Color.Salmon;
            }
            else
            {
                lbl.Text = "";
                lbl.BackColor = Color.Silver;
            }
        }

        private void nudAdvWatchGSMReset_ValueChanged(object sender, EventArgs e)
        {
            // A zero period is paired with an unchecked enable box, so setting the value to 0 also
            // clears the matching checkbox.
            if (this.nudAdvWatchGSMReset.Value == 0)
                this.chkAdvWatchGSMEnabled.Checked = false;
        }

        private void nudAdvWatchGPRSReset_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as the GSM reset: value 0 turns the GPRS watch off.
            if (this.nudAdvWatchGPRSReset.Value == 0)
                this.chkAdvWatchGPRSEnabled.Checked = false;
        }

        private void nudRestMaxSMS_ValueChanged(object sender, EventArgs e)
        {
            // Zero maximum SMS count clears the limit checkbox.
            if (this.nudRestMaxSMS.Value == 0)
                chkRestMaxSMS.Checked = false;
        }

        private void nudRestResetCounter_ValueChanged(object sender, EventArgs e)
        {
            if (this.nudRestResetCounter.Value == 0)
                chkRestMaxSMS.Checked = false;
        }

        private void tabControlSMS_Selected(object sender, TabControlEventArgs e)
        {
            // The SMS table is rebuilt only when its dataset tab becomes selected, not on every
            // tab switch.
            if (this.tabControlSMS.SelectedTab == this.tabSMSDataset)
                RefreshSMSTableNew();
        }

        #endregion

        #region // TAB Parametry monitorowania

        private void mFileArchivization_Click(object sender, EventArgs e)
        {
            // The two menu items act as an on/off pair: whichever was clicked, the other is set to
            // the opposite state, so exactly one stays checked.
            if (sender == this.mFileArchivizationOn)
                this.mFileArchivizationOff.Checked = !this.mFileArchivizationOn.Checked;
            else
                this.mFileArchivizationOn.Checked = !this.mFileArchivizationOff.Checked;

            // The On item's state is the value kept, whichever item was clicked.
            _appSettings._isFileArchivizationOn = this.mFileArchivizationOn.Checked;

            // The setting is written to the stored settings right away rather than on form close.
            SaveSettingsBinary(ref _appSettings);
        }

        #endregion

        #region // TAB Monitorowanie

        #region // TAB Monitorowanie SEC
        private void TextHostIPSec_TextChanged(object sender, EventArgs e)
        {
            // Sender is cast, so this handler must only be attached to TextBox controls.
            TextBox txt = (TextBox)sender;
            Functions.TextFormatHostIP(ref txt);
            // Whitespace-only text counts as empty, so every secondary-server control below stays
            // disabled until a real host is entered.
            bool ipSecNotEmpty = (txt.Text.Trim().Length > 0);
            // Chained assignment: label and input get the same Enabled value in one statement.
            this.lblAccServerPortSec.Enabled = this.txtAccServerPortSec.Enabled = ipSecNotEmpty;
            this.chkAccTryFromFirstIP.Enabled = ipSecNotEmpty;
            this.lblAccSMSTimeModeSec.Enabled = this.nudAccSMSTimeModeSec.Enabled = ipSecNotEmpty;
            // The primary attempt counter is enabled together with the secondary one, and only
            // when a secondary host exists.
            this.lblAccIPRepeat.Enabled = this.nudAccConnAtempts.Enabled = ipSecNotEmpty;
            this.lblAccIPRepeatSec.Enabled = this.nudAccConnAtemptsSec.Enabled = ipSecNotEmpty;

            // The disconnect period needs both a secondary host and its checkbox; the checkbox
            // itself needs only the host.
            this.nudDisconnectSecAfter.Enabled = ipSecNotEmpty && this.chkDisconnectSecAfter.Checked;
            this.chkDisconnectSecAfter.Enabled = ipSecNotEmpty;
            
        }

        private void txtAccServerPortSec_TextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            Functions.TextFormatPort(ref txt);
        }

        private void nudAccSMSTimeModeSec_EnabledChanged(object sender, EventArgs e)
        {
            // Enabling raises the allowed minimum to 70, and NumericUpDown lifts a lower current
            // Value up to the new Minimum, so a stored 0 becomes 70 as soon as the control is
            // enabled. Disabling drops the minimum back to 0 so a zero value can be shown.
            if (nudAccSMSTimeModeSec.Enabled == true)
                nudAccSMSTimeModeSec.Minimum = 70;
            else
                nudAccSMSTimeModeSec.Minimum = 0;
        }

        private void nudAccConnAtempts_EnabledChanged(object sender, EventArgs e)
        {
            // An enabled attempt counter must be at least 1; a disabled one may hold 0.
            if (nudAccConnAtempts.Enabled == true)
                nudAccConnAtempts.Minimum = 1;
            else
                nudAccConnAtempts.Minimum = 0;
        }

        private void nudAccConnAtemptsSec_EnabledChanged(object sender, EventArgs e)
        {
            if (nudAccConnAtemptsSec.Enabled == true)
                nudAccConnAtemptsSec.Minimum = 1;
            else
                nudAccConnAtemptsSec.Minimum = 0;
        }
        private void nudDisconnectSecAfter_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void chkDisconnectSecAfter_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the rule in TextHostIPSec_TextChanged: the period is editable only with a
            // non-empty secondary host and this box checked.
            this.nudDisconnectSecAfter.Enabled = this.chkDisconnectSecAfter.Checked && (this.txtAccIPSec.Text.Trim().Length > 0);

            // Disconnecting from the secondary server requires trying from the first IP, so
            // checking this forces that option on. _bLoading suppresses the coupling while stored
            // settings are being loaded, so loaded values are kept as they are.
            if (!_bLoading && chkDisconnectSecAfter.Checked)
                chkAccTryFromFirstIP.Checked = true;

        }

        private void chkAccTryFromFirstIP_CheckedChanged(object sender, EventArgs e)
        {
            // Counterpart of the rule above: turning off try-from-first-IP also clears
            // disconnect-after, except during loading.
            if (!_bLoading && !chkAccTryFromFirstIP.Checked)
                chkDisconnectSecAfter.Checked = false;
        }

        #endregion
        #region // TAB Monitorowanie RS232
        private void chkRS232CheckTests_CheckedChanged(object sender, System.EventArgs e)
        {
            // Every test-check field follows the main checkbox.
            this.txtRS232TestMessage.Enabled = this.chkRS232CheckTests.Checked;
            this.lblRS232TestMessage.Enabled = this.chkRS232CheckTests.Checked;
            this.lblRS232TestMessageCheckPeriod.Enabled = this.chkRS232CheckTests.Checked;
            this.nudRS232TestMessageCheckPeriod.Enabled = this.chkRS232CheckTests.Checked;
            this.lblRS232TestMessageCheckPeriodUnits.Enabled = this.chkRS232CheckTests.Checked;
            this.chkRS232RemoveTests.Enabled = this.chkRS232CheckTests.Checked;
            
            // Keeps the custom counter tab's check-tests box in step. Its handler sets this box
            // back to the same value, and the loop stops because CheckedChanged fires only on a
            // real change.
            this.chkCustomCounterCheckTests.Checked = this.chkRS232CheckTests.Checked;
        }
        
        /// <summary>
        /// Appends one byte to the message kept in the text box's Tag, the byte value being the
        /// selected menu index (index 13 appends 0x0D). Nothing is added once 32 bytes are stored.
        /// </summary>
        private void tscbRS232AddChar_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte[] tmp = (byte[])txtRS232TestMessage.Tag;
            if (tmp == null || tmp.Length < 32)
            {
                // A null Tag starts a one-byte array; otherwise the old bytes are copied into an
                // array one longer, leaving the last slot free for the new byte.
                byte[] new_tmp = new byte[tmp == null ? 1 : tmp.Length+1];
                for (int i = 0; tmp!=null && i<tmp.Length; i++)
                    new_tmp[i] = tmp[i];
                new_tmp[new_tmp.Length - 1] = (byte)tscbRS232AddChar.SelectedIndex;
                txtRS232TestMessage.Tag = new_tmp;
                txtBoxBinaryHelper.updateTxt(txtRS232TestMessage, 32);
            }
            // The character menu is hidden whether or not a byte was appended.
            cmnRS232TestMessage.Visible = false;
        }

        private void txtRS232TestMessage_TextChanged(object sender, EventArgs e)
        {
            txtBoxBinaryHelper.OnTextChanged(sender as TextBox, 32);
        }

        private void checkBoxRS232NormalTransparent_CheckedChanged(object sender, EventArgs e)
        {
            EnableRS232Controls(((CheckBox)sender).Checked);
        }
        private void updateTxtCountersCheckTestMessage(TextBox txtBox)
        {
            // The flag is set while Text is rewritten so the counter TextChanged handlers do not
            // parse the text again.
            skipTxtRS232TestMessageChangedForEcCounters = true;
            txtBox.Text = "";
            byte[] bytes = (byte[])txtBox.Tag;
            txtBox.Text = getEscapedBytesECMessage(bytes);
            // Colour reflects the stored length: under 32 bytes white, exactly 32 (full) orange,
            // more red.
            if (bytes == null || bytes.Length < 32)
                txtBox.BackColor = Color.White;
            else if (bytes.Length == 32)
                txtBox.BackColor = Color.Orange;
            else
                txtBox.BackColor = Color.Red;
            skipTxtRS232TestMessageChangedForEcCounters = false;
        }
     
        #endregion

        #region // TAB Monitorowanie steruj±ce LX20

        private void chkPhoneLineMonitExtVolLevel_CheckedChanged(object sender, EventArgs e)
        {
            this.lblPhoneLineMinExtVolTime.Enabled = this.chkPhoneLineMonitExtVolLevel.Checked;
            this.nudPhoneLineMinExtVolTime.Enabled = this.chkPhoneLineMonitExtVolLevel.Checked;
            this.lblPhoneLineMinExtVolTimeUnit.Enabled = this.chkPhoneLineMonitExtVolLevel.Checked;
        }

        private void chkPhoneLineReportOffhookTimeout_CheckedChanged(object sender, EventArgs e)
        {
            this.nudPhoneLineReportOffhookTimeout.Enabled = this.chkPhoneLineReportOffhookTimeout.Checked;
            this.lblPhoneLineReportOffhookTimeoutUnit.Enabled = this.chkPhoneLineReportOffhookTimeout.Checked;
        }

        private void chkPhoneLineReportOffhookIdle_CheckedChanged(object sender, EventArgs e)
        {
            this.nudPhoneLineReportOffhookIdle.Enabled = this.chkPhoneLineReportOffhookIdle.Checked;
            this.lblPhoneLineReportOffhookIdleUnit.Enabled = this.chkPhoneLineReportOffhookIdle.Checked;
        }

        private void chkPhoneLineGenDialtone_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbPhoneLineGenDialtone.Enabled = this.chkPhoneLineGenDialtone.Checked;
            this.lblPhoneLineGenDialtoneUnit.Enabled = this.chkPhoneLineGenDialtone.Checked;
        }

        private void chkPhoneLineReportOffhookTimeoutLX20G_CheckedChanged(object sender, EventArgs e)
        {
            this.nudPhoneLineReportOffhookTimeoutLX20G.Enabled = this.chkPhoneLineReportOffhookTimeoutLX20G.Checked;
            this.lblPhoneLineReportOffhookTimeoutUnitLX20G.Enabled = this.chkPhoneLineReportOffhookTimeoutLX20G.Checked;
        }

        private void chkPhoneLineReportOffhookIdleLX20G_CheckedChanged(object sender, EventArgs e)
        {
            this.nudPhoneLineReportOffhookIdleLX20G.Enabled = this.chkPhoneLineReportOffhookIdleLX20G.Checked;
            this.lblPhoneLineReportOffhookIdleUnitLX20G.Enabled = this.chkPhoneLineReportOffhookIdleLX20G.Checked;
        }

        private void chkPhoneLineGenDialtoneLX20G_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbPhoneLineGenDialtoneLX20G.Enabled = this.chkPhoneLineGenDialtoneLX20G.Checked;
            this.lblPhoneLineGenDialtoneUnitLX20G.Enabled = this.chkPhoneLineGenDialtoneLX20G.Checked;
        }

        private void txtPhone1DTMFNumber_TextChanged(object sender, EventArgs e)
        {
            // The number is reformatted in place first; an empty number then disables every option
            // that depends on it.
            Functions.TextFormatNumericWithLeadingZeroes(ref txtPhone1DTMFNumber);
            bool enabled = this.txtPhone1DTMFNumber.Text.Trim().Length > 0;

            this.lblPhone1AckDelay.Enabled = enabled;
            this.nudPhone1AckDelay.Enabled = enabled;
            this.lblPhone1AckDelayUnit.Enabled = enabled;

            this.lblPhone1Protocol.Enabled = enabled;
            this.cmbPhone1Protocol.Enabled = enabled;

            this.chkPhone1SendAsSMS.Enabled = enabled;
            this.chkPhone1DontSendWhenPSTNAvailable.Enabled = enabled;
            // The CRC option and the DTMF acknowledge group depend on both a number and the chosen
            // protocol.
            this.chkPhone1DontCheckCRC.Enabled = enabled && PhoneLineDontCheckCRCEnabled(cmbPhone1Protocol);
            this.grpPhone1DTMFAck.Enabled = enabled && PhoneLineDTMFGrpBoxEnabled(cmbPhone1Protocol);
        }

        private void txtPhone2DTMFNumber_TextChanged(object sender, EventArgs e)
        {
            Functions.TextFormatNumericWithLeadingZeroes(ref txtPhone2DTMFNumber);
            bool enabled = this.txtPhone2DTMFNumber.Text.Trim().Length > 0;

            this.lblPhone2AckDelay.Enabled = enabled;
            this.nudPhone2AckDelay.Enabled = enabled;
            this.lblPhone2AckDelayUnit.Enabled = enabled;

            this.lblPhone2Protocol.Enabled = enabled;
            this.cmbPhone2Protocol.Enabled = enabled;

            this.chkPhone2SendAsSMS.Enabled = enabled;
            this.chkPhone2DontSendWhenPSTNAvailable.Enabled = enabled;
            this.chkPhone2DontCheckCRC.Enabled = enabled && PhoneLineDontCheckCRCEnabled(cmbPhone2Protocol);
            this.grpPhone2DTMFAck.Enabled = enabled && PhoneLineDTMFGrpBoxEnabled(cmbPhone2Protocol);
        }

        private void cmbPhone1Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes only the protocol-dependent controls; the number check is repeated so a
            // protocol change cannot enable them while the number is empty.
            bool enabled = this.txtPhone1DTMFNumber.Text.Trim().Length > 0;
            this.chkPhone1DontCheckCRC.Enabled = enabled && PhoneLineDontCheckCRCEnabled(cmbPhone1Protocol);
            this.grpPhone1DTMFAck.Enabled = enabled && PhoneLineDTMFGrpBoxEnabled(cmbPhone1Protocol);
        }

        private void cmbPhone2Protocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = this.txtPhone2DTMFNumber.Text.Trim().Length > 0;
            this.chkPhone2DontCheckCRC.Enabled = enabled && PhoneLineDontCheckCRCEnabled(cmbPhone2Protocol);
            this.grpPhone2DTMFAck.Enabled = enabled && PhoneLineDTMFGrpBoxEnabled(cmbPhone2Protocol);
        }

        /// <summary>
        /// True only for the AutoCID and AdemcoFast protocols. The combo must have a
        /// PstnProtocolType selected; with no selection the as-cast yields null and reading
        /// ProtocolType throws.
        /// </summary>
        private static bool PhoneLineDontCheckCRCEnabled(ComboBox cmbPhoneNProtocol)
        {
            var cmProtocolType = cmbPhoneNProtocol.SelectedItem as Memory.PstnProtocolType;
            var enabled = cmProtocolType.ProtocolType == Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.AutoCID ||
                    cmProtocolType.ProtocolType == Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.AdemcoFast;
            return enabled;
        }

        /// <summary>
        /// True only for the DTMF protocol; it has the same precondition on the selected item.
        /// </summary>
        private static bool PhoneLineDTMFGrpBoxEnabled(ComboBox cmbPhoneNProtocol)
        {
            var cmProtocolType = cmbPhoneNProtocol.SelectedItem as Memory.PstnProtocolType;
            var enabled = cmProtocolType.ProtocolType == Configurator.Logic.Device.Memory.Parameters.LX.ProtoType.DTMF;
            return enabled;
        }

        private void cmbPhoneLineGenDialtone_TextChanged(object sender, EventArgs e)
        {
            // Keeps the editable combo numeric and no greater than 2000.
            Functions.TextFormatNumericComboMaxValue(cmbPhoneLineGenDialtone, 2000);
        }

        private void cmbPhoneLineGenDialtoneLX20G_TextChanged(object sender, EventArgs e)
        {
            Functions.TextFormatNumericComboMaxValue(cmbPhoneLineGenDialtoneLX20G, 2000);
        }

        private void cmbPhoneLinePrioLX20G_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Priority index 0 forces incoming PSTN calls on and locks the box. Before that, the
            // user's own choice is saved in Tag. Example: unchecked, choose index 0, then Tag
            // holds false and the box shows checked; choose index 1, then the box returns to
            // unchecked and is editable again.
            if (cmbPhoneLinePrioLX20G.SelectedIndex == 0)
            {
                chkPhoneLineAllowIncomingPSTNLX20G.Tag = chkPhoneLineAllowIncomingPSTNLX20G.Checked;
                chkPhoneLineAllowIncomingPSTNLX20G.Checked = true;
                chkPhoneLineAllowIncomingPSTNLX20G.Enabled = false;
            }
            else
            {
                // Tag is null until index 0 has been chosen once, and then the current state is
                // kept.
                if (chkPhoneLineAllowIncomingPSTNLX20G.Tag != null)
                    chkPhoneLineAllowIncomingPSTNLX20G.Checked = (bool)(chkPhoneLineAllowIncomingPSTNLX20G.Tag);
                chkPhoneLineAllowIncomingPSTNLX20G.Enabled = true;
            }
        }

        private void chkPhoneLinePrefixesAdvancedLX20G_CheckedChanged(object sender, EventArgs e)
        {
            grpPhoneLinePrefixesAdvancedLX20G.Visible = chkPhoneLinePrefixesAdvancedLX20G.Checked;
        }

        private void btnPhoneLinePrefixesAddLX20G_Click(object sender, EventArgs e)
        {
            // New prefix rows start with two empty text cells and 0 in the third column.
            int index = dgvPhoneLinePrefixesLX20G.Rows.Add(new object[]{
                ""
                ,""
                ,0
            });
            // Moving the current cell to the new row's first cell lets the user type the prefix
            // straight away.
            dgvPhoneLinePrefixesLX20G.CurrentCell = dgvPhoneLinePrefixesLX20G.Rows[index].Cells[0];
        }

        #endregion

        #region // TAB Monitorowanie wejsc (zasilanie)
        private void btnMonitSkipISReverse_Click(object sender, EventArgs e)
        {
            // Column 5 of the monitoring grid holds the skip checkboxes; every one is inverted.
            ReverseCheckBoxInDgv(dgvMonitoring, 5);
        }

        private void btnMonitSkipISClear_Click(object sender, EventArgs e)
        {
            // Clears column 5's checkboxes in all rows.
            SetValueInCheckBoxInDgv(dgvMonitoring, 5, false);
        }
        #endregion

        #endregion

        #region // TAB CUSTOM
        private void customToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_lxConfiguration.DeviceType == ENDeviceType.ActiveGuard ||
                _lxConfiguration.DeviceType == ENDeviceType.ActiveTrack ||
                _lxConfiguration.DeviceType == ENDeviceType.ActiveTrack2 ||
                _lxConfiguration.DeviceType == ENDeviceType.GD30v2)
            {
                MessageBox.Show("jeszcze nie zaimplementowane");
                return;
            }

            // For the other device types, the menu opens the custom tab and moves focus to its
            // placeholder button.
            tabControl.SelectedTab = tabPageCustomAdv;
            btnCustomDummy.Focus();
        }


        /// <summary>
        /// Type index 0 disables every control on the counter settings and serial number tabs
        /// except the type combo itself; any other type enables them. Period inputs also need their
        /// checkbox, and the add button also needs a non-empty serial number.
        /// </summary>
        private void cmbCustomCounterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool enabled = cmbCustomCounterType.SelectedIndex != 0;
            foreach (Control c in tabCustomCounterSettings.Controls)
            {
                if (c != cmbCustomCounterType)
                {
                    if (c == nudCustomCounterCheckTestPeriod)
                    {
                        c.Enabled = enabled && chkCustomCounterCheckTests.Checked;
                    }
                    else if (c == nudCustomCounterSendTestPeriod)
                    {
                        c.Enabled = enabled && chkCustomCounterSendTests.Checked;
                    }
                    else
                    {
                        c.Enabled = enabled;
                    }
                }

            }
            foreach (Control c in tabCustomCounterSN.Controls)
            {
                if (c == btnCustomCounterSNAdd)
                    c.Enabled = enabled && txtCustomCounterSN.Text.Trim().Length > 0;
                else
                    c.Enabled = enabled;

            }
            // Type index 3 accepts 11-character serial numbers; all other types accept 8.
            txtCustomCounterSN.MaxLength = cmbCustomCounterType.SelectedIndex == 3 ? 11 : 8;
            // After a type change the grid may hold more rows than the new maximum. The user is
            // only warned; no rows are removed.
            if(dgvCustomCounterSerialNumbers.RowCount > getMaxCountersCount())
            {
                MessageBox.Show(
                    ResourceConstans.CustomCounterWarningMessage.Replace("{0}", getMaxCountersCount().ToString()),
                    ResourceConstans.CustomCounterWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk
                    );
            }
        }

        private void chkCustomCounterCheckTestsDontResend_CheckedChanged(object sender, EventArgs e)
        {
            // This box and chkRS232RemoveTests mirror each other; the pair settles because setting
            // Checked to its current value raises no event.
            chkRS232RemoveTests.Checked = chkCustomCounterCheckTestsDontResend.Checked;
        }

        private void chkRS232RemoveTests_CheckedChanged(object sender, EventArgs e)
        {
            chkCustomCounterCheckTestsDontResend.Checked = chkRS232RemoveTests.Checked;
        }

        private void chkCustomCounterCheckTests_CheckedChanged(object sender, EventArgs e)
        {
            // Also synced both ways with chkRS232CheckTests. The period needs a counter type other
            // than index 0 as well as this box.
            nudCustomCounterCheckTestPeriod.Enabled = (cmbCustomCounterType.SelectedIndex != 0 && chkCustomCounterCheckTests.Checked);
            chkRS232CheckTests.Checked = chkCustomCounterCheckTests.Checked;
        }


        private void chkCustomCounterSendTests_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the check period, the send period depends only on its checkbox.
            nudCustomCounterSendTestPeriod.Enabled = (chkCustomCounterSendTests.Checked);
        }

        /// <summary>
        /// Builds the default test message for a counter serial number. isSend selects the send or
        /// the check form, and isEVO (callers pass type index 1) selects the binary layout instead
        /// of the text layout.
        /// </summary>
        private byte[] generateCountersMessage(string sn, bool isSend, bool isEVO)
        {
            if(isSend)
            {
                if (isEVO)
                {
                    // uint.TryParse leaves 0 on failure, so a non-numeric serial number puts zero
                    // bytes into the message.
                    uint sn_val;
                    uint.TryParse(sn, out sn_val);
                    byte[] o = { 0xBB, 0, 0, 0, 3, 12, 12, 12, 170, 0 };
                    // The low three bytes of the number are stored least significant first.
                    // Example: "258" is 0x000102, so o[1]=2, o[2]=1, o[3]=0.
                    o[1] = (byte)(sn_val & 0xFF);
                    o[2] = (byte)((sn_val >> 8) & 0xFF);
                    o[3] = (byte)((sn_val >> 16) & 0xFF);
                    uint checksum = 0;
                    // Checksum of bytes 1 to 7, keeping its low byte in o[9]; o[8] is not
                    // included. For "258": 2+1+0+3+12+12+12 = 42, so o[9]=42.
                    for(int i=1; i<=7; i++)
                    {
                        checksum += o[i];
                    }
                    o[9] = (byte)(checksum & 0xFF);
                    return o;
                }
                else
                {
                    byte[] o = { 0x2F, 0x3F, (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', 0x21, 0x0D, 0x0A };
                    // Serial characters are copied right-aligned into indices 9 down to 2, so at
                    // most 8 are used and any extra leading characters are dropped. Example: "123"
                    // gives o[7..9] = '1','2','3' with o[2..6] left as '0'.
                    int i = 9;
                    string _sn = sn;
                    for (int p = _sn.Length - 1; p >= 0; p--)
                    {
                        if (i > 1)
                            o[i--] = (byte)_sn[p];
                    }
                    return o;
                }
            }
            else
            {
                if (isEVO)
                {
                    uint sn_val;
                    uint.TryParse(sn, out sn_val);
                    byte[] o = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xBB, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0, 170, 3 };
                    // The check form holds the serial number bytes twice, at 6 to 8 and at 13 to
                    // 15, in the same least-significant-first order.
                    o[6] = (byte)(sn_val & 0xFF);
                    o[7] = (byte)((sn_val >> 8) & 0xFF);
                    o[8] = (byte)((sn_val >> 16) & 0xFF);
                    o[13] = (byte)(sn_val & 0xFF);
                    o[14] = (byte)((sn_val >> 8) & 0xFF);
                    o[15] = (byte)((sn_val >> 16) & 0xFF);
                    uint checksum = 0;
                    // The checksum covers indices 6 to 15, leaving out o[16]. For "258":
                    // 2+1+0+3+0+0+0+2+1+0 = 9, stored in o[17].
                    for (int i = 6; i < 16; i++)
                    {
                        checksum += o[i];
                    }
                    o[17] = (byte)(checksum & 0xFF);
                    return o;
                }
                else
                {
                    // The non-EVO check message is a fixed byte sequence, independent of the
                    // serial number.
                    byte[] o = { 0x2F, 0x4E, 0x45, 0x47, 0x34, 0x48, 0x58, 0x0D, 0x0A };
                    return o;
                }
            }
        }

        /// <summary>
        /// Renders bytes as editable text. Letters, digits and punctuation under 0x80 appear as
        /// themselves; anything else, and the backslash itself, becomes a backslash and two
        /// uppercase hex digits. Example: {0x41,0x20,0x5C} gives "A\20\5C". A null input gives "".
        /// </summary>
        private string getEscapedBytesECMessage(byte[] input)
        {
            string o = "";
            for(int i=0; input!=null && i<input.Length; i++)
                o += (input[i] == '\\' || input[i] >= 0x80 || (!char.IsLetterOrDigit((char)input[i]) && !char.IsPunctuation((char)input[i])) ? "\\" + ((int)(input[i])).ToString("X2") :  ""+((char)(input[i])) );
            return o;
        }

        /// <summary>
        /// Reverses getEscapedBytesECMessage and returns at most limit bytes; on a bad escape it
        /// sets isError but keeps parsing. Callers pass 33 so that a result longer than 32 can be
        /// detected.
        /// </summary>
        private byte[] getEscapedStringECMessage(string txt, ref bool isError, int limit)
        {
            // Each character yields at most one byte, so txt.Length is enough room.
            byte[] tmp = new byte[txt.Length];
            int tmp_ptr = 0;
            for(int i=0; i<txt.Length; i++)
            {
                if (txt[i] == '\\')
                {
                    // A backslash with fewer than two characters after it is an error; the
                    // backslash is dropped and the rest is read literally.
                    if (txt.Length < i + 3)
                    {
                        isError = true;
                    }
                    else
                    {
                        try
                        {
                            byte escapedByte = byte.Parse(txt.Substring(i + 1, 2), System.Globalization.NumberStyles.HexNumber);
                            tmp[tmp_ptr++] = escapedByte;
                            // Skips the two hex digits just consumed.
                            i += 2;
                        }
                        catch (FormatException)
                        {
                                // Non-hex digits: error is flagged, the backslash is dropped, and
                                // both digits are then read as literal characters.
                                isError = true;
                        }
                    }
                }
                else
                {
                    char c = txt[i];
                    // Cast keeps only the low 8 bits of the UTF-16 character.
                    byte asc = (byte)c;
                    tmp[tmp_ptr++] = asc;
                }
            }
            // Result is cut to limit. With limit 33, a 40-byte text returns 33 bytes, which
            // callers treat as too long.
            byte[] o = new byte[Math.Min(tmp_ptr, limit)];
            for (int i = 0; i < o.Length; i++)
                o[i] = tmp[i];
            return o;
        }

        private string generateCountersMessageString(string sn, bool isSend, bool isEVO)
        {
            return getEscapedBytesECMessage(generateCountersMessage(sn, isSend, isEVO));
        }

        private int getMaxCountersCount()
        {
            // Type index 3 has its own cap on how many counters may be listed.
            return cmbCustomCounterType.SelectedIndex == 3 ? Memory.EC_OPTIONS.MAX_EQABP_COUNTERS_COUNT: Memory.EC_OPTIONS.MAX_COUNTERS_COUNT;
        }

        private void txtCustomCounterSN1_TextChanged(object sender, EventArgs e)
        {
            // Set while code loads or rewrites the boxes; skipping avoids regenerating messages
            // and overwriting a grid row with partial values.
            if (skipTxtRS232TestMessageChangedForEcCounters)
                return;
            // Add is possible only below the cap and with a non-blank serial number.
            btnCustomCounterSNAdd.Enabled = dgvCustomCounterSerialNumbers.Rows.Count < getMaxCountersCount() && txtCustomCounterSN.Text.Trim().Length > 0;

            // When the auto-generate boxes are checked, each serial edit rebuilds the messages;
            // rewriting their text raises their TextChanged, which copies the new text into the
            // edited row.
            if (chkCustomCounterSendTestMessage1.Checked)
            {
                txtCustomCounterSendTestMessage.Tag = generateCountersMessage(txtCustomCounterSN.Text.Trim(),true, cmbCustomCounterType.SelectedIndex == 1);
                updateCountersTestMessage(txtCustomCounterSendTestMessage);
            }
            if (chkCustomCounterCheckTestMessage1.Checked)
            {
                txtCustomCounterCheckTestMessage.Tag = generateCountersMessage(txtCustomCounterSN.Text.Trim(), false, cmbCustomCounterType.SelectedIndex == 1);
                updateCountersTestMessage(txtCustomCounterCheckTestMessage);
            }

            // A row held in Tag is being edited, so the serial is written back, zero-padded to 8
            // except for type 3. Example: "123" becomes "00000123".
            if (txtCustomCounterSN.Tag != null)
            {
                var row = (DataGridViewRow)txtCustomCounterSN.Tag;
                row.Cells["LicznikiNrSeryjny"].Value = cmbCustomCounterType.SelectedIndex == 3 ? txtCustomCounterSN.Text : txtCustomCounterSN.Text.PadLeft(8, '0');
            }
        }

        private void btnCustomCounterSNAdd_Click(object sender, EventArgs e)
        {
            string counterSN = cmbCustomCounterType.SelectedIndex == 3 ? txtCustomCounterSN.Text : txtCustomCounterSN.Text.PadLeft(8, '0');
            // The number column gets the row count before the add plus one, so it matches the new
            // row's 1-based position at the end.
            int id = dgvCustomCounterSerialNumbers.Rows.Add(new string[]{
               (dgvCustomCounterSerialNumbers.Rows.Count + 1).ToString(),
                counterSN,
                txtCustomCounterCheckTestMessage.Text,
                txtCustomCounterSendTestMessage.Text
            });
            // Scrolls to the new row and drops the selection highlight.
            dgvCustomCounterSerialNumbers.FirstDisplayedScrollingRowIndex = id;
            dgvCustomCounterSerialNumbers.CurrentRow.Selected = false;
            // Clearing the edited-row reference stops later typing from overwriting the row just
            // added.
            txtCustomCounterSN.Tag = null;
            btnCustomCounterSNAdd.Enabled = dgvCustomCounterSerialNumbers.Rows.Count < getMaxCountersCount();
        }

        /// <summary>
        /// Loads the entered row into the editor boxes with the flag set, so their TextChanged
        /// handlers neither parse nor regenerate while values are copied in.
        /// </summary>
        private void dgvCustomCounterSerialNumbers_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvCustomCounterSerialNumbers.Rows.Count > 0)
            {
                skipTxtRS232TestMessageChangedForEcCounters = true;
                // From here on, edits in the boxes are written back into this row.
                txtCustomCounterSN.Tag = dgvCustomCounterSerialNumbers.Rows[e.RowIndex];
                // Padding zeros are removed for display: "00000123" shows as "123", and an
                // all-zero serial shows as empty.
                txtCustomCounterSN.Text = ((string)dgvCustomCounterSerialNumbers.Rows[e.RowIndex].Cells["LicznikiNrSeryjny"].Value).TrimStart(new char[] { '0' });
                bool isError = false;
                txtCustomCounterCheckTestMessage.Text = (string)dgvCustomCounterSerialNumbers.Rows[e.RowIndex].Cells["LicznikiTestSprawdzaj"].Value;
                // The stored text is parsed only to colour it; a parse error or more than 32 bytes
                // turns the box red. Limit 33 is what makes the over-length case visible.
                byte[] o = getEscapedStringECMessage(txtCustomCounterCheckTestMessage.Text, ref isError, 33);
                txtCustomCounterCheckTestMessage.BackColor = (isError || o.Length > 32) ? Color.Red : Color.White;
                isError = false;
                txtCustomCounterSendTestMessage.Text = (string)dgvCustomCounterSerialNumbers.Rows[e.RowIndex].Cells["LicznikiTestWysylaj"].Value;
                o = getEscapedStringECMessage(txtCustomCounterSendTestMessage.Text, ref isError, 33);
                txtCustomCounterSendTestMessage.BackColor = (isError || o.Length > 32) ? Color.Red : Color.White;
                btnCustomCounterSNAdd.Enabled = dgvCustomCounterSerialNumbers.Rows.Count < getMaxCountersCount();
                skipTxtRS232TestMessageChangedForEcCounters = false;
            }
        }

        private void dgvCustomCounterSerialNumbers_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (txtCustomCounterSN.Tag != null)
            {
                var row = (DataGridViewRow)txtCustomCounterSN.Tag;
                // A removed row has Index -1; dropping the reference keeps edits from going into a
                // row no longer in the grid.
                if (row.Index < 0)
                    txtCustomCounterSN.Tag = null;
            }
            // Renumbers the position column 1..n after rows are removed.
            for (int i = 0; i < dgvCustomCounterSerialNumbers.Rows.Count; i++)
            {
                dgvCustomCounterSerialNumbers.Rows[i].Cells["LicznikiLP"].Value = (i + 1).ToString();
            }
            btnCustomCounterSNAdd.Enabled = dgvCustomCounterSerialNumbers.Rows.Count < getMaxCountersCount();
        }

        private void txtCustomCounterSN1_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter adds the serial number as the button would, provided the list is below the
            // cap.
            if (dgvCustomCounterSerialNumbers.Rows.Count < getMaxCountersCount())
                if (e.KeyCode == Keys.Return)
                    btnCustomCounterSNAdd_Click(sender, e);
        }

        private void dgvCustomCounterSerialNumbers_Sorted(object sender, EventArgs e)
        {
            // Sorting moves rows, so the position column is rewritten to follow the displayed
            // order.
            for (int i = 0; i < dgvCustomCounterSerialNumbers.Rows.Count; i++)
            {
                dgvCustomCounterSerialNumbers.Rows[i].Cells["LicznikiLP"].Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Parses the box text into at most 32 bytes. On success it stores them in Tag, re-renders
        /// the text in canonical escaped form and keeps the caret in place. On any error it only
        /// colours the box red and returns, leaving Tag at the last valid bytes.
        /// </summary>
        private void parseEscapedBytes(TextBox txtBox)
        {
            int curretionCaret = txtBox.SelectionStart;
            byte[] tmp = new byte[32];
            int tmp_ptr = 0;
            string txt = txtBox.Text;
            for (int i = 0; i < txt.Length; i++)
            {
                // Checked before each character: a 33rd byte is an error, while exactly 32 bytes
                // with no text left is accepted.
                if(tmp_ptr >= 32)
                {
                    txtBox.BackColor = Color.Red;
                    return;
                }
                if (txt[i] == '\\')
                {
                    // An incomplete escape at the end of the text (for example while the user is
                    // still typing "\4") is an error until both hex digits are present.
                    if (txt.Length < i + 3)
                    {
                        txtBox.BackColor = Color.Red;
                        return;
                    }
                    else
                    {
                        try
                        {
                            // Lowercase hex is accepted here; re-rendering turns it into
                            // uppercase.
                            byte escapedByte = byte.Parse(txt.Substring(i + 1, 2), System.Globalization.NumberStyles.HexNumber);
                            tmp[tmp_ptr++] = escapedByte;
                            i += 2;
                        }
                        catch (FormatException)
                        {
                            txtBox.BackColor = Color.Red;
                            return;
                        }
                    }
                }
                else
                {
                    char c = txt[i];
                    byte asc = (byte)c;
                    tmp[tmp_ptr++] = asc;
                }
            }
            byte[] o = new byte[tmp_ptr];
            for (int i = 0; i < tmp_ptr; i++)
                o[i] = tmp[i];
            txtBox.Tag = o;
            // Re-rendering can change the text's length, for example a typed space becomes "\20",
            // so the caret is moved by the same change in length.
            updateCountersTestMessage(txtBox);
            // Example: text "AB " with the caret at 3 renders as "AB\20" (length 5), so the caret
            // goes to 5 - 3 + 3 = 5, after the escape.
            int selectionStart = txtBox.Text.Length - txt.Length + curretionCaret;
            if (selectionStart >= 0 && selectionStart <= txtBox.Text.Length)
            {
                txtBox.SelectionStart = selectionStart;
            }
            else if (curretionCaret <= txtBox.Text.Length)
            {
                txtBox.SelectionStart = curretionCaret;
            }
            txtBox.SelectionLength = 0;
        }
        private void updateCountersTestMessage(TextBox txtBox)
        {
            // Each Text assignment below raises TextChanged; the flag stops those handlers from
            // reparsing this half-built text.
            skipTxtRS232TestMessageChangedForEcCounters = true;
            txtBox.Text = "";
            byte[] bytes = (byte[])txtBox.Tag;
            // Same escaping as getEscapedBytesECMessage, appended piece by piece straight into the
            // box.
            for (int i = 0; bytes != null && i < bytes.Length; i++)
                txtBox.Text +=
                    (bytes[i] == '\\' || bytes[i] >= 0x80 || (!char.IsLetterOrDigit((char)bytes[i]) && !char.IsPunctuation((char)bytes[i])) ?
                        "\\" + ((int)(bytes[i])).ToString("X2") :
                        "" + ((char)(bytes[i]))
                    );
            // Under 32 bytes white, exactly 32 orange, more red.
            if (bytes == null || bytes.Length < 32)
                txtBox.BackColor = Color.White;
            else if (bytes.Length == 32)
                txtBox.BackColor = Color.Orange;
            else
                txtBox.BackColor = Color.Red;
            skipTxtRS232TestMessageChangedForEcCounters = false;
        }
        private void txtCustomCounterCheckTestMessage1_TextChanged(object sender, EventArgs e)
        {
            // Parses only user edits. After that, whatever text is in the box is copied into the
            // row being edited, including text written by code while the flag was set.
            if (!skipTxtRS232TestMessageChangedForEcCounters)
                parseEscapedBytes(txtCustomCounterCheckTestMessage);
            if (txtCustomCounterSN.Tag != null)
            {
                var row = (DataGridViewRow)txtCustomCounterSN.Tag;
                row.Cells["LicznikiTestSprawdzaj"].Value = txtCustomCounterCheckTestMessage.Text;
            }
        }

        private void txtCustomCounterSendTestMessage1_TextChanged(object sender, EventArgs e)
        {
            // Same flow for the send message: parse user edits, then copy the text into the edited
            // row.
            if (!skipTxtRS232TestMessageChangedForEcCounters)
                parseEscapedBytes(txtCustomCounterSendTestMessage);
            if (txtCustomCounterSN.Tag != null)
            {
                var row = (DataGridViewRow)txtCustomCounterSN.Tag;
                row.Cells["LicznikiTestWysylaj"].Value = txtCustomCounterSendTestMessage.Text;
            }
        }
        #endregion
    }
}
