/*
 * Handles part of the programmer window: the character budget of the SMS status trigger, a few
 * small tab and checkbox handlers, and the device customization tab. Reading a device opens the
 * serial port and sends SNAP commands for identity, firmware version and serial number. It then
 * sends modem AT commands to unlock the SIM and to read the device's own number, or to make the
 * device dial a configured modem. Programmer outputs are kept as a bit vector, and the whole
 * vector is sent on each change. A SOLTAZO connection is toggled by a button and polled by a
 * timer. Messages go to an on-screen log that is trimmed, and optionally to a daily file.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Functions = Configurator.Functions;
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using Memory;

using System.Drawing;
using ZedGraph;
using DraveTra.Driver.Helpers;

namespace ProgramatorLX
{
    /// <summary>
    /// Okno programu programującego.
    /// </summary>
    public partial class frmProgLX : Form
    {


        /// <summary>
        /// Obsłuz event zmiany zawartości komórki w tabeli (bieżąca komórka).
        /// </summary>
        /// <param name="sender">Obiekt - zdarzenie.</param>
        /// <param name="e">Argumenty tj. nowa wartość.</param>
        private void dgvSMSStatusEditingControl_TextChanged(object sender, EventArgs e)
        {
            // The SMS status message has a budget of 160 characters shared by every row of
            // dgvSMSStatus. Each row uses the longer of its two text columns plus one separator
            // character, and empty rows use nothing.
            int smsLengthLeft = 160;
            // Reassigning Text moves the caret, so its position is saved here and restored after
            // formatting.
            int tmpCaret = editingControl.SelectionStart;
            // The whole budget is passed as the length limit for this first formatting. The real
            // row total is only checked after the loop below.
            editingControl.Text = Functions.TextFormatASCI(editingControl.Text, 
                smsLengthLeft);
            editingControl.SelectionStart = tmpCaret;
            
            // The cell being edited still holds its old committed value, so the live text of the
            // editing control stands in for it in that row.
            DataGridViewCell curentCell = editingControl.EditingControlDataGridView.CurrentCell;

            int sellength;
            foreach (DataGridViewRow dgvrow in dgvSMSStatus.Rows)
            {
                // For the row being edited, the live text is compared with the other text column
                // of the same row. Column 1 pairs with column 2, and any other column pairs with
                // column 1.
                if (dgvrow.Index == curentCell.RowIndex)
                {
                    if (curentCell.ColumnIndex == 1)
                    {
                        sellength = Math.Max(editingControl.Text.Length, ((string)dgvrow.Cells[2].FormattedValue).Length);
                    }
                    else
                    {
                        sellength = Math.Max(editingControl.Text.Length, ((string)dgvrow.Cells[1].FormattedValue).Length);
                    }
                }
                else
                {
                    // Other rows are measured from their formatted values, which are the last
                    // committed texts.
                    sellength = Math.Max(((string)dgvrow.Cells[1].FormattedValue).Length, ((string)dgvrow.Cells[2].FormattedValue).Length);
                }
                // Worked example: three rows with longest texts of 5, 0 and 12 characters give 160
                // - 6 - 0 - 13 = 141 characters left.
                smsLengthLeft -= (sellength > 0) ? sellength + 1 : 0;
            }

            // A negative value is the overflow. The edited text is cut by that amount, for example
            // a 20 character text with -5 left is limited to 15 characters.
            if (smsLengthLeft < 0)
            {
                tmpCaret = editingControl.SelectionStart;
                editingControl.Text = Functions.TextFormatASCI(editingControl.Text, 
                    editingControl.Text.Length + smsLengthLeft);
                editingControl.SelectionStart = tmpCaret;
                // The shortened text is written straight into the cell so that the grid keeps the
                // trimmed value and not the overlong one.
                curentCell.Value = editingControl.Text;
            }
            // The label never shows a negative count. Zero or less also turns it salmon, to signal
            // that the budget is used up.
            smsLengthLeft = smsLengthLeft <= 0 ? 0 : smsLengthLeft; 
            lblSMSStatusCharsValue.Text = smsLengthLeft.ToString();
            if (smsLengthLeft <= 0)
                lblSMSStatusCharsValue.BackColor = Color.Salmon;
            else
                lblSMSStatusCharsValue.BackColor = Color.Silver;
        }

        /// <summary>
        /// Obsłuz event naciśnięcia klawisza dla DataGridView triggera informujący o statusie SMS.
        /// </summary>
        /// <param name="sender">Obiekt - zdarzenie.</param>
        /// <param name="e">Argumenty zawierający m.in. kod klawisza.</param>
        private void dgvSMSStatus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete clears the current cell only outside column 0, so the first column cannot be
            // cleared this way.
            if (e.KeyCode == Keys.Delete)
            {
                if ( dgvSMSStatus.CurrentCell.RowIndex>=0 && dgvSMSStatus.CurrentCell.ColumnIndex != 0)
                {
                    dgvSMSStatus.CurrentCell.Value = "";
                    // The budget is recounted from committed values, because no editing control is
                    // active when a key is pressed on the grid itself.
                    recalcSMSCharsLeft();
                }
            }
        }

        /// <summary>
        /// Przelicza ilosć dostepnych znaków w triggerze SMS Status
        /// </summary>
        private void recalcSMSCharsLeft()
        {
            // Uses the same formula as the TextChanged handler (longer text column plus one
            // separator for each non-empty row), but reads only formatted cell values.
            int smsLengthLeft = 160;
            int sellength;
            foreach (DataGridViewRow dgvrow in dgvSMSStatus.Rows)
            {
                sellength = Math.Max(((string)dgvrow.Cells[1].FormattedValue).Length, ((string)dgvrow.Cells[2].FormattedValue).Length);
                smsLengthLeft -= (sellength > 0) ? sellength + 1 : 0;
            }
            smsLengthLeft = smsLengthLeft <= 0 ? 0 : smsLengthLeft;
            lblSMSStatusCharsValue.Text = smsLengthLeft.ToString();
            if (smsLengthLeft <= 0)
                lblSMSStatusCharsValue.BackColor = Color.Salmon;
            else
                lblSMSStatusCharsValue.BackColor = Color.Silver;
        }

        /// <summary>
        /// Przełącza na zakładkę wyjścia sabotażowego
        /// </summary>
        /// <param name="sender">Obiekt - zdarzenie.</param>
        /// <param name="e">Argumenty.</param>
        private void linkIOOutputSab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // EPX400 devices keep this setting on their own link control tab. Every other device
            // type goes to the advanced tab.
            if (_currentDeviceType == ENDeviceType.EPX400)
                tabControl.SelectedTab = tabEpxLinkControl;
            else
                tabControl.SelectedTab = tabAdvanced;
        }

       /// <summary>
        /// Sprawdz czy minęło 0.5s od naciśnięcia przycisku pilota GD30. 
        /// Podczas testu board jest zajęty i nie wysyła info o aktualnych wcisniętych przyciskach pilota GD30.
        /// </summary>
        /// <param name="btn">Przycisk z klawiatury</param>
        private bool isDeviceMonitorGD30KeypadTimeElapsed(Button btn)
        {
            // The button's Tag holds the UTC time of the last click as a boxed DateTime. Any other
            // Tag content, including null, gives null here.
            DateTime? dtLastButtonClicked = btn.Tag as DateTime?;
            if (dtLastButtonClicked.HasValue)
                return dtLastButtonClicked.Value.AddMilliseconds(500).CompareTo(DateTime.UtcNow) < 0;
            return false;
        }

        /// <summary>
        /// Wymusza zaznaczenie checkboxa PhoneLine Charger Connect gdy zaznaczono 
        /// "Use only external line voltage measurement" w zakładce KONFIGURATORA LX
        /// </summary>
        /// <param name="sender">Obiekt - zdarzenie.</param>
        /// <param name="e">Argumenty.</param>
        private void chkPhoneLineUseExtLine_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box forces the other checkbox on. Unchecking it leaves the voltage
            // level option as it was.
            if (chkPhoneLineUseExtLine.Checked)
                chkPhoneLineMonitExtVolLevel.Checked = true;
        }

        #region SERW:Urzadzenie
        /// <summary>
        /// Switches to the customization tab and refills its three connection lists from the
        /// current settings.
        /// </summary>
        private void toolDeviceCustomization_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = tabPageDeviceCustomization;
            // The selection is saved before each list is refilled and is put back only if the same
            // item is still present. Otherwise the list keeps whatever PopulateConnection
            // selected.
            object cmbSelVal = cmbDevCustReadRS232.SelectedItem;
            Functions.PopulateConnection(_appSettings.Connection, null, ref cmbDevCustReadRS232, false, true, false);
            if ((cmbSelVal != null) && cmbDevCustReadRS232.Items.Contains(cmbSelVal))
                cmbDevCustReadRS232.SelectedItem = cmbSelVal;

            cmbSelVal = cmbDevCustReadModem.SelectedItem;
            Functions.PopulateConnection(_appSettings.Connection, null, ref cmbDevCustReadModem, false, false, true);
            if ((cmbSelVal != null) && cmbDevCustReadModem.Items.Contains(cmbSelVal))
                cmbDevCustReadModem.SelectedItem = cmbSelVal;

            cmbSelVal = cmbDevCustWrite.SelectedItem;
            Functions.PopulateConnection(_appSettings.Connection, null, ref cmbDevCustWrite, true, false, false);
            if ((cmbSelVal != null) && cmbDevCustWrite.Items.Contains(cmbSelVal))
                cmbDevCustWrite.SelectedItem = cmbSelVal;

            // The SOLTAZO start button needs at least one entry in the write connection list,
            // because the connection is looked up from that list's selection.
            btnDevCustSOLTAZOStart.Enabled = cmbDevCustWrite.Items.Count > 0;

            // Modem start is allowed when there is at least one modem entry, and either phone
            // reading is not selected or a modem object already exists.
            btnDevCustModemStart.Enabled = btnDevCustModemStart.Enabled = (!rbtDevCustReadPhone.Checked || _modemDevCust != null) && cmbDevCustReadModem.Items.Count > 0;

            // Both combos default to their first entry. For the object name combo, entry 0 makes
            // txtDevCustCurrSN_TextChanged leave the CID and SIA names empty.
            if (cmbDevCustWriteOSMDTMF.SelectedIndex < 0)
                cmbDevCustWriteOSMDTMF.SelectedIndex = 0;

            if (cmbDevCustWriteSOLTAZOObjName.SelectedIndex < 0)
                cmbDevCustWriteSOLTAZOObjName.SelectedIndex = 0;

            // The checkbox captions show the same relative paths that appendDevCustToLog and
            // appendDevCustToChanges write to, below the application folder.
            chkDevCustSaveLog.Text = "Zapis log do:  " + getDevCustLogFileName();
            chkDevCustSaveChanges.Text = "Zapis zmian do:  " + getDevCustChangesFileName();
        }

        /// <summary>
        /// Pobiera nazwę pliku logu dla dat.
        /// </summary>
        /// <returns>nazwa pliku</returns>
        private string getDevCustLogFileName()
        {
            // The name depends on the local date, so a new log file starts each day. The path is
            // relative and is joined to Application.StartupPath when the file is written.
            return @"custom\log_" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt";
        }

        /// <summary>
        /// Pobiera nazwę pliku zmian dla dat.
        /// </summary>
        /// <returns>nazwa pliku</returns>
        private string getDevCustChangesFileName()
        {
            // Daily changes file. It uses the same local date format as the log, with a .csv
            // extension.
            return @"custom\devices_" + DateTime.Now.ToString("yyyy_MM_dd") + ".csv";
        }

        /// <summary>
        /// Dokonuj  odczyt  urządzenia  z  konfiguracją.
        /// </summary>
        /// <param name="sender">Obiekt - zdarzenie.</param>
        /// <param name="e">Argumenty.</param>
        private void btnDevCustRead_Click(object sender, EventArgs e)
        {
            // The cancel flag is cleared first, because every SNAP call below receives it by
            // reference and stops if it is set.
            _bTerminate = false;
            
            // Clearing the serial field here can fire txtDevCustCurrSN_TextChanged, which rebuilds
            // the CID and SIA names from an empty serial. The two lines after that in
            // DevCustCleanCurrentSettings clear them again.
            DevCustCleanCurrentSettings();

            // Maps the selected connection name to a port name. If it is not a COM port, the
            // method stops before any UI is disabled.
            string portName = Functions.getPortNameUsingConnectionName(_appSettings, (string)cmbDevCustReadRS232.SelectedItem);

            if (!Functions.IsComPort(portName))
            {
                Functions.ShowWarningMessage(ResourceConstans.COMPortMissing + " " + portName, ResourceConstans.Read);
                return;
            }

            #region Przygotowanie  formatki  do  odczytu
            // The buttons are disabled so that a second read or write cannot start while DoEvents
            // lets other UI messages through during this one.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            btnDevCustRead.Enabled = false;
            btnDevCustRandom.Enabled = false;
            btnDevCustWrite.Enabled = false;

            // Wyczyść połączenia SOLTAZO
            _devCustLastDeviceConnectedToSOLTAZO = "";

            // Read status
            DevCustReadStatusUnk();
            // Repaints the form before the blocking serial work begins.
            Application.DoEvents();
            #endregion

            // Odczytaj
            try
            {
               
                // Przygotuj port
                if (serialPort.IsOpen) serialPort.Close();
                DelegateAddMessageDevCust(ResourceConstans.RS_CONNECT_TO_PORT);
                serialPort.PortName = portName;
                serialPort.ReadTimeout = 5000;
                serialPort.Open();
                // All SNAP commands below go through this adapter, which wraps the open port.
                SNAPInputOutputAdapter io = new SNAPInputOutputAdapter(serialPort, false);
                serialPort.ReadTimeout = 5000;


                #region Odczyt podstawowych parametrów (TYP + WERSJA)

                string strProdID = "";
                string strError = "";
                // Each guarded call returns early when the helper reports termination or an error.
                // The finally block still restores the UI and closes the port on those early
                // returns.
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(
                                                   DeviceInfo.SCMD_ID_PROD_ID, ref io,
                                                   ref strProdID, ref strError, ref _bTerminate), strError))
                {
                    return;
                }

                string strProdVer = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(
                                                  DeviceInfo.SCMD_ID_PROD_VER, ref io,
                                                  ref strProdVer, ref strError, ref _bTerminate), strError))
                {
                    return;
                }

                // Soft modules and flash size are not guarded. A failed read leaves their default
                // of "0" for the type lookup.
                string strSoftModules = "0";
                RSSnap.SnapCommand_DeviceInfo(
                                                  DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref io,
                                                  ref strSoftModules, ref strError, ref _bTerminate);

                string strFlashSize = "0";
                RSSnap.SnapCommand_DeviceInfo(
                                                  DeviceInfo.SCMD_ID_FLASH_SIZE, ref io,
                                                  ref strFlashSize, ref strError, ref _bTerminate);

                // The device type is derived from all four values. NONE means the combination is
                // not recognised, and the read stops after logging it.
                ENDeviceType type = LxDevice.getDeviceTypeUsingProdIDAndProdVer(strProdID, strProdVer, strSoftModules, strFlashSize);
                if (type == ENDeviceType.NONE )
                {
                    DelegateAddMessageDevCust(ResourceConstans.DeviceUnknown);
                    DelegateAddMessageDevCust(ResourceConstans.StepReadWasCanceled);
                    return;
                }

                txtDevCustCurrType.Text = type.ToString();
                Application.DoEvents();


            #endregion

                #region Odczyt wersji
                // Odczytaj wersje
                string firmwareVersion = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FVERSION, ref io,
                                                    ref firmwareVersion, ref strError, ref _bTerminate), strError))
                {
                    return;
                }
                // The firmware version is shown in parsed form. The same parsed value goes into
                // the device list and the log line below.
                txtDevCustCurrVer.Text = parseVersionNumber(firmwareVersion);
                Application.DoEvents();

                #endregion

                #region Odczyt seryjnego
                // Odczytaj numer seryjny
                string deviceSN = "";
                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SERIAL, ref io,
                                                         ref deviceSN, ref strError, ref _bTerminate), strError))
                {
                    return;
                }
                txtDevCustCurrSN.Text = deviceSN;

                // Records the type, serial number and version in the devices list, which the
                // many-devices SOLTAZO refresh iterates over.
                addDevCustDevicesUniqueSN(type.ToString(), deviceSN, parseVersionNumber(firmwareVersion));

                DelegateAddMessageDevCust("Odczyt, TYP: " + type.ToString() + 
                    " SN: " + deviceSN + " ver. " + parseVersionNumber(firmwareVersion));
                #endregion
                
                #region Info o modemie
                // odczytaj parametry modemu
                string respMdm;
                // A non-zero result from the first PIN query is taken to mean the modem is off.
                // The power-on sequence then runs before the query is retried.
                if (RSSnap.SnapCommand_SendModemCommand(ref io,
                    "AT+CPIN?\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate) != 0)
                {
                    DelegateAddMessageDevCust("Modem nie odpowiada, aktywacja modemu...");
                    DevCustTurnOnModemPower(ref io, ref _bTerminate, ref strError);
                    SleepWithGUIRefreshing(1000);
                    // Up to three plain AT probes, one second apart. If the third one also gets no
                    // OK, the read stops.
                    for (int i = 0; i < 3; i++)
                    {
                        RSSnap.SnapCommand_SendModemCommand(ref io,
                            "AT\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate);
                        if (respMdm != null && respMdm.Contains("OK"))
                            break;
                        if (i == 2)
                        {
                            DelegateAddMessageDevCust("Brak odpowiedzi modemu!");
                            return;
                        }
                        SleepWithGUIRefreshing(1000);
                    }
                    // The PIN status is queried again after power-up, followed by a 4 second pause
                    // before the response is used.
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref io, 
                        "AT+CPIN?\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate), strError))
                    {
                        DelegateAddMessageDevCust("Brak odpowiedzi modemu!");
                        return;
                    }
                    SleepWithGUIRefreshing(4000);
                }
                DelegateAddMessageDevCust("REQ: AT+CPIN?\r\n RESP: " + respMdm);
                // A SIM that asks for its PIN gets the text from txtDevCustWritePIN. The log line
                // shows the PIN masked as asterisks, so it never appears in the log.
                if (respMdm.IndexOf("+CPIN: SIM PIN") >= 0)
                {
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref io,
                        "AT+CPIN=\"" + txtDevCustWritePIN.Text + "\"\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate), strError))
                    {
                        return;
                    }
                    DelegateAddMessageDevCust("REQ: AT+CPIN=\"****\"\r\n RESP: " + respMdm);
                    // Waits 2 seconds before querying the PIN status again, so that the result
                    // reflects the entered PIN.
                    SleepWithGUIRefreshing(2000);
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref io,
                        "AT+CPIN?\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate), strError))
                    {
                        return;
                    }
                    DelegateAddMessageDevCust("REQ: AT+CPIN?\r\n RESP: " + respMdm);
                }
                // Nothing past this point runs unless the modem reports the SIM as ready.
                if (respMdm.IndexOf("+CPIN: READY") < 0)
                {
                    DelegateAddMessageDevCust("PIN nieprawidłowy lub karta zablokowana! " + respMdm);
                    return;
                }               

                // With generation on, the new service code and new PIN get the same random value.
                // Example: 12345 % 9999 = 2346, giving "2346", and a result of 7 becomes "0007".
                if (chkDevCustWriteGenPIN.Checked)
                {
                    byte[] rndBytes = new byte[4];
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                        rng.GetBytes(rndBytes);
                    txtDevCustCurrNewCode.Text = txtDevCustCurrNewPIN.Text = (BitConverter.ToUInt32(rndBytes, 0) % 9999).ToString().PadLeft(4, '0');
                }
                else
                {
                    // Without generation, both values are copied from the write fields as typed.
                    txtDevCustCurrNewCode.Text = txtDevCustWriteServiceCodeNew.Text;
                    txtDevCustCurrNewPIN.Text = txtDevCustWritePINNew.Text;
                }
                #endregion

               
                bool bReadFromSIMSucceed = false;
                #region odczyt przez sim
                // The SIM route is used in phone-only mode and as the first step of
                // phone-then-modem mode.
                if (rbtDevCustReadPhone.Checked || rbtDevCustReadPhoneAndModemThen.Checked)
                {
                    // Selects the SIM phonebook "ON" storage, which holds own-number entries.
                    if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref io,
                        "AT+CPBS=\"ON\"\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate), strError))
                    {
                        return;
                    }
                    DelegateAddMessageDevCust("REQ: AT+CPBS=\"ON\"\r\n RESP: " + respMdm);
                    // The storage query is repeated up to five times, 2 seconds apart, until its
                    // response contains no ERROR.
                    for (int i = 0; i < 5; i++)
                    {
                        if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref io,
                            "AT+CPBS?\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate), strError))
                        {
                            return;
                        }
                        DelegateAddMessageDevCust("REQ: AT+CPBS?\r\n RESP: " + respMdm);
                        if (respMdm.IndexOf("ERROR") < 0) break;
                        SleepWithGUIRefreshing(2000);
                    }
                    if (respMdm.IndexOf("ERROR") < 0)
                    {
                        if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref io,
                            "AT+CPBR=1\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate), strError))
                        {
                            return;
                        }
                        DelegateAddMessageDevCust("REQ: AT+CPBR=1\r\n RESP: " + respMdm);
                        // Takes the text between the first two quotes after "CPBR: 1," from the
                        // response to reading entry 1. Only a non-empty, non-blank result counts
                        // as success.
                        int iStart = respMdm.IndexOf("CPBR: 1,");
                        if (iStart >= 0)
                        {
                            int iStart2 = respMdm.IndexOf("\"", iStart);
                            int iEnd = respMdm.IndexOf("\"", iStart2 + 1);
                            txtDevCustCurrPhone.Text = respMdm.Substring(iStart2 + 1, iEnd - iStart2 - 1);
                            bReadFromSIMSucceed = txtDevCustCurrPhone.Text.Trim().Length > 0;
                            if (bReadFromSIMSucceed)
                                DevCustReadStatusOK();
                        }
                    }
                    else
                    {
                        DelegateAddMessageDevCust("Nie mogłem odczytać numeru!");
                    }
                }
                #endregion
                #region Setting modem
                // The modem route needs a modem object. It runs in modem mode, or in
                // phone-then-modem mode when the SIM read gave no number.
                if (_modemDevCust != null)
                {
                    if (rbtDevCustReadModem.Checked ||
                        rbtDevCustReadPhoneAndModemThen.Checked && !bReadFromSIMSucceed)
                    {
                        string phone = _modemDevCust.getPhoneNumberOfModem();
                        if (phone.Length > 0)
                        {
                            DelegateAddMessageDevCust("Test rejestracji modemu do sieci");
                            // Polls network registration up to 15 times, 2 seconds apart. The loop
                            // ends early once the status is 1 or 5.
                            for (int i = 0; i < 15; i++)
                            {
                                if (IsRSOperationReadWriteTerminatedOrRaiseErrorDevCust(RSSnap.SnapCommand_SendModemCommand(ref io,
                                    "AT+CREG?\r\n", 2000, "OK", out respMdm, ref strError, ref _bTerminate), strError))
                                {
                                    return;
                                }
                                DelegateAddMessageDevCust("REQ: AT+CREG?\r\n RESP: " + respMdm);
                                bool registered = false;
                                int iCREG = respMdm.IndexOf("+CREG: ");
                                if (iCREG >= 0)
                                {
                                    // The comma is searched from the start of the whole response,
                                    // not from the "+CREG: " match. The digits after it are
                                    // parsed, so "+CREG: 0,5" gives 5.
                                    iCREG = respMdm.IndexOf(',');

                                    int iCRegEND = iCREG + 1;
                                    while (iCRegEND < respMdm.Length && Char.IsDigit(respMdm[iCRegEND])) iCRegEND++;

                                    switch (Int32.Parse(respMdm.Substring(iCREG + 1, iCRegEND - iCREG - 1)))
                                    {
                                        case 1: //modem is registered, home network
                                        case 5: //modem is registered, roaming
                                            registered = true;
                                            break;
                                    }
                                }
                                if (registered)
                                    break;
                                SleepWithGUIRefreshing(2000);
                            }
                            // Dialling is tried even if registration never succeeded within the 15
                            // polls.
                            DelegateAddMessageDevCust("Próba wysłania do LX rozkazu zadzwonienia na numer: " + phone);
                            // The UTC time of the dial command is stored in a form field, so it
                            // remains available after this method returns.
                            _dateTimeDevCustATDCommand = DateTime.UtcNow;
                            // The result of the dial command is not checked. Only its response is
                            // logged.
                            RSSnap.SnapCommand_SendModemCommand(ref io,
                                "ATD" + phone + "\r\n", 3000, "OK", out respMdm, ref strError, ref _bTerminate);
                            DelegateAddMessageDevCust("REQ: ATD" + phone + "\r\n RESP: " + respMdm);
                        }
                        else
                        {
                            DelegateAddMessageDevCust("Numer własny przypisany do modemu jest pusty!");
                        }
                    }
                }
                #endregion
                #region Close connection
                serialPort.Close();
                DelegateAddMessageDevCust(ResourceConstans.StepCloseConnection);
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, including serial timeouts from the 5000 ms read timeout, is
                // logged and ends the read.
                DelegateAddMessageDevCust(ex.Message);
                DelegateAddMessageDevCust(ResourceConstans.StepReadWasCanceled);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                btnDevCustRead.Enabled = true;
                btnDevCustRandom.Enabled = true;
                btnDevCustWrite.Enabled = true;
                btnDevCustRead.Focus();
                // Covers the early returns above, which leave the port open. The port is closed
                // here and the close is logged.
                if (serialPort.IsOpen)
                {
                    DelegateAddMessageDevCust(ResourceConstans.StepCloseConnection);
                    serialPort.Close();
                }
            }
        }


        /// <summary>
        /// Turns on modem power and then pulses output 6. The local vector tracks the outputs,
        /// starting from 0.
        /// </summary>
        private void DevCustTurnOnModemPower(ref SNAPInputOutputAdapter snapIO,
            ref bool bTerminate, ref string strError)
        {
            #region uaktywnienie modemu
            int outputs = 0;
            // Worked trace: setting bit 3 gives 8, setting bit 6 gives 72, and clearing bit 6
            // after 2.5 s returns to 8, so modem power stays on.
            outputs = setModemPower(ref snapIO, ref bTerminate, ref strError, outputs);
            SleepWithGUIRefreshing(CONST_NAVTAB_EMPTY);
            outputs = setOutput(ref snapIO, ref bTerminate, ref strError, outputs, 6, 1, 1000);
            SleepWithGUIRefreshing(2500);
            outputs = clearOutput(ref snapIO, ref bTerminate, ref strError, outputs, 6, 1000);
            #endregion
        }

        private void SleepWithGUIRefreshing(int timeoutMS)
        {
            // Sleeps in slices of CONST_NAVTAB_EMPTY milliseconds and pumps messages between them.
            // Any remainder of the division is not slept, so a timeout shorter than one slice does
            // not sleep at all.
            for (int i = 0; i < timeoutMS / CONST_NAVTAB_EMPTY; i++)
            {
                Application.DoEvents();
                Thread.Sleep(CONST_NAVTAB_EMPTY);
            }
        }

        /// <summary>
        /// Włączenie zasilania modemu w LX
        /// </summary>
        /// <param name="snapIO">The snap input output.</param>
        /// <param name="bTerminate">flaga anulowania operacji</param>
        /// <param name="strError">błąd</param>
        /// <param name="outputs">informacja o stanie wyjść</param>
        /// <returns>
        /// Wektor stanu wyjść
        /// </returns>
        private int setModemPower(ref SNAPInputOutputAdapter snapIO, ref bool bTerminate, ref string strError, int outputs)
        {
            //włączenie zasilania modemu
            return setOutput(ref snapIO, ref bTerminate, ref strError, outputs, 3, 1, 1000);
        }

        /// <summary>
        /// Clears the output.
        /// </summary>
        /// <param name="snapIO">The snap input output.</param>
        /// <param name="bTerminate">if set to <c>true</c> [b terminate].</param>
        /// <param name="strError">The string error.</param>
        /// <param name="outputs">The outputs.</param>
        /// <param name="nr">The nr.</param>
        private int clearOutput(ref SNAPInputOutputAdapter snapIO, ref bool bTerminate, ref string strError, int outputs, int nr, int timeout)
        {
            // Clearing is setOutput with state 0, using the same timeout.
            return setOutput(ref snapIO, ref bTerminate, ref strError, outputs, nr, 0, timeout);

        }

        /// <summary>
        /// Ustawia stan wyjścia programatora
        /// </summary>
        /// <param name="snapIO">The snap input output.</param>
        /// <param name="bTerminate">if set to <c>true</c> [b terminate].</param>
        /// <param name="strError">The string error.</param>
        /// <param name="outputs">The outputs.</param>
        /// <param name="nr">The nr.</param>
        /// <param name="state">The state.</param>
        /// <param name="timeout">The timeout.</param>
        private int setOutput(ref SNAPInputOutputAdapter snapIO, ref bool bTerminate, ref string strError, int outputs, int nr, int state, int timeout)
        {
            // Only state 0 clears the bit. Any other value sets it. Example: outputs 8 and nr 6
            // give 72 when setting, and 8 when clearing.
            if(state == 0)
                return setOutputsState(ref snapIO, ref bTerminate, ref strError, outputs, outputs & ~(1 << nr), timeout);
            else
                return setOutputsState(ref snapIO, ref bTerminate, ref strError, outputs, outputs | (1 << nr), timeout);
        }

        /// <summary>
        /// Ustaw stan wyjść
        /// </summary>
        /// <param name="snapIO">The snap input output.</param>
        /// <param name="bTerminate">if set to <c>true</c> [b terminate].</param>
        /// <param name="strError">Błąd.</param>
        /// <param name="outputs">The outputs.</param>
        /// <param name="nr">The nr.</param>
        private int setOutputsState(ref SNAPInputOutputAdapter snapIO, ref bool bTerminate, ref string strError, int outputs, int nr, int timeout)
        {
            // The nr argument here carries the complete new vector, not an output number. It is
            // sent whole and returned so that the caller can keep tracking the state.
            outputs = nr;
            RSSnap.SnapCommand_SetOutput(ref snapIO, ref _bTerminate, ref strError, outputs, timeout);
            return outputs;
        }

        /// <summary>
        /// Wyczyść odczytane informacje o aktualnych ustawieniach urządzenia.
        /// </summary>
        private void DevCustCleanCurrentSettings()
        {
            // Clears only the fields filled by a read. The new code and new PIN fields are left as
            // they are.
            txtDevCustCurrType.Text = "";
            txtDevCustCurrVer.Text = "";
            txtDevCustCurrSN.Text = "";
            txtDevCustCurrCIDName.Text = "";
            txtDevCustCurrSIAName.Text = "";
            txtDevCustCurrPhone.Text = "";
        }

        /// <summary>
        /// Dodaj  napis  do  logu  procesu
        /// </summary>
        /// <param name="strMessage">Napis.</param>
        public void DelegateAddMessageDevCust(string strMessage)
        {
            if (strMessage != null)
            {
                // The timestamp uses local time. CR, LF and NUL are turned into visible escape
                // text, so each message stays on one line in the log and in the file.
                string msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss   ") + strMessage.Replace("\r", @"\r").Replace("\n", @"\n").Replace("\0", @"\0") +
                    Environment.NewLine;
                txtDevCustLog.Text += msg;

                string[] lines = txtDevCustLog.Lines;
                // Once the log passes 1500 lines, only the last 1000 are kept. The cut happens in
                // bursts rather than on every message.
                if (lines.Length > 1500)
                {
                    // zostaw ostatnie 1000 linii
                    string[] presentLines = new string[1000];
                    Array.Copy(lines, lines.Length - 1000, presentLines, 0, 1000);
                    txtDevCustLog.Lines = presentLines;
                }
                // Moves the caret to the end and scrolls, so the newest message stays visible.
                txtDevCustLog.SelectionStart = txtDevCustLog.Text.Length;
                txtDevCustLog.ScrollToCaret();
                appendDevCustToLog(msg);
            }
            // Runs even for a null message, so the UI stays responsive during long serial work.
            Application.DoEvents();
        }

        /// <summary>
        /// Dodaj do logu wiersz.
        /// </summary>
        /// <param name="msg">Wiersz.</param>
        private void appendDevCustToLog(string msg)
        {
            if (chkDevCustSaveLog.Checked)
            {
                // The custom folder is created on each write if it is missing. Each message opens,
                // appends to and closes the daily file.
                string sDir = Application.StartupPath + @"\custom\";
                Directory.CreateDirectory(sDir);
                string logFile = Application.StartupPath + @"\" + getDevCustLogFileName();
                StreamWriter w = File.AppendText(logFile);
                w.Write(msg);
                w.Close();
            }

        }

        /// <summary>
        /// Dodaj do pliku zmian.
        /// </summary>
        /// <param name="Serial"> numer seryjny.</param>
        /// <param name="phone">Numer telefonu.</param>
        /// <param name="newPin">Nowy PIN.</param>
        /// <param name="newCode">Nowy service kod.</param>
        private void appendDevCustToChanges(string Serial,
            string phone, string newPin, string newCode)
        {
            if (chkDevCustSaveChanges.Checked)
            {
                string sDir = Application.StartupPath + @"\custom\";
                Directory.CreateDirectory(sDir);
                string changeFile = Application.StartupPath + @"\" + getDevCustChangesFileName();
                // The header row is written only when the file does not exist yet. After that,
                // each call appends one semicolon separated record.
                bool bWHeader = !File.Exists(changeFile);
                StreamWriter w = File.AppendText(changeFile);
                if (bWHeader) w.Write("serial;phone;newPIN;newServiceCode" + Environment.NewLine);
                string msg = Serial + ";" + phone + ";" + newPin + 
                    ";" + newCode + Environment.NewLine;
                w.Write(msg);
                w.Close();
            }
        }
        
        /// <summary>
        /// Wyznacz nazwy obiektu CID i SIA na podstawie numeru seryjnego.
        /// </summary>
        /// <param name="sender">Obiekt - zdarzenie.</param>
        /// <param name="e">Argumenty</param>
        private void txtDevCustCurrSN_TextChanged(object sender, EventArgs e)
        {
            string strSN = txtDevCustCurrSN.Text;

            // Index 0 leaves both names empty. Index 1 takes the leading digits and any other
            // index takes the trailing digits: 4 for the CID field and 6 for the SIA field.
            if (cmbDevCustWriteSOLTAZOObjName.SelectedIndex == 0) 
            {//SN
                txtDevCustCurrSIAName.Text = txtDevCustCurrCIDName.Text = "";
            }
            else if (cmbDevCustWriteSOLTAZOObjName.SelectedIndex == 1)
            {//First  04-SIA  06-CID
                // A serial shorter than the target is padded with leading zeros, so "12" gives
                // "0012" and "000012". For "1234567", the leading form gives "1234" and "123456".
                txtDevCustCurrCIDName.Text = (strSN.Length < 4 ? strSN.PadLeft(4, '0') : strSN.Substring(0, 4));
                txtDevCustCurrSIAName.Text = (strSN.Length < 6 ? strSN.PadLeft(6, '0') : strSN.Substring(0, 6));
            }
            else
            {// LAST 04-SIA  06-CID
                // For "1234567", the trailing form gives "4567" and "234567".
                txtDevCustCurrCIDName.Text = (strSN.Length < 4 ? strSN.PadLeft(4, '0') : strSN.Substring(strSN.Length - 4));
                txtDevCustCurrSIAName.Text = (strSN.Length < 6 ? strSN.PadLeft(6, '0') : strSN.Substring(strSN.Length - 6));
            }
            // Copying the serial to the SOLTAZO field makes the SOLTAZO test follow the device just read.
            txtDevCustOSMSN.Text = txtDevCustCurrSN.Text;
        }

        /// <summary>
        /// Połącz/rozłącz z SOLTAZO
        /// </summary>
        /// <param name="sender">Obiekt - zdarzenie.</param>
        /// <param name="e">Argumenty.</param>
        private void btnDevCustSOLTAZOStart_Click(object sender, EventArgs e)
        {
            txtDevCustSOLTAZOVer.Text = "";
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                // The same button disconnects when a connection exists, and connects when there is
                // none.
                if (_soltazoConn != null)
                {
                    cleanUpSOLTAZOConn();
                    SOLTAZOConnectionStateChanged(false);
                }
                else
                {
                    Common.GPRS? selGPRS = null;
                    string strSelGPRS = (string)cmbDevCustWrite.SelectedItem;
                    // The connection name is the text starting two characters after the first ']'
                    // of the selected item. For example, "[x] abc" gives "abc".
                    string connName = strSelGPRS.Substring(strSelGPRS.IndexOf(']') + 2);
                    for (int i = 0; i < _appSettings.Connection.GPRS.Count; i++)
                    {
                        if (connName.Equals(_appSettings.Connection.GPRS[i].ConnectionName))
                        {
                            selGPRS = _appSettings.Connection.GPRS[i];
                            break;
                        }
                    }
                    // If no GPRS entry has that name, a warning is shown and no connection object
                    // is created.
                    if (!selGPRS.HasValue)
                    {
                        Functions.ShowWarningMessage(ResourceConstans.COMPortMissing + " " + connName, ResourceConstans.Read);
                        return;
                    }
                    _soltazoConn = new DraveTra.Driver.Connection.SOLTAZOConnection();
                    // The server, port and analyser name come from the matching GPRS entry.
                    // Commands time out after 10 seconds.
                    _soltazoConn.ConnectionString = 
                        "SERVER=" + selGPRS.Value.IP + 
                        ";PORT=" + selGPRS.Value.Port + 
                        ";ANALYSER=" + selGPRS.Value.AnalyzerName +
                        ";COMMANDTIMEOUT=10";
                    try
                    {
                        _soltazoConn.Open();
                        // Only an open connection enables the SOLTAZO controls. The version is
                        // read once, and the connector list is cached for the refresh to match
                        // device sources against.
                        if (_soltazoConn.State == DraveTra.Driver.Connection.ConnectionState.Open)
                        {
                            SOLTAZOConnectionStateChanged(true);
                            SOLTAZOCommandHelper helper = new SOLTAZOCommandHelper(_soltazoConn.Reader);
                            txtDevCustSOLTAZOVer.Text = helper.getSOLTAZOVersion();
                            _soltazoConnectors = helper.getConnectorsState();
                        }
                        else
                        {
                            cleanUpSOLTAZOConn();
                        }
                    }
                    catch (Exception)
                    {
                        // A failed open is not reported. The connection is discarded, so the next
                        // click tries again from scratch.
                        cleanUpSOLTAZOConn();
                    }
                }
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Wyczyść zasoby połączeń z SOLTAZO
        /// </summary>
        private void cleanUpSOLTAZOConn()
        {
            // The timer is stopped first, so a tick does not refresh through a connection that is
            // being closed.
            timerDevCustSOLTAZO.Enabled = false;
            if (_soltazoConn != null)
            {
                // Close and pool clearing errors are swallowed, so the field is always set to
                // null. A null field is what the start button and the refresh treat as
                // disconnected.
                try{ _soltazoConn.Close();  } catch (Exception) { }
                try{ _soltazoConn.ClearAllPools(); } catch (Exception) { }
                _soltazoConn = null;
            }
        }

        /// <summary>
        /// Reakcja na event zmiany statusu połączenia SOLTAZO
        /// </summary>
        /// <param name="connected">prawda jak połączony</param>
        private void SOLTAZOConnectionStateChanged(bool connected)
        {
            if (connected)
            {
                // The refresh spinner is in seconds and Interval is in milliseconds, so a value of
                // 5 gives 5000.
                timerDevCustSOLTAZO.Interval = (int)nudDevCustSOLTAZORefresh.Value * 1000;
                timerDevCustSOLTAZO.Enabled = true;
                btnDevCustSOLTAZOStart.ImageIndex = 1;
                grpDevCustSOLTAZOSettings.Enabled = true;
                disableEnableDGV(dgvDevCustSOLTAZO, true);
                // The write connection list is locked while connected, so the selection that
                // opened the connection cannot change underneath it.
                cmbDevCustWrite.Enabled = false;
                grpDevCustSOLTAZOManySettings.Enabled = true;
                disableEnableDGV(dgvDevCustManySOLTAZO, true);

            }
            else
            {
                timerDevCustSOLTAZO.Enabled = false;
                btnDevCustSOLTAZOStart.ImageIndex = 0;
                grpDevCustSOLTAZOSettings.Enabled = false;
                disableEnableDGV(dgvDevCustSOLTAZO, false);
                cmbDevCustWrite.Enabled = true;
                grpDevCustSOLTAZOManySettings.Enabled = false;
                disableEnableDGV(dgvDevCustManySOLTAZO, false);
            }
        }

        private void txtDevCustSOLTAZOVer_TextChanged(object sender, EventArgs e)
        {
            // The field turns green whenever a version is shown. It returns to the control colour
            // when the field is cleared at the start of each connect or disconnect click.
            if (txtDevCustSOLTAZOVer.Text.Length > 0)
                txtDevCustSOLTAZOVer.BackColor = Color.LawnGreen;
            else
                txtDevCustSOLTAZOVer.BackColor = SystemColors.Control;
        }
        #endregion
        #region SERW:Urzadzenie

        /// <summary>
        /// Zmień odświeżanie SOLTAZO.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void nudDevCustSOLTAZORefresh_ValueChanged(object sender, EventArgs e)
        {
            // Takes effect on a running timer as well. Seconds are converted to milliseconds.
            timerDevCustSOLTAZO.Interval = (int)nudDevCustSOLTAZORefresh.Value * 1000;
        }

        /// <summary>
        /// Reakcja na tick timera służącego do odświeżania informacji z SOLTAZO
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timerDevCustSOLTAZO_Tick(object sender, EventArgs e)
        {
            // Every tick refreshes only the SOLTAZO sub-tab that is currently selected.
            DevCustRefreshSOLTAZO();
        }

        /// <summary>
        /// Odświerz dane w SOLTAZO
        /// </summary>
        private void DevCustRefreshSOLTAZO()
        {
            if (_soltazoConn != null)
            {
                try
                {
                    if (tabControlDevCust.SelectedTab == tabPageDevCustOneDev) //zakładka "Test połączń SOLTAZO"
                    {
                        // A serial that is not an unsigned number shows no device, as an empty one does.
                        uint serialNumber;
                        // The serial is trimmed before parsing, and the same trimmed text is
                        // compared and stored below.
                        if (uint.TryParse(txtDevCustOSMSN.Text.Trim(), out serialNumber))
                        {
                            SOLTAZOCommandHelper helper = new SOLTAZOCommandHelper(_soltazoConn.Reader);
                            // Queries the device as a MODEM-type device with this serial. The grid
                            // is cleared only after the query, so a query that throws leaves the
                            // previous row on screen.
                            SOLTAZODevice dev = helper.queryDevice(SOLTAZODeviceType.MODEM, serialNumber, true);
                            dgvDevCustSOLTAZO.Rows.Clear();
                            if (dev != null)
                            {
                                int index = dgvDevCustSOLTAZO.Rows.Add(dev.SerialNumber, dev.PhoneNumber, 
                                    dev.FullAccessCode, dev.FullCIDName, dev.Src, 
                                    dev.FullLastMessageTime == DateTime.MinValue ? "": dev.FullLastMessageTime.ToString());
                                if (dev.Src != null && dev.Src.Length > 0)
                                {
                                    SOLTAZOConnector conn = null;
                                    if (_soltazoConnectors != null)
                                    {
                                        foreach (SOLTAZOConnector con in _soltazoConnectors)
                                        {
                                            if (dev.Src.Equals(con.name))
                                            {
                                                conn = con;
                                                break;
                                            }
                                        }
                                    }
                                    // A row is green when its source matches a cached connector of
                                    // type TCP or UDP. It is orange when the source matches no
                                    // connector or one of another type.
                                    dgvDevCustSOLTAZO.Rows[index].DefaultCellStyle.BackColor = conn != null && (conn.type.Equals("TCP") || conn.type.Equals("UDP")) ? Color.LawnGreen : Color.Orange;
                                    // The connection message is logged once per serial. The stored
                                    // serial is reset by each device read, which makes the message
                                    // appear again.
                                    if (!_devCustLastDeviceConnectedToSOLTAZO.Equals(txtDevCustOSMSN.Text.Trim()))
                                    {
                                        DelegateAddMessageDevCust("Urządzenie o numerze seryjnym " + txtDevCustOSMSN.Text.Trim() +
                                                " połączyło się do SOLTAZO poprzez " + dev.Src);
                                        _devCustLastDeviceConnectedToSOLTAZO = txtDevCustOSMSN.Text.Trim();
                                    }
                                }
                            }
                        }
                        else
                        {
                            dgvDevCustSOLTAZO.Rows.Clear();
                        }
                    }
                    else if (tabControlDevCust.SelectedTab == tabPageDevCustManyDev)
                    {
                        // Rebuilds the whole grid on each tick from the serial numbers in column 1
                        // of the devices list.
                        SOLTAZOCommandHelper helper = new SOLTAZOCommandHelper(_soltazoConn.Reader);
                        dgvDevCustManySOLTAZO.Rows.Clear();
                        foreach (DataGridViewRow row in dgvDevCustDevices.Rows)
                        {
                            string serial = row.Cells[1].FormattedValue as string;
                            // Column 4 of the devices list marks whether the connection message
                            // was already logged for that device.
                            bool connectInfoShowed = true.Equals(row.Cells[4].Value);
                            SOLTAZODevice dev = helper.queryDevice(SOLTAZODeviceType.MODEM, uint.Parse(serial.Trim()), true);
                            if (dev != null)
                            {
                                int index = dgvDevCustManySOLTAZO.Rows.Add(dev.SerialNumber, dev.PhoneNumber, 
                                    dev.FullAccessCode, dev.FullCIDName, dev.Src, dev.FullLastMessageTime == DateTime.MinValue 
                                    ? "": dev.FullLastMessageTime.ToString());
                                if (dev.Src != null && dev.Src.Length > 0)
                                {
                                    SOLTAZOConnector conn = null;
                                    if (_soltazoConnectors != null)
                                    {
                                        foreach (SOLTAZOConnector con in _soltazoConnectors)
                                        {
                                            if (dev.Src.Equals(con.name))
                                            {
                                                conn = con;
                                                break;
                                            }
                                        }
                                    }
                                    dgvDevCustManySOLTAZO.Rows[index].DefaultCellStyle.BackColor = conn != null && (conn.type.Equals("TCP") || conn.type.Equals("UDP")) ? Color.LawnGreen : Color.Orange;
                                    // Here the message requires a matching connector, and the row
                                    // is then flagged so that later ticks stay silent.
                                    if (conn != null && !connectInfoShowed)
                                    {
                                        DelegateAddMessageDevCust("Urządzenie o numerze seryjnym " + dev.SerialNumber +
                                                " połączyło się do SOLTAZO poprzez " + dev.Src);
                                        row.Cells[4].Value = true;
                                    }
                                }
                            }
                        }

                    }

                }
                catch (SOLTAZOCommandHelperException)
                {
                    // Command errors keep the connection unless its state is no longer Open. In
                    // that case it is torn down and the controls are disabled.
                    if (_soltazoConn.State != DraveTra.Driver.Connection.ConnectionState.Open)
                    {
                        cleanUpSOLTAZOConn();
                        SOLTAZOConnectionStateChanged(false);
                    }
                }
            }
        }
        #endregion
    }

}
