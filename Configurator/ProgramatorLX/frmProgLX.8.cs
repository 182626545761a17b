/*
 * Checks the edited configuration, saves it to an image file, and starts read, write and
 * restore-defaults operations on a device over a user-chosen connection; it also rebuilds the
 * device monitor tab. ActionSave and ActionWrite first pick a validator by device type and stop if
 * it returns false, then either go through SaveFlow or open the write dialog. ActionRead,
 * ActionWrite and ActionRestoreDefaults each get a "[type] name" connection string from a dialog
 * and resolve it to RS232 or GPRS settings. They then store the chosen transport in _connType and
 * _ConnSettings and the PIN in _strLastPINCode, call BlockForm(true), show the progress tab, and
 * hand off to the read or write routines. Those routines run after the form is blocked and the
 * progress tab has been reset by PrepareTabProgress.
 */
using LXEventType = Configurator.Devices.Events.LXEventType;
using Functions = Configurator.Functions;
using System;
using System.IO;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Drawing;
using System.Management;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;    //added to support globalization in whole system
using ProgramatorLX.Common;
using System.Collections;
using ProgramatorLX.Forms;
using System.Reflection.Emit;
using ProgramatorLX.Forms.Monitor;

namespace ProgramatorLX {
  public partial class frmProgLX : Form {

