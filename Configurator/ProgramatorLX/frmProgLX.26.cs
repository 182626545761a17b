/*
 * Resets and links the AG device settings on the form, then checks the connection and key fields
 * before saving. The settings cover device parameters (accelerometer, RFID flags,
 * microphone/speaker event signalling and advanced options), GSM/GPRS line watching and the
 * monitoring grid. The Prepare methods write default values and then call the enable helpers
 * directly, so dependent controls match their check boxes. The CheckedChanged and ValueChanged
 * handlers keep each check box and its numeric field in step, and write default numbers only when
 * _bLoading is false. Validation shows a message, switches tabControl to the page holding the bad
 * field and returns false at the first failure.
 */
using Functions = Configurator.Functions;
using System.IO.Ports;

using ProgramatorLX.Settings;
using ProgramatorLX.Tabs.AG;

using System;


using System.Drawing;


using System.Management;


using System.Resources;

using System.Text;

using System.Windows.Forms;



namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {

        /// <summary>
        /// Puts the device-parameter pages back to defaults for a new device type. isFPX decides
        /// which sub-pages are offered, rfid decides whether RFID settings can be edited, and
        /// advancedOther shows or hides the extra advanced group.
        /// </summary>
        private void PrepareAGTabDeviceParameter(bool gps, bool rfid, bool isFPX, bool advancedOther)
        {

            tabAGsubTabDeviceParams.SelectedIndex = 0;

            nudAGDeviceParamsAkcelerometrImmobilityPerid.Value = 60m;

            chkAGDeviceParamsAkcelerometrMandownPrealarm.Checked = true;

            // The prealarm maximum is set from the immobility period before the prealarm value is
            // written. NumericUpDown throws when Value is set above Maximum, so this order must be
            // kept.
            nudAGDeviceParamsAkcelerometrMandownPrealarm.Maximum = nudAGDeviceParamsAkcelerometrImmobilityPerid.Value;

            nudAGDeviceParamsAkcelerometrMandownPrealarm.Value = 60m;

            // The chained assignment gives Z and then X the same value: 32767 with scale 3, which
            // is 32.767.
            nudAGDeviceParamsAkcelerometrDeviationPositionX.Value = (nudAGDeviceParamsAkcelerometrDeviationPositionZ.Value = new decimal(32767, 0, 0, false, 3));

            nudAGDeviceParamsAkcelerometrDeviationPositionY.Value = 0m;

            nudAGDeviceParamsAkcelerometrDeviationDeviation.Value = 30m;

            nudAGDeviceParamsAkcelerometrDeviationDeviationTime.Value = 60m;

            cmbAGDeviceParamsAkcelerometrTILT.SelectedIndex = 0;

            chkAGDeviceParamsAkcelerometrTiltPrealarm.Checked = true;

            nudAGDeviceParamsAkcelerometrTiltPrealarm.Value = 30m;

            chkAGDeviceParamsAkcelerometrSHOCK.Checked = false;

            agMandownSensitivityControl1.Reset();

            chkAGDeviceParamsAkcelerometrMANDOWN.Checked = false;

            chkAGDeviceParamsAkcelerometrTILT.Checked = false;

            chkAGRFIDFlagsMultipleRead.Checked = false;

            // The handler is called directly because setting Checked to false raises no
            // CheckedChanged event if the box was already unchecked. When not loading, it resets
            // the flag count to 1 and the wait time to 0, and it disables the related controls.
            chkAGRFIDFlagsMultipleRead_CheckedChanged(null, null);

            // The RFID event rows stay editable when the caller reports RFID, or when the loaded
            // configuration does not have RFID disabled.
            PrepareAGTabDeviceParametersMicSpk(rfid || !_lxConfiguration.hasRFIDDisabled);

            chkAGAllowReset.Checked = false;

            chkAGAllowPoweroff.Checked = false;

            grpAGDeviceParamsAdvancedOther.Visible = advancedOther;

            chkAGDeviceParamsAdvancedOtherTurnOffLeds.Checked = false;

            chkAGDeviceParamsAdvancedOtherSignalServerLost.Checked = false;

            // Every optional sub-page is first passed false and then passed again with its final
            // visibility. FPX devices end up with the accelerometer and FPX advanced pages. Other
            // devices get the accelerometer, RFID flags, microphone/speaker and advanced pages.
            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabAkcelerometr, false);

            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabRFIDFlags, false);

            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabMicrophoneSpeaker, false);

            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabAdvanced, false);

            showHideTabs(tabAGsubTabDeviceParams, tabFPXTabAdvenced, false);

            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabAkcelerometr, true);

            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabRFIDFlags, !isFPX);

            // For non-FPX devices without RFID, the RFID flags page stays visible but is disabled.
            tabAGsubTabRFIDFlags.Enabled = rfid;

            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabMicrophoneSpeaker, !isFPX);

            showHideTabs(tabAGsubTabDeviceParams, tabAGsubTabAdvanced, !isFPX);

            showHideTabs(tabAGsubTabDeviceParams, tabFPXTabAdvenced, isFPX);

        }


        /// <summary>
        /// Rebuilds the event signalling grid with seven rows in a fixed order. Each row shows the
        /// translated event name, a default volume and the vibration flag. The first two rows are
        /// the RFID start and readout events. When rfid is false they become read-only and greyed
        /// out.
        /// </summary>
        private void PrepareAGTabDeviceParametersMicSpk(bool rfid)
        {

            trbAGMicrophone.Value = 127;

            trbAGSpeaker.Value = 127;

            // Clearing first lets this method run again without adding the rows twice.
            dgvAGEventSignalization.Rows.Clear();

            colAGEventsSignalization_Volume.DataSource = _bsVolume;

            System.Globalization.CultureInfo cultureInfo = GetCultureInfo();

            // The resource key is "MicSpk_Event_" followed by translIdx, so a translIdx of 3 reads
            // "MicSpk_Event_3". defValue is cast to int and used as an index into _bsVolume, so it
            // must lie inside that list.
            dgvAGEventSignalization.Rows.Add(_ResourceManager.GetString("MicSpk_Event_" + Memory.AG_RFID_START_VOLUME.translIdx, cultureInfo), _bsVolume[(int)Memory.AG_RFID_START_VOLUME.defValue], Memory.AG_RFID_START_VOLUME.isVibrationOn);

            dgvAGEventSignalization.Rows.Add(_ResourceManager.GetString("MicSpk_Event_" + Memory.AG_RFID_READOUT_VOLUME.translIdx, cultureInfo), _bsVolume[(int)Memory.AG_RFID_READOUT_VOLUME.defValue], Memory.AG_RFID_READOUT_VOLUME.isVibrationOn);

            dgvAGEventSignalization.Rows.Add(_ResourceManager.GetString("MicSpk_Event_" + Memory.AG_LOWBATT_VOLUME.translIdx, cultureInfo), _bsVolume[(int)Memory.AG_LOWBATT_VOLUME.defValue], Memory.AG_LOWBATT_VOLUME.isVibrationOn);

            dgvAGEventSignalization.Rows.Add(_ResourceManager.GetString("MicSpk_Event_" + Memory.AG_INCOMING_CALL_VOLUME.translIdx, cultureInfo), _bsVolume[(int)Memory.AG_INCOMING_CALL_VOLUME.defValue], Memory.AG_INCOMING_CALL_VOLUME.isVibrationOn);

            dgvAGEventSignalization.Rows.Add(_ResourceManager.GetString("MicSpk_Event_" + Memory.AG_INCOMING_SMS_VOLUME.translIdx, cultureInfo), _bsVolume[(int)Memory.AG_INCOMING_SMS_VOLUME.defValue], Memory.AG_INCOMING_SMS_VOLUME.isVibrationOn);

            dgvAGEventSignalization.Rows.Add(_ResourceManager.GetString("MicSpk_Event_" + Memory.AG_EMERGENCY_VOLUME.translIdx, cultureInfo), _bsVolume[(int)Memory.AG_EMERGENCY_VOLUME.defValue], Memory.AG_EMERGENCY_VOLUME.isVibrationOn);

            dgvAGEventSignalization.Rows.Add(_ResourceManager.GetString("MicSpk_Event_" + Memory.AG_MANDOWN_PREALARM_VOLUME.translIdx, cultureInfo), _bsVolume[(int)Memory.AG_MANDOWN_PREALARM_VOLUME.defValue], Memory.AG_MANDOWN_PREALARM_VOLUME.isVibrationOn);

            // Indices 0 and 1 only mean the RFID rows because of the order of the Add calls above.
            dgvAGEventSignalization.Rows[0].ReadOnly = !rfid;

            dgvAGEventSignalization.Rows[1].ReadOnly = !rfid;

            if (!rfid)
            {
                dgvAGEventSignalization.Rows[0].DefaultCellStyle.ForeColor = Color.Gray;

                dgvAGEventSignalization.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;

                dgvAGEventSignalization.Rows[1].DefaultCellStyle.ForeColor = Color.Gray;

                dgvAGEventSignalization.Rows[1].DefaultCellStyle.BackColor = Color.LightGray;
            }
        }


        /// <summary>
        /// While _bLoading is set, the loaded flag count and wait time are kept and only the
        /// enabled state is updated. Otherwise checking the box sets a 15 wait time and unchecking
        /// sets 0, and the flag count goes back to 1 in both cases.
        /// </summary>
        private void chkAGRFIDFlagsMultipleRead_CheckedChanged(object sender, EventArgs e)
        {

            if (!_bLoading)
            {

                nudAGRFIDFlagMaxFlagsNumber.Value = 1m;

                if (chkAGRFIDFlagsMultipleRead.Checked)
                {

                    nudAGRFIDFlagMaxWaitingTime.Value = 15m;

                }
                else
                {

                    nudAGRFIDFlagMaxWaitingTime.Value = 0m;

                }
            }
            // The label, the numeric field and the unit label are enabled together from the one
            // check box.
            lblAGRFIDFlagMaxWaitingTime.Enabled = nudAGRFIDFlagMaxWaitingTime.Enabled = lblAGRFIDFlagMaxWaitingTimeUnit.Enabled = chkAGRFIDFlagsMultipleRead.Checked;

            lblAGRFIDFlagMaxFlagsNumber.Enabled = nudAGRFIDFlagMaxFlagsNumber.Enabled = chkAGRFIDFlagsMultipleRead.Checked;
        }


         /// <summary>
         /// Switches off GSM and GPRS watching and selects modem reset for both. The enable helpers
         /// are called directly because unchecking an already unchecked box raises no event.
         /// </summary>
         private void PrepareAGTabLineControl(bool showAux2)
        {

            chkAGAdvWatchGSMEnabled.Checked = false;

            TabAGAdvGSMEnabled(chkAGAdvWatchGSMEnabled.Checked);

            chkAGAdvWatchGPRSEnabled.Checked = false;

            TabAGAdvGPRSEnabled(chkAGAdvWatchGPRSEnabled.Checked);

            // When not loading, the helpers above have already written 0. Writing it again keeps
            // the value at 0 while loading too, where the helpers skip the write.
            nudAGAdvWatchGSMReset.Value = 0m;

            nudAGAdvWatchGPRSReset.Value = 0m;

            // Each pair also clears the device option explicitly, so the result does not rely on
            // radio buttons in the same container clearing each other.
            rbAGAdvWatchGSMResetModem.Checked = true;

            rbAGAdvWatchGPRSResetModem.Checked = true;

            rbAGAdvWatchGSMResetDevice.Checked = false;

            rbAGAdvWatchGPRSResetDevice.Checked = false;

        }


        private void chkAGAdvWatchGSMEnabled_CheckedChanged(object sender, EventArgs e)
        {

            TabAGAdvGSMEnabled(chkAGAdvWatchGSMEnabled.Checked);

        }


        /// <summary>
        /// Enables the GSM watch controls with the check box. When not loading, it writes 1 on
        /// enable and 0 on disable. This works with the ValueChanged handler. For example, when the
        /// user types 0, the handler unchecks the box, and this method disables the controls and
        /// writes 0 again. No further ValueChanged is raised because the value is unchanged, so the
        /// loop stops.
        /// </summary>
        private void TabAGAdvGSMEnabled(bool bEnabled)
        {

            lblAGAdvWatchGSMReset.Enabled = bEnabled;

            nudAGAdvWatchGSMReset.Enabled = bEnabled;

            lblAGAdvWatchGSMResetUnit.Enabled = bEnabled;

            lblAGAdvWatchGSMAfterEnabled.Enabled = bEnabled;

            rbAGAdvWatchGSMResetModem.Enabled = bEnabled;

            rbAGAdvWatchGSMResetDevice.Enabled = bEnabled;

            if (!_bLoading)
            {

                if (bEnabled)
                {

                    // 1 is the lowest enabled value, because 0 would at once uncheck the box
                    // through nudAGAdvWatchGSMReset_ValueChanged.
                    nudAGAdvWatchGSMReset.Value = 1m;

                }
                else
                {

                    nudAGAdvWatchGSMReset.Value = 0m;

                }
            }
        }


        /// <summary>
        /// A zero interval means the watch is off, so the check box is brought into line with it.
        /// </summary>
        private void nudAGAdvWatchGSMReset_ValueChanged(object sender, EventArgs e)
        {

            if (nudAGAdvWatchGSMReset.Value == 0m)
            {
                chkAGAdvWatchGSMEnabled.Checked = false;
            }

        }


        private void chkAGAdvWatchGPRSEnabled_CheckedChanged(object sender, EventArgs e)
        {

            TabAGAdvGPRSEnabled(chkAGAdvWatchGPRSEnabled.Checked);

        }


        /// <summary>
        /// Same rules as TabAGAdvGSMEnabled, applied to the GPRS watch controls.
        /// </summary>
        private void TabAGAdvGPRSEnabled(bool bEnabled)
        {

            lblAGAdvWatchGPRSReset.Enabled = bEnabled;

            nudAGAdvWatchGPRSReset.Enabled = bEnabled;

            lblAGAdvWatchGPRSResetUnit.Enabled = bEnabled;

            lblAGAdvWatchGPRSAfterEnabled.Enabled = bEnabled;

            rbAGAdvWatchGPRSResetModem.Enabled = bEnabled;

            rbAGAdvWatchGPRSResetDevice.Enabled = bEnabled;

            if (!_bLoading)
            {

                if (bEnabled)
                {

                    nudAGAdvWatchGPRSReset.Value = 1m;

                }
                else
                {

                    nudAGAdvWatchGPRSReset.Value = 0m;

                }
            }
        }


        /// <summary>
        /// A zero GPRS interval unchecks its box, which disables the controls through
        /// TabAGAdvGPRSEnabled.
        /// </summary>
        private void nudAGAdvWatchGPRSReset_ValueChanged(object sender, EventArgs e)
        {

            if (nudAGAdvWatchGPRSReset.Value == 0m)
            {
                chkAGAdvWatchGPRSEnabled.Checked = false;
            }

        }


        /// <summary>
        /// evtOptions fills the monitoring grid using the form's resources and culture, and then
        /// every modifier box is cleared. The GPS boxes are the exception: their checked and
        /// visible state both follow gps, so a device without GPS hides them unchecked.
        /// </summary>
        private void PrepareAGTabMonitoring(Memory.EventOptions evtOptions, bool gps)
        {

            evtOptions.Initialize_Grid_GUI(dgvAGMonitoring, _ResourceManager, GetCultureInfo());

            chkAGModificatorTestPowerState.Checked = false;

            chkAGModificatorTestGSMStatus.Checked = false;

            chkAGModificatorTestSignalLevel.Checked = false;

            chkAGModificatorTestAvgCongestion.Checked = false;

            chkAGModificatorTestBattery.Checked = false;

            chkAGModificatorTestGPS.Checked = gps;

            chkAGModificatorTestGPS.Visible = gps;

            chkAGModificatorEventAvgCongestion.Checked = false;

            chkAGModificatorEventBattery.Checked = false;

            chkAGModificatorEventPowerState.Checked = false;

            chkAGModificatorEventGSMStatus.Checked = false;

            chkAGModificatorEventSignalLevel.Checked = false;

            chkAGModificatorGPS.Checked = gps;

            chkAGModificatorGPS.Visible = gps;

            tabControlAGMonitoring.SelectedIndex = 0;

        }


        /// <summary>
        /// The "allow to send" setting spans grid columns 1 and 2, so both are flipped together.
        /// </summary>
        private void btnAGMonitEventAllowToSendReverse_Click(object sender, EventArgs e)
        {
            ReverseAGCheckBoxInDgvEventMonitoring(dgvAGMonitoring, 1);
            ReverseAGCheckBoxInDgvEventMonitoring(dgvAGMonitoring, 2);
        }


        /// <summary>
        /// Flips the check box in the given column for every row. An empty grid changes nothing.
        /// </summary>
        private void ReverseAGCheckBoxInDgvEventMonitoring(DataGridView dgv, int col)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                reverseCheckboxInDGV(item.Cells[col]);
            }
        }


        /// <summary>
        /// The SMS permission uses columns 4 and 5.
        /// </summary>
        private void btnAGMonitEventAllowToSMSReverse_Click(object sender, EventArgs e)
        {
            ReverseAGCheckBoxInDgvEventMonitoring(dgvAGMonitoring, 4);
            ReverseAGCheckBoxInDgvEventMonitoring(dgvAGMonitoring, 5);
        }


        private void btnAGMonitEventAllowToSendClear_Click(object sender, EventArgs e)
        {
            SetAGValueInCheckBoxInDgv(dgvAGMonitoring, 1, value: false);
            SetAGValueInCheckBoxInDgv(dgvAGMonitoring, 2, value: false);
        }


        private void btnAGMonitEventAllowToSMSClear_Click(object sender, EventArgs e)
        {
            SetAGValueInCheckBoxInDgv(dgvAGMonitoring, 4, value: false);
            SetAGValueInCheckBoxInDgv(dgvAGMonitoring, 5, value: false);
        }


        /// <summary>
        /// High priority has a single column, 6.
        /// </summary>
        private void btnAGMonitEventHighPriorityClear_Click(object sender, EventArgs e)
        {
            SetAGValueInCheckBoxInDgv(dgvAGMonitoring, 6, value: false);
        }


        /// <summary>
        /// Writes the same value into the given column of every row.
        /// </summary>
        private void SetAGValueInCheckBoxInDgv(DataGridView dgv, int col, bool value)
        {
            foreach (DataGridViewRow item in dgv.Rows)
            {
                setValueCheckBoxDgv(item.Cells[col], value);
            }
        }


        /// <summary>
        /// Read-only cells after the first column are painted with their background only, which
        /// hides their contents. Column 0 and header cells (RowIndex -1) are always drawn normally.
        /// </summary>
        private void dgvAGMonitoring_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex > 0 && dgvAGMonitoring.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                e.PaintBackground(e.ClipBounds, true);
                e.Handled = true;
            }
        }


        /// <summary>
        /// Checks the connection fields for the selected working mode, then the two security keys.
        /// num is the tabControl page with the connection fields. In modes 0 and 1 that page is
        /// selected whether the check passes or not. Mode 3, and any other index, has no connection
        /// check. The key check runs even after a failed mode check, so key errors take priority in
        /// the returned value and the page switch.
        /// </summary>
        private bool ValidateAGDeviceWorkingMode()
        {
            bool result = true;
            int num = 0;
            switch (cboAGAccDeviceWorkingMode.SelectedIndex)
            {
                case 0:
                    result = ValidItem(0, cboAGAccDeviceWorkingMode, txtAGAccServerPhoneNumber, lblAGAccServerPhoneNumber, ResourceConstans.ValidateNrPhone);
                    if (tabControl.SelectedIndex != num)
                    {
                        tabControl.SelectedIndex = num;
                    }
                    break;
                case 1:
                    // The && chain stops at the first failing field. The secondary port is checked
                    // only when a secondary IP is entered, for example a blank secondary IP with
                    // any port passes.
                    result = ValidItem(1, cboAGAccDeviceWorkingMode, txtAGAccIP, lblAGAccIP, ResourceConstans.ValidateIPAddress) && ValidItem(1, cboAGAccDeviceWorkingMode, txtAGAccServerPort, lblAGAccServerPort, ResourceConstans.ValidatePort) && ValidItem(1, cboAGAccDeviceWorkingMode, txtAGAccServerPhoneNumber, lblAGAccServerPhoneNumber, ResourceConstans.ValidateNrPhone) && (txtAGAccIPSec.Text.Trim().Length == 0 || ValidItem(1, cboAGAccDeviceWorkingMode, txtAGAccServerPortSec, lblAGAccServerPortSec, ResourceConstans.ValidatePort));
                    if (tabControl.SelectedIndex != num)
                    {
                        tabControl.SelectedIndex = num;
                    }
                    break;
                case 2:
                    // Mode 2 tests the three empty/non-empty combinations in turn: both empty, IP
                    // missing, or port missing. Each one marks the missing label red, resets the
                    // other label to black and focuses the missing field.
                    if (txtAGAccIP.Text.Trim().Length == 0 && txtAGAccServerPort.Text.Trim().Length == 0)
                    {
                        Functions.ShowInfoMessage(ResourceConstans.ValidateIPandPort, ResourceConstans.Save);
                        lblAGAccIP.ForeColor = Color.Red;
                        lblAGAccServerPort.ForeColor = Color.Red;
                        if (tabControl.SelectedIndex != num)
                        {
                            tabControl.SelectedIndex = num;
                        }
                        txtAGAccIP.Focus();
                        return false;
                    }
                    if (txtAGAccIP.Text.Trim().Length == 0 && txtAGAccServerPort.Text.Trim().Length > 0)
                    {
                        Functions.ShowInfoMessage(ResourceConstans.ValidateIPAddress, ResourceConstans.Save);
                        lblAGAccIP.ForeColor = Color.Red;
                        lblAGAccServerPort.ForeColor = Color.Black;
                        if (tabControl.SelectedIndex != num)
                        {
                            tabControl.SelectedIndex = num;
                        }
                        txtAGAccIP.Focus();
                        return false;
                    }
                    if (txtAGAccIP.Text.Trim().Length > 0 && txtAGAccServerPort.Text.Trim().Length == 0)
                    {
                        Functions.ShowInfoMessage(ResourceConstans.ValidatePort, ResourceConstans.Save);
                        lblAGAccServerPort.ForeColor = Color.Red;
                        lblAGAccIP.ForeColor = Color.Black;
                        if (tabControl.SelectedIndex != num)
                        {
                            tabControl.SelectedIndex = num;
                        }
                        txtAGAccServerPort.Focus();
                        return false;
                    }
                    // A secondary IP needs a secondary port. A secondary port given without an IP
                    // is not rejected here.
                    if (txtAGAccIPSec.Text.Trim().Length > 0 && txtAGAccServerPortSec.Text.Trim().Length == 0)
                    {
                        Functions.ShowInfoMessage(ResourceConstans.ValidatePort, ResourceConstans.Save);
                        lblAGAccServerPortSec.ForeColor = Color.Red;
                        if (tabControl.SelectedIndex != num)
                        {
                            tabControl.SelectedIndex = num;
                        }
                        txtAGAccServerPortSec.Focus();
                        return false;
                    }
                    // After a pass, the label colours are reset so red marks from an earlier
                    // failed attempt disappear.
                    lblAGAccIP.ForeColor = Color.Black;
                    lblAGAccServerPort.ForeColor = Color.Black;
                    lblAGAccServerPortSec.ForeColor = Color.Black;
                    break;
                case 3:
                    break;
            }
            int num2 = txtAGSecureKeyGPRS.Text.Trim().Length;
            int num3 = txtAGSecureKeySMS.Text.Trim().Length;
            // Each trimmed key must be either empty or exactly 63 characters long. For example, a
            // 20-character GPRS key fails, and the method returns false after switching to page 1.
            if ((0 < num2 && num2 != 63) || (0 < num3 && num3 != 63))
            {
                Functions.ShowInfoMessage(ResourceConstans.ValidateKey, ResourceConstans.Save);
                int num4 = 1;
                if (tabControl.SelectedIndex != num4)
                {
                    tabControl.SelectedIndex = num4;
                }
                return false;
            }
            return result;
        }


    }
}