    /// <summary>
    /// Validator for devices handled by the default branch of ActionSave and ActionWrite. Some
    /// failures return false at once, after showing a message, colouring the label red, switching
    /// tab and focusing the field. Others (modem and server mode) only set result to false, so the
    /// key and output checks further down still run and may show their own messages before result
    /// is returned.
    /// </summary>
    private bool ValidateLXDeviceWorkingMode()
    {
      bool result = true;
      // Ethernet-capable devices take their addresses from the EX20 access tab, so the
      // working-mode combo is not consulted on this branch.
      if (Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(_lxConfiguration.DeviceType).IsEthernetDevice)
      {
        // The primary IP and port must be given together. The first three checks cover both empty,
        // only the IP empty, and only the port empty; each colours just the missing field's label
        // red and the other black.
        if (txtAccIPEX20.Text.Trim().Length == 0 && txtAccServerPortEX20.Text.Trim().Length == 0)
        {
          Functions.ShowInfoMessage(ResourceConstans.ValidateIPandPort, ResourceConstans.Save);
          lblAccIPEX20.ForeColor = Color.Red;
          lblAccServerPortEX20.ForeColor = Color.Red;
          if (tabControl.SelectedTab != tabEX20Access) { tabControl.SelectedTab = tabEX20Access; }
          txtAccIPEX20.Focus();
          return false;
        }
        if (txtAccIPEX20.Text.Trim().Length == 0 && txtAccServerPortEX20.Text.Trim().Length > 0)
        {
          Functions.ShowInfoMessage(ResourceConstans.ValidateIPAddress, ResourceConstans.Save);
          lblAccIPEX20.ForeColor = Color.Red;
          lblAccServerPortEX20.ForeColor = Color.Black;
          if (tabControl.SelectedTab != tabEX20Access) { tabControl.SelectedTab = tabEX20Access; }
          txtAccIPEX20.Focus();
          return false;
        }
        if (txtAccIPEX20.Text.Trim().Length > 0 && txtAccServerPortEX20.Text.Trim().Length == 0)
        {
          Functions.ShowInfoMessage(ResourceConstans.ValidatePort, ResourceConstans.Save);
          lblAccServerPortEX20.ForeColor = Color.Red;
          lblAccIPEX20.ForeColor = Color.Black;
          if (tabControl.SelectedTab != tabEX20Access) { tabControl.SelectedTab = tabEX20Access; }
          txtAccServerPortEX20.Focus();
          return false;
        }

        // The secondary address is optional, but once a secondary IP is typed its port becomes
        // required.
        if (txtAccIPSecEX20.Text.Trim().Length > 0 && txtAccServerPortSecEX20.Text.Trim().Length == 0)
        {
          Functions.ShowInfoMessage(ResourceConstans.ValidatePort, ResourceConstans.Save);
          lblAccServerPortSecEX20.ForeColor = Color.Red;
          if (tabControl.SelectedTab != tabEX20Access) { tabControl.SelectedTab = tabEX20Access; }
          txtAccServerPortSecEX20.Focus();
          return false;
        }
        // All checks passed, so labels turned red by an earlier failed attempt are reset.
        lblAccIPEX20.ForeColor = Color.Black;
        lblAccServerPortEX20.ForeColor = Color.Black;
        lblAccServerPortSecEX20.ForeColor = Color.Black;
      }
      else
      {
        // Combo index 0 is modem, 1 is server, 2 is host-to-host and 3 is host-based security, as
        // the case comments show. Any other index validates nothing here.
        switch (cboAccDeviceWorkingMode.SelectedIndex)
        {
          //Modem
          case 0: result = ValidItem(0, cboAccDeviceWorkingMode, txtAccServerPhoneNumber, lblAccServerPhoneNumber, ResourceConstans.ValidateNrPhone);
            // Tab index 0 is brought forward even when validation succeeded, because this line
            // runs regardless of result.
            if (tabControl.SelectedIndex != 0) { tabControl.SelectedIndex = 0; }
            break;

          //Server
          case 1: result = ValidItem(1, cboAccDeviceWorkingMode, txtAccIP, lblAccIP, ResourceConstans.ValidateIPAddress);
                                     // The && short-circuits, so after the first empty field the
                                     // remaining ValidItem calls are skipped and only one message
                                     // appears. For example, with the IP empty, the port and phone
                                     // are not checked and their labels keep their previous
                                     // colour.
                                     result = result && ValidItem(1, cboAccDeviceWorkingMode, txtAccServerPort, lblAccServerPort, ResourceConstans.ValidatePort);
                                     result = result && ValidItem(1, cboAccDeviceWorkingMode, txtAccServerPhoneNumber, lblAccServerPhoneNumber, ResourceConstans.ValidateNrPhone);
                                     // The secondary port is required only when a secondary IP has
                                     // been entered, as on the Ethernet branch.
                                     if (txtAccIPSec.Text.Trim().Length != 0)
                                     result = result && ValidItem(1, cboAccDeviceWorkingMode, txtAccServerPortSec, lblAccServerPortSec, ResourceConstans.ValidatePort);
                                     if (tabControl.SelectedIndex != 0) { tabControl.SelectedIndex = 0; }
                                     break;
          //HostBasedSecurity
          case 3:
            break;
          //HostToHost
          case 2:
            // Host-to-host repeats the Ethernet IP/port pairing rules on the non-EX20 fields,
            // returning false immediately on the first failure.
            if (txtAccIP.Text.Trim().Length == 0 && txtAccServerPort.Text.Trim().Length == 0)
            {
              Functions.ShowInfoMessage(ResourceConstans.ValidateIPandPort, ResourceConstans.Save);
              lblAccIP.ForeColor = Color.Red;
              lblAccServerPort.ForeColor = Color.Red;
              if (tabControl.SelectedIndex != 0) { tabControl.SelectedIndex = 0; }
              txtAccIP.Focus();
              return false;
            }
            if (txtAccIP.Text.Trim().Length == 0 && txtAccServerPort.Text.Trim().Length > 0)
            {
              Functions.ShowInfoMessage(ResourceConstans.ValidateIPAddress, ResourceConstans.Save);
              lblAccIP.ForeColor = Color.Red;
              lblAccServerPort.ForeColor = Color.Black;
              if (tabControl.SelectedIndex != 0) { tabControl.SelectedIndex = 0; }
              txtAccIP.Focus();
              return false;
            }
            if (txtAccIP.Text.Trim().Length > 0 && txtAccServerPort.Text.Trim().Length == 0)
            {
              Functions.ShowInfoMessage(ResourceConstans.ValidatePort, ResourceConstans.Save);
              lblAccServerPort.ForeColor = Color.Red;
              lblAccIP.ForeColor = Color.Black;
              if (tabControl.SelectedIndex != 0) { tabControl.SelectedIndex = 0; }
              txtAccServerPort.Focus();
              return false;
            }

            if (txtAccIPSec.Text.Trim().Length > 0 && txtAccServerPortSec.Text.Trim().Length == 0)
            {
              Functions.ShowInfoMessage(ResourceConstans.ValidatePort, ResourceConstans.Save);
              lblAccServerPortSec.ForeColor = Color.Red;
              if (tabControl.SelectedIndex != 0) { tabControl.SelectedIndex = 0; }
              txtAccServerPortSec.Focus();
              return false;
            }
            lblAccIP.ForeColor = Color.Black;
            lblAccServerPort.ForeColor = Color.Black;
            lblAccServerPortSec.ForeColor = Color.Black;
            break;
        }
      }
    
      // Key lengths are measured after trimming, so surrounding spaces do not count toward the
      // required length.
      int gprsLen = txtSecureKeyGPRS.Text.Trim().Length;
      int smsLen = txtSecureKeySMS.Text.Trim().Length;
      if (rdoSecureProtEncoding.Checked)
      {
        // Both keys are checked together. For example, a GPRS key of 63 characters with an SMS key
        // of 40 fails, while two empty keys pass.
        if ((0 < gprsLen && gprsLen != 63) || (0 < smsLen && smsLen != 63)) //0-no key, 63-key, other-wrong key
        {
          Functions.ShowInfoMessage(ResourceConstans.ValidateKey, ResourceConstans.Save);
          if (tabControl.SelectedTab != tabSecurity) { tabControl.SelectedTab = tabSecurity; }
          return false;
        }
      }

      // Looks up the event ids for BEARER_LOST numbers 2 and 0 in the device's event table, so the
      // matching rows of the outputs grid can be found.
      ArrayList events=Memory.LxDevice.getEvtConTableForDevice(_lxConfiguration.DeviceType, false);
      int evtId1 = findEventIdWithTypeAndNo(events,Configurator.Devices.Events.LXEventType.BEARER_LOST, 2);
      int evtId2 = findEventIdWithTypeAndNo(events,Configurator.Devices.Events.LXEventType.BEARER_LOST, 0);
      int idx1=-1;
      int idx2=-1;
      int evtId;
      // Column 4 of each grid row holds the event id, cast straight to int. When several rows
      // match, the last one wins.
      foreach (DataGridViewRow row in dgvOutputsControl.Rows)
      {
        evtId = (int)row.Cells[4].Value;
        if (evtId == evtId1)
        {
          idx1 = row.Index;
        }
        else if (evtId == evtId2)
        {
          idx2 = row.Index;
        }
      }

      // The ...NoServ checkboxes are compared with the row for event number 2, and the ...NoGSM
      // ones with the row for number 0. Columns 1 to 3 correspond to the Sab, Aux1 and Aux2
      // outputs. A conflict is a checked box whose column holds anything other than
      // _bsOutputsControl[0].
      if (idx1 >= 0)
      {
        if ((chkIOOutputSabNoServ.Checked && !dgvOutputsControl.Rows[idx1].Cells[1].Value.Equals(_bsOutputsControl[0]))
            || (chkIOOutputAux1NoServ.Checked && !dgvOutputsControl.Rows[idx1].Cells[2].Value.Equals(_bsOutputsControl[0]))
            || (chkIOOutputAux2NoServ.Checked && !dgvOutputsControl.Rows[idx1].Cells[3].Value.Equals(_bsOutputsControl[0])))
        {
          // The conflict is only a warning: answering yes lets validation continue, and declining
          // returns false with the input/output tab shown.
          if (!Functions.ShowWarningMessageWithQuestion(ResourceConstans.ValidateIOServerDuplicateControl, ResourceConstans.Save))
          {
            if (tabControl.SelectedTab != tabInputOutput) { tabControl.SelectedTab = tabInputOutput; }
            return false;
          }
        }
      }
      if (idx2 >= 0)
      {
        if ((chkIOOutputSabNoGSM.Checked && !dgvOutputsControl.Rows[idx2].Cells[1].Value.Equals(_bsOutputsControl[0]))
            || (chkIOOutputAux1NoGSM.Checked && !dgvOutputsControl.Rows[idx2].Cells[2].Value.Equals(_bsOutputsControl[0]))
            || (chkIOOutputAux2NoGSM.Checked && !dgvOutputsControl.Rows[idx2].Cells[3].Value.Equals(_bsOutputsControl[0])))
        {
          if (!Functions.ShowWarningMessageWithQuestion(ResourceConstans.ValidateIOServerDuplicateControl, ResourceConstans.Save))
          {
            if (tabControl.SelectedTab != tabInputOutput) { tabControl.SelectedTab = tabInputOutput; }
            return false;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Checks one required text box, but only when the combo's current index equals
    /// iDeviceWorkingMode. In any other mode it returns true without looking at the text, and it
    /// always leaves the label black on success.
    /// </summary>
    private bool ValidItem(int iDeviceWorkingMode, ComboBox cboWorkingMode, TextBox txtBox, System.Windows.Forms.Label lbl, string strMSG)
    {
      if (iDeviceWorkingMode == cboWorkingMode.SelectedIndex && txtBox.Text.Trim().Length == 0)
      {
        Functions.ShowInfoMessage(strMSG, ResourceConstans.Save);
        lbl.ForeColor = Color.Red;
        txtBox.Focus();
        return false;
      }
      lbl.ForeColor = Color.Black;
      return true;
    }

    /// <summary>
    /// Validates the configuration for its device type and then runs SaveFlow. Validation failures
    /// return silently, because the validators have already shown their own messages. Any exception
    /// is reported in an error box instead of propagating.
    /// </summary>
    private void ActionSave(object sender, EventArgs e) {
      try {
        // Moving focus off the control being edited makes it raise its leave/validation events, so
        // its value is committed before the validators read it.
        tabControl.Focus();

        switch (_lxConfiguration.DeviceType)
        {
          case ENDeviceType.ActiveGuard:
          case ENDeviceType.ActiveTrack:
          case ENDeviceType.FPX:
          case ENDeviceType.RPX:
          case ENDeviceType.ActiveTrack2:
            if (!ValidateAGDeviceWorkingMode())
              return;

            break;
          case ENDeviceType.GD30:
            if (!ValidateGD30DeviceWorkingMode())
              return;

            break;

          case ENDeviceType.GD30v2:
            if (!ValidateGD30v2DeviceWorkingMode())
              return;

            break;

          case ENDeviceType.EPX400:
            if (!ValidateEpxDevice())
              return;

            break;

          // Every device type not listed above uses the LX validator. Only this branch also stores
          // the phone number and message for the SMS node last selected (_SMS_LastNode) before
          // saving.
          default:
            if (!ValidateLXDeviceWorkingMode())
              return;

            SaveSMSDatasetPhoneMsg(_SMS_LastNode);
            break;
        }

        SaveFlow();
      }
      catch (Exception SaveConfiguration) {
        Functions.ShowError(SaveConfiguration, "Save Configuration");
      }
      
    }

    /// <summary>
    /// Asks for a target file and writes the configuration there. Cancelling either dialog writes
    /// nothing.
    /// </summary>
    private void SaveFlow()
    {
      SaveFileDialog saveFile = new SaveFileDialog();
      // Starts in the last used folder when one is stored, otherwise in the root of drive C.
      saveFile.InitialDirectory = (_appSettings.LastUsedPath != null && _appSettings.LastUsedPath.Trim().Length > 0) ? _appSettings.LastUsedPath : "c:\\";
      // In installer view mode only the encrypted .emi format is offered; otherwise .cmi is
      // offered too.
      if (isInstallerViewMode())
        saveFile.Filter = "Encrypted Memory Image (*.emi)|*.emi";
      else
        saveFile.Filter = "Encrypted Memory Image (*.emi)|*.emi|Configuration Memory Image (*.cmi)|*.cmi";
      if (saveFile.ShowDialog() == DialogResult.OK && saveFile.FileName != null)
      {
        try
        {
          // Devices with named inputs and outputs go through a second dialog, which receives the
          // first file name. The name actually written is the one that second dialog returns.
          if(ENDeviceTypeUtil.NamesEnabledForInputsAndOutputs(_lxConfiguration.DeviceType)){
            ProgramatorLX.Forms.frmSaveFile frmSaveFile = new ProgramatorLX.Forms.frmSaveFile(_appSettings, isInstallerViewMode(), saveFile.FileName);
            if (frmSaveFile.ShowDialog() == DialogResult.OK && frmSaveFile.FileName != null)
            {
              // The folder is remembered before writing, so it is kept even if WriteToFile throws.
              _appSettings.LastUsedPath = Path.GetDirectoryName(frmSaveFile.FileName);
              WriteToFile(frmSaveFile.FileName);
            }
          }else{
            _appSettings.LastUsedPath = Path.GetDirectoryName(saveFile.FileName);
            WriteToFile(saveFile.FileName);
          }
        }
        catch (Exception e) {
          Functions.ShowError(e, ResourceConstans.Save);
        }
      }
    }

    /// <summary>
    /// Reads the device memory over the connection chosen in the read/write dialog. Cancelling the
    /// dialog or choosing no connection returns before the form is blocked.
    /// </summary>
    private void ActionRead(object sender, EventArgs e) {
      try {
        ProgramatorLX.forms.frmReadWrite frmReadWrite = new ProgramatorLX.forms.frmReadWrite();
        frmReadWrite.InitForm(_appSettings.Connection, true, false, ResourceConstans.MSG_TITLE_READ,this);
        frmReadWrite.ShowDialog();
        if (frmReadWrite.IsCanceled()) {
          return;
        }
        
        ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION readOrWrite = ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION.NONE;
        string strTypeConn = "";
        string strPINCode = "";
        string strPhoneSerialNumber = "";
        string strDeviceType = "";
        frmReadWrite.ReturnValue(out readOrWrite, out strTypeConn, out strPINCode, out strPhoneSerialNumber, out strDeviceType);
        
        //No connection is selected
        if (strTypeConn == null) {
          MessageBox.Show(ResourceConstans.LANG_MSG_NO_CONNECTION, ResourceConstans.LANG_MSG_NO_CONNECTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        
        // The connection string has the form "[type] name". For "[RS232] COM link", ']' is at
        // index 6, so the type is Substring(1, 5) = "RS232" and the name starts at index 8, giving
        // "COM link".
        string strConnectionType = strTypeConn.Substring(1,(strTypeConn.IndexOf(']')-1));
        string strConnectionName = strTypeConn.Substring(strTypeConn.IndexOf(']') + 2);
        RS232 myRs;
        GPRS myGPRS;
        // Resolves the selected entry against the stored connections. The returned type decides
        // which of myGPRS or myRs is filled and used below.
        _connType = Functions.GetConnection(ref _appSettings.Connection, strTypeConn, out myGPRS, out myRs);
        uint dummy;

        if (_connType == Functions.ConnType.GPRS) {
          // A numeric serial number is normalised through uint, so "00123" is sent as "123". Text
          // that does not parse, or is larger than uint.MaxValue, is sent as typed.
          if (uint.TryParse(strPhoneSerialNumber, out dummy))
            myGPRS.SerialNumber = dummy.ToString();
          else
            myGPRS.SerialNumber = strPhoneSerialNumber;
          myGPRS.DeviceType = strDeviceType;
        }
        else if (_connType == Functions.ConnType.Modem) {
          myRs.PhoneNumber = strPhoneSerialNumber;
        }

        tsDeviceSerial.Text = ResourceConstans.SN + ": " + strPhoneSerialNumber;
        // Resets the progress tab, remembers the current tab and clears the terminate flag before
        // blocking the form. The read routines report into that tab and rely on this fresh state.
        PrepareTabProgress();
        _intLastUsedTab = tabControl.SelectedIndex;
        _bTerminate = false;
        BlockForm(true);
        tabControl.SelectedTab = tabProgress;

        _strLastPINCode = strPINCode;  
        _lastOperation = ENLastOp.ENLO_READ;
        // Only the READ operation is dispatched; any other value leaves the form blocked on the
        // progress tab without starting a read.
        switch (readOrWrite) {
          case ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION.READ: {
              switch (_connType) {
                case Functions.ConnType.RS: {
                    _ConnSettings = myRs;
                    ReadMemoryRS232(myRs, strPINCode);  //call read memory
                    break;
                  }
                case Functions.ConnType.GPRS: {
                    _ConnSettings = myGPRS;
                    ReadMemoryGPRS(myGPRS,strPINCode);   //call read memory
                    break;
                  }
                case Functions.ConnType.Modem: {
                    _ConnSettings = myRs;
                    ReadMemoryMODEM(myRs,strPINCode);   //call read memory
                    break;
                  }
                // MINI-PROG uses the RS232 read path, with the MINIPROG flag set on the same
                // settings object.
                case Functions.ConnType.MINIPROG: {
                    _ConnSettings = myRs;
                    myRs.MINIPROG = true;
                    ReadMemoryRS232(myRs, strPINCode);  //call read memory
                    break;
                  }
              }
              break;
            }
        }
      }
      catch (Exception exception) {
        Functions.ShowError(exception, ResourceConstans.Read);
      }
    }

    /// <summary>
    /// Puts the progress tab in its starting state: cancel shown, reload hidden, bar at 0, percent
    /// text "0 %" and both result icons hidden.
    /// </summary>
    private void PrepareTabProgress() {
      btnCancelLoading.Visible   = true;
      btnReloadLoading.Visible   = false;

      progressBar.Value          = 0;
      txtProgressInfo.Text       = "";
      lblTabProgressNumberMax.Text = "0 %";
      picProgressError.Visible   = false;
      picProgressOK.Visible      = false;
    }

    /// <summary>
    /// Disables the eleven tab buttons, the menu and the tool strip while an operation runs, and
    /// records the state in _bBlockMainForm. Calling it with false re-enables them.
    /// </summary>
    public void BlockForm(bool pBlock) {
      _bBlockMainForm      = pBlock;
      btnTab01.Enabled     = !pBlock;
      btnTab02.Enabled     = !pBlock;
      btnTab03.Enabled     = !pBlock;
      btnTab04.Enabled     = !pBlock;
      btnTab05.Enabled     = !pBlock;
      btnTab06.Enabled     = !pBlock;
      btnTab07.Enabled     = !pBlock;
      btnTab08.Enabled     = !pBlock;
      btnTab09.Enabled     = !pBlock;
      btnTab10.Enabled     = !pBlock;
      btnTab11.Enabled     = !pBlock;
      menu.Enabled         = toolStrip.Enabled = !pBlock;
    }
    
    /// <summary>
    /// Validates like ActionSave, then shows the write dialog and writes the configuration to the
    /// device over the chosen connection. Errors are reported in an error box titled Save.
    /// </summary>
    private void ActionWrite(object sender, EventArgs e) {
      try {
        tabControl.Focus();
        
        switch (_lxConfiguration.DeviceType)
        {
          case ENDeviceType.ActiveGuard:
          case ENDeviceType.ActiveTrack:
          case ENDeviceType.FPX:
          case ENDeviceType.RPX:
          case ENDeviceType.ActiveTrack2:
            if (!ValidateAGDeviceWorkingMode())
              return;
            break;
          case ENDeviceType.GD30:
            if (!ValidateGD30DeviceWorkingMode())
              return;

            break;

          case ENDeviceType.GD30v2:
            if (!ValidateGD30v2DeviceWorkingMode())
              return;

            break;

          case ENDeviceType.EPX400:
            if (!ValidateEpxDevice())
              return;

            break;

          default:
            if (!ValidateLXDeviceWorkingMode())
              return;

            // save phone numbers and messages
            SaveSMSDatasetPhoneMsg(_SMS_LastNode);

            break;
        }
        
        ProgramatorLX.forms.frmWriteWithTime frmWriteWithTime = new ProgramatorLX.forms.frmWriteWithTime();
        frmWriteWithTime.InitForm(ref _appSettings.Connection, false, false, ResourceConstans.MSG_TITLE_WRITE, this, _appSettings._isDeviceSyncOnWriteOn, _lxConfiguration.DeviceType);
        frmWriteWithTime.ShowDialog();
        if (frmWriteWithTime.IsCanceled()) {
          return;
        }
        
        ProgramatorLX.forms.frmWriteWithTime.READWRITEOPERATION readOrWrite = ProgramatorLX.forms.frmWriteWithTime.READWRITEOPERATION.NONE;
        string strTypeConn = "";
        string strPINCode = "";
        string strPhoneSerialNumber = "";
        DateTime? oTime = null;
        bool bSync = false;
        bool bIgnoreMode = false;
        bool bMigrateUsers = false;
        bool bDeleteEventHistory = false;
        
        frmWriteWithTime.ReturnValue(out readOrWrite, out strTypeConn, out strPINCode, out strPhoneSerialNumber
                                     , out oTime, out bSync, out bIgnoreMode, out bMigrateUsers, out bDeleteEventHistory);
        // The sync-on-write choice is stored in the settings and saved at once, even when no
        // connection was selected or the write later fails.
        _appSettings._isDeviceSyncOnWriteOn = bSync;
        SaveSettingsBinary(ref _appSettings);
        
        //No connection is selected
        if (strTypeConn == null) {
          MessageBox.Show(ResourceConstans.LANG_MSG_NO_CONNECTION, ResourceConstans.LANG_MSG_NO_CONNECTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        
        string strConnectionType = strTypeConn.Substring(1, (strTypeConn.IndexOf(']') - 1));
        string strConnectionName = strTypeConn.Substring(strTypeConn.IndexOf(']') + 2);
        RS232 myRs;
        GPRS myGPRS;
        _connType = Functions.GetConnection(ref _appSettings.Connection, strTypeConn, out myGPRS, out myRs);
        uint dummy;

        if (_connType == Functions.ConnType.GPRS) {
          if (uint.TryParse(strPhoneSerialNumber, out dummy))
            myGPRS.SerialNumber = dummy.ToString();
          else
            myGPRS.SerialNumber = strPhoneSerialNumber;
          // The GPRS settings carry the mapped device type, the security keys as typed (untrimmed,
          // although validation trimmed them) and the new access code.
          myGPRS.DeviceType = ENDeviceTypeSOLTAZO.SOLTAZOType(_lxConfiguration.DeviceType);
          myGPRS.KeyGPRS    = txtSecureKeyGPRS.Text;
          myGPRS.KeySMS     = txtSecureKeySMS.Text;

          // The access code comes from the GD30v2 access control, from the ActiveGuard-family
          // field, or from the general service code field, depending on device type.
          if(_lxConfiguration.DeviceType == ENDeviceType.GD30v2)
            myGPRS.NewAccessCode   = gd30v2Access1.AccessCode;
          else if(_lxConfiguration.DeviceType == ENDeviceType.ActiveGuard 
                  || _lxConfiguration.DeviceType == ENDeviceType.ActiveTrack 
                  || _lxConfiguration.DeviceType == ENDeviceType.ActiveTrack2 
                  || _lxConfiguration.DeviceType == ENDeviceType.FPX 
                  || _lxConfiguration.DeviceType == ENDeviceType.RPX)
            myGPRS.NewAccessCode   = txtAGAccServiceCode.Text;
          else
            myGPRS.NewAccessCode   = txtAccServiceCode.Text;

        }
        else if (_connType == Functions.ConnType.Modem) {
          myRs.PhoneNumber = strPhoneSerialNumber;
        }

        PrepareTabProgress();
        _bBlockMainForm = false;
        _intLastUsedTab = tabControl.SelectedIndex;
        _bTerminate = false;
        BlockForm(true);
        tabControl.SelectedTab = tabProgress;
        _lastOperation = ENLastOp.ENLO_WRITE;

        _strLastPINCode = strPINCode;  
        // Only WRITE is dispatched. For RS232 and modem, the memory map to write is built from the
        // current configuration by GetDeviceByType.
        switch (readOrWrite) {
          case ProgramatorLX.forms.frmWriteWithTime.READWRITEOPERATION.WRITE: {
              Memory.Device device = null;
              switch (_connType) {
                case Functions.ConnType.RS: {
                    _ConnSettings = myRs;
                    device = GetDeviceByType(_lxConfiguration.DeviceType);
                    WriteMemoryRS232(ref device, myRs, strPINCode, false, oTime, false, bIgnoreMode, bMigrateUsers, bDeleteEventHistory);  //call write memory
                    break;
                  }
                // For MINI-PROG the map is built here instead of through GetDeviceByType. FPX and
                // RPX are both built with RPX as the type argument, ActiveGuard and ActiveTrack
                // with ActiveTrack, and the first flag depends on whether the device is
                // ActiveTrack or ActiveTrack2.
                case Functions.ConnType.MINIPROG: {
                    _ConnSettings = myRs;
                    myRs.MINIPROG = true;
                    device = null;
                    switch (_lxConfiguration.DeviceType)
                    {
                      case ENDeviceType.FPX:
                      case ENDeviceType.RPX:
                        device = CreateMemoryMapForActiveGuard(true, true, false, ENDeviceType.RPX);
                        break;
                      case ENDeviceType.ActiveGuard:
                      case ENDeviceType.ActiveTrack:
                        device = CreateMemoryMapForActiveGuard(_lxConfiguration.DeviceType==ENDeviceType.ActiveTrack, false, false, ENDeviceType.ActiveTrack);
                        break;
                      case ENDeviceType.ActiveTrack2:
                        device = CreateMemoryMapForActiveGuard(_lxConfiguration.DeviceType==ENDeviceType.ActiveTrack2, false, true, ENDeviceType.ActiveTrack2); // GPRS/SMS/SOS-module/2nd alarm input/3rd current input/reset
                        break;
                      case ENDeviceType.GD30:
                        device = CreateMemoryMapForGD30();
                        break;
                      case ENDeviceType.GD30v2:
                        device = CreateMemoryMapForGD30v2();
                        break;
                      case ENDeviceType.CPX200N:
                      case ENDeviceType.CPX200NW:
                      case ENDeviceType.CPX200NWB:
                      case ENDeviceType.CPX200NB:
                      case ENDeviceType.CPX220NWB:
                        device = CreateMemoryMapForCPX(_lxConfiguration.DeviceType);
                        break;
                      default:
                        device = CreateMemoryMapForLX();
                        break;
                    }
                    
                    WriteMemoryRS232(ref device, myRs, strPINCode, false, oTime, false, bIgnoreMode, bMigrateUsers, bDeleteEventHistory);  //call write memory
                    break;
                  }
                // The GPRS write receives the connection settings and PIN but no memory map from
                // this method.
                case Functions.ConnType.GPRS: {
                    _ConnSettings = myGPRS;
                    WriteMemoryGPRS(myGPRS, strPINCode);   //call write memory
                    break;
                  }
                case Functions.ConnType.Modem: {
                    _ConnSettings = myRs;
                    device = GetDeviceByType(_lxConfiguration.DeviceType);
                    // The modem write passes the optional time from the dialog but not the
                    // ignore-mode, migrate-users or delete-history choices.
                    WriteMemoryMODEM(ref device, myRs, strPINCode,oTime);   //call write memory
                    break;
                  }
              }
              break;
            }
        }
      }
      catch (Exception exception) {
        Functions.ShowError(exception, ResourceConstans.Save);
      }
    }

    /// <summary>
    /// Chooses the memory-map builder for a device type. The ActiveGuard builder gets three flags:
    /// ActiveGuard (false, false, false), ActiveTrack (true, false, false), ActiveTrack2 (true,
    /// false, true), and FPX/RPX (true, true, false). Any type not listed gets the LX map.
    /// </summary>
    private Memory.Device GetDeviceByType(ENDeviceType type)
    {
      Memory.Device device;
      switch (type)
      {
        case ENDeviceType.ActiveGuard:
          device = CreateMemoryMapForActiveGuard(false, false, false, type);
          break;
        case ENDeviceType.ActiveTrack:
          device = CreateMemoryMapForActiveGuard(true, false, false, type);
          break;
        case ENDeviceType.ActiveTrack2:
          device = CreateMemoryMapForActiveGuard(true, false, true, type); // GPRS/SMS/SOS-module/2nd alarm input/3rd current input/reset
          break;
        case ENDeviceType.FPX:
        case ENDeviceType.RPX:
          device = CreateMemoryMapForActiveGuard(true, true, false, type);
          break;
        case ENDeviceType.GD30:
          device = CreateMemoryMapForGD30();
          break;
        case ENDeviceType.GD30v2:
          device = CreateMemoryMapForGD30v2();
          break;
        case ENDeviceType.CPX200N:
        case ENDeviceType.CPX200NW:
        case ENDeviceType.CPX200NWB:
        case ENDeviceType.CPX200NB:
        case ENDeviceType.CPX220NWB:
          device = CreateMemoryMapForCPX(type);
          break;
        default:
          device = CreateMemoryMapForLX();
          break;
      }
      return device;
    }

    /// <summary>
    /// Shows the monitor tab, and keeps the existing monitor whenever its serial port is open, so a
    /// running session is not replaced.
    /// </summary>
    public void ActionDeviceMonitor(object sender, EventArgs e) {      
      tabControl.SelectedTab = tabPageLast;
      if (isConnectedWithDevice()) { return; }
      changeDeviceMonitor();
    }

    public bool isConnectedWithDevice() {
      // True only when a monitor exists, it has a serial port, and that port is open.
      return (currentDeviceMonitor != null && currentDeviceMonitor.getPortGroupBox().serialPort != null && currentDeviceMonitor.getPortGroupBox().serialPort.IsOpen);
    }

    /// <summary>
    /// Replaces the monitor tab's content with a new monitor from MonitorFactory, and keeps the
    /// previously selected port when possible.
    /// </summary>
    public void changeDeviceMonitor() {
        object selectedPort = null;
        if (currentDeviceMonitor != null) {
          // The old selection is read before the tab is cleared, because clearing removes the old
          // monitor's combo box.
          if (serialPortDeviceMonitor == null || !serialPortDeviceMonitor.IsOpen) {
            selectedPort = currentDeviceMonitor.getPortGroupBox().cmbPorts.SelectedItem;
          }
        }
        tabControl.SelectedTab = tabPageLast;
        tabControl.SelectedTab.Controls.Clear();

        currentDeviceMonitor = ProgramatorLX.Forms.Monitor.MonitorFactory.getDeviceMonitor(this);
        tabControl.SelectedTab.Controls.Add((Control)currentDeviceMonitor);
        
        // The new monitor is populated and prepared only when serialPortDeviceMonitor is absent or
        // closed; otherwise it is added to the tab without Prepare being called.
        if (serialPortDeviceMonitor == null || !serialPortDeviceMonitor.IsOpen) {
          ComboBox cbo = currentDeviceMonitor.getPortGroupBox().cmbPorts;
          Functions.PopulateConnection(_appSettings.Connection, null, ref cbo, false, true, false);

          // The earlier port is reselected only if it is still in the refreshed list, and
          // Start/Stop is enabled only when at least one port is listed.
          if (selectedPort != null && cbo.Items.Contains(selectedPort)) {
            cbo.SelectedItem = selectedPort;
          }
          currentDeviceMonitor.getPortGroupBox().btnStartStop.Enabled = currentDeviceMonitor.getPortGroupBox().cmbPorts.Items.Count > 0;
          currentDeviceMonitor.Prepare();
        }
    }

    /// <summary>
    /// Restores device defaults after the user confirms, using the connection chosen in the
    /// read/write dialog.
    /// </summary>
    private void ActionRestoreDefaults(object sender, EventArgs e) {
      if (!Functions.ShowWarningMessageWithQuestion(ResourceConstans.RestoreDefaultWarning, ResourceConstans.RestoreDefault))
        return;
      
      ProgramatorLX.forms.frmReadWrite frmReadWite = new ProgramatorLX.forms.frmReadWrite();
      frmReadWite.InitForm(_appSettings.Connection, false, true, ResourceConstans.MSG_TITLE_WRITE, this);
      frmReadWite.ShowDialog();
      if (frmReadWite.IsCanceled())
        return;

      ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION readOrWrite = ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION.NONE;
      string strTypeConn = "";
      string strPINCode = "";
      string strPhoneSerialNumber = "";
      string strDeviceType = "";
      frmReadWite.ReturnValue(out readOrWrite, out strTypeConn, out strPINCode, out strPhoneSerialNumber, out strDeviceType);
      
      //No connection is selected
      if (strTypeConn == null) {
        MessageBox.Show(ResourceConstans.LANG_MSG_NO_CONNECTION, ResourceConstans.LANG_MSG_NO_CONNECTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // Same "[type] name" parsing as in ActionRead. Here the type selects the branch and the name
      // selects the stored RS232 entry.
      string strConnectionType = strTypeConn.Substring(1, (strTypeConn.IndexOf(']') - 1));
      string strConnectionName = strTypeConn.Substring(strTypeConn.IndexOf(']') + 2);
      RS232 myRs=new RS232();

      switch(strConnectionType)
      {
        case "MINI-PROG":
          // Searches every stored RS232 connection for the chosen name, and the last match wins.
          // With no match, PortName keeps the value the new RS232 object started with, and the COM
          // port check below fails.
          for (int i = 0; i < _appSettings.Connection.RS232.Count; i++) {
            if (strConnectionName == ((RS232)_appSettings.Connection.RS232[i]).ConnectionName)
              myRs.PortName = ((RS232)_appSettings.Connection.RS232[i]).PortName;
          }
          if (!Functions.IsComPort(myRs.PortName)) {
            Functions.ShowWarningMessage(ResourceConstans.COMPortMissing + " " + myRs.PortName, ResourceConstans.Read);
            return;
          }
          _connType = Functions.ConnType.MINIPROG;
          myRs.MINIPROG = true;
          _ConnSettings = myRs;
          restoreDefaultsWithConnection(myRs);
          break;
        case "RS232":
          for (int i = 0; i < _appSettings.Connection.RS232.Count; i++) {
            if (strConnectionName == ((RS232)_appSettings.Connection.RS232[i]).ConnectionName)
              myRs.PortName = ((RS232)_appSettings.Connection.RS232[i]).PortName;
          }
          if (!Functions.IsComPort(myRs.PortName)) {
            Functions.ShowWarningMessage(ResourceConstans.COMPortMissing + " " + myRs.PortName, ResourceConstans.Read);
            return;
          }
          _connType = Functions.ConnType.RS;
          _ConnSettings = myRs;
          restoreDefaultsWithConnection(myRs);
          break;
        // Modem connections do nothing, and any other connection type returns without restoring.
        case "MODEM":
          break;
        default:
          return;
      }
    }
  }
}
