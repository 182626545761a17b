/*
 * A modal dialog that talks to a control panel over the main form's serial port, puts the panel in
 * wireless listen mode, and lets the user register the wireless device or remote it hears. The
 * Shown event runs ReadRS232, which opens the port, checks the PIN and the panel type, starts
 * listening and enables a timer. Each timer tick polls the panel; when data arrives it is decoded
 * into deviceData, the panel's list is read into _deviceList, and a visitor picked by ListenerMode
 * reports the kind of device found. The OK button then acts in two steps through the deviceAdded
 * flag: the first click sends the add command and refreshes the list, and a later click closes the
 * dialog. Most exit paths go through DisconnectRS232, which ends listen mode and returns the panel
 * to diagnostic mode before closing the port.
 */
using Configurator.Classes;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Factory;
using Configurator.Localization;
using Configurator.Resources;
using ProgramatorLX.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Configurator.Forms
{
    /// <summary>
    /// Public members deviceList, deviceType and deviceData hold the collected list, the detected
    /// type name and the decoded listen data. They remain readable on the instance after the dialog
    /// has returned.
    /// </summary>
    public class WiLessDeviceListen : Form, ILocalizableControl
    {
        /// <summary>
        /// RemoteControl selects the remote list and add commands and the remote visitor.
        /// WirelessDevice selects the input and output commands and the input visitor.
        /// </summary>
        public enum ListenerMode
        {
            RemoteControl = 0,
            WirelessDevice,
        }

        /// <summary>
        /// Used only in DoAddDevice, where it rejects a serial number that is already present
        /// before any add command is sent to the panel.
        /// </summary>
        readonly WirelessDevicesListWithSnapshotVal devicesShownOnControls;

        readonly frmProgLX mainFrame;

        /// <summary>
        /// GetDeviceList fills it from the panel after detection, and DoAddDevice extends it after
        /// adding. Only entries that implement ISupportOldRsSnapWithSnAndLine are kept. DoAddDevice
        /// skips serial numbers already present; GetDeviceList appends without that check.
        /// </summary>
        List<ISupportOldRsSnapWithSnAndLine> _deviceList;
        public List<ISupportOldRsSnapWithSnAndLine> deviceList => _deviceList;

        /// <summary>
        /// Turns deviceData into a device object in DoAddDevice, and turns a serial number into
        /// device info for the visitors.
        /// </summary>
        readonly OldCpxWiLessDevicesSerializer wilessSerializer;

        public string deviceType = "None";                              // Type of the new wireless device. If new wireless if is not found into the data base return "None" 
        public WiLessData deviceData;                                   // The new wireless device data
        /// <summary>
        /// Also drives the timer, because each tick ends by setting Enabled to this flag. It is
        /// cleared by detection, by an unrecoverable error, by Cancel and by closing the form.
        /// </summary>
        bool isListening;                                               // Flag repeat listen until wiless device found
        /// <summary>
        /// Set only by AddButtonEnable. Detection errors also call AddButtonEnable(true), so after
        /// an error a click on OK closes the dialog instead of trying to add.
        /// </summary>
        bool deviceAdded;                                               // If a device has been discovered this flag reflects its condition of has being added. (True --> device added, False --> device not added)

		ProgramatorLX.Common.RS232 rs;                                    // RS232 connection
        string strPIN;                                                  // User pin
        ListenerMode mode;                                              // Listen mode
        /// <summary>
        /// Wraps mainFrame.serialPort while the port is still closed; ReadRS232 opens that same
        /// port object later.
        /// </summary>
        SnapSerialPort snapIO;                                          // SNAP IO object
        SnapCommands snapCommands;                                      // SNAP commands object
        /// <summary>
        /// Cast to uint as LineNum in DoAddDevice. In the default unchecked context a negative id
        /// wraps, so -1 becomes 4294967295.
        /// </summary>
        int deviceId;                                                   // id to associate to the device (line num)
        /// <summary>
        /// Stays null until ReadRS232 has confirmed the panel type; DoAddDevice passes it to each
        /// add command.
        /// </summary>
        IDeviceModel _DeviceModel;                                      // the loaded device

        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBar;
        private Button buttonOK;
        private Button buttonCancel;
        private TextBox textBoxStatus;
        private System.Windows.Forms.Timer timerListening;

        #region Form Initialization
        
        /// <summary>
        /// Only stores the parameters and builds the SNAP objects. No I/O happens here: the
        /// connection starts when the form is shown.
        /// </summary>
        public WiLessDeviceListen( frmProgLX main, ProgramatorLX.Common.RS232 rsConn, string pin, ListenerMode listeningMode, int id,
			WirelessDevicesListWithSnapshotVal devicesShownOnControls)
        {
            InitializeComponent();
            // Keeps the dialog above other windows while it waits on the panel.
            this.TopMost = true;
            this.devicesShownOnControls = devicesShownOnControls;
            wilessSerializer = new OldCpxWiLessDevicesSerializer();
            mode = listeningMode;                                           // Listen mode
            mainFrame = main;                                               // Program form
            rs = rsConn;                                                    // RS232 connection
            strPIN = pin;                                                   // User pin
            deviceData = new WiLessData();                                  // Initialize wiless device data
            deviceId = id;                                                  // line
            snapIO = new SnapSerialPort(mainFrame.serialPort, bWithToggle: false); // Initialize SNAP IO object
            snapCommands = new SnapCommands(snapIO);                        // Initialize SNAP command object
            _deviceList = new List<ISupportOldRsSnapWithSnAndLine>();
            // Must run after InitializeComponent, because it overwrites the designer's default
            // texts with localized ones.
            SetLocale();

            _DeviceModel = null;
        }
        
        #endregion



        #region Utility Functions

        /// <summary>
        /// Lets the localization manager walk the form first, then sets the title and the two
        /// button texts from the resources.
        /// </summary>
        public virtual void SetLocale()
        {
            LocalizationManager.SetLocale(this);
            this.Text = LocalResource.WiLessDeviceListen_Title;
            this.buttonCancel.Text = LocalResource.WiLessDeviceListen_buttonCancel_Text;
            this.buttonOK.Text = LocalResource.WiLessDeviceListen_buttonOK_Text;
        }

        /// <summary>
        /// Set the end status of the progress bar on the wless device listener form
        /// </summary>
        /// <param name="isSuccess">is success or not</param>
        private void ProgressBarFinish(bool isSuccess)
        {
            // Switching away from Marquee stops the animation so the fixed Value shows: a full bar
            // on success, an empty bar on failure.
            this.progressBar.Style = ProgressBarStyle.Continuous;
            if (isSuccess)
            {
                this.progressBar.Value = this.progressBar.Maximum;
            }
            else
            {
                this.progressBar.Value = 0;
            }
        }

        /// <summary>
        /// Initialize RS232 and Search pro 
        /// </summary>
        private void ReadRS232( ProgramatorLX.Common.RS232 rs, string strPIN)
        {
            // Clears the log, so each connection attempt starts with an empty status box.
            textBoxStatus.Clear();
            textBoxStatus.AppendText(LocalResource.connecting + Environment.NewLine);

            try
            {
                if (mainFrame.serialPort.IsOpen) mainFrame.serialPort.Close();

                new SnapSerialPort(mainFrame.serialPort, bWithToggle: false);


                if (mainFrame.serialPort.IsOpen) mainFrame.serialPort.Close();

                mainFrame.DelegateAddMessage(LocalResource.RS_CONNECT_TO_PORT);

                // SerialPort does not accept a new PortName while the port is open, which is why
                // the port is closed first.
                mainFrame.serialPort.PortName = rs.PortName;
                // In the MINIPROG branch the read timeout is 4000 ms and the port gets up to three
                // open attempts. Each failed attempt posts RS_BT_SWITCH to the main form, and only
                // this branch sends a programming-mode request before the PIN check.
                if (rs.MINIPROG)
                {
                    mainFrame.serialPort.ReadTimeout = 4000;
                    int iCount = 0;
                    // The loop stops as soon as the port is open. If all three attempts fail, it
                    // exits with the port still closed, and any exception from the following calls
                    // reaches the outer catch.
                    while ((iCount < 3) && (mainFrame.serialPort.IsOpen == false))
                    {
                        iCount++;
                        try
                        {
                            mainFrame.serialPort.Open();
                        }
                        catch (Exception)
                        {
                            mainFrame.DelegateAddMessage(LocalResource.RS_BT_SWITCH);
                        }
                    }

                    new SnapSerialPort(mainFrame.serialPort, bWithToggle: false);

                    mainFrame.DelegateAddMessage(LocalResource.RS_BT_SWITCH);
                    snapCommands.SetProgrammingModeRequest();
                }
                else
                {
                    // The other branch makes a single open attempt with a 5000 ms timeout; a
                    // failure goes straight to the outer catches.
                    mainFrame.serialPort.ReadTimeout = 5000;
                    mainFrame.serialPort.Open();
                    new SnapSerialPort(mainFrame.serialPort, bWithToggle: false);
                }

                try
                {
                    // The second argument is true when the connection is not MINIPROG. If the PIN
                    // is rejected, the session is closed here and the method returns. A
                    // SnapException raised while closing is swallowed so that the return still
                    // runs.
                    snapCommands.CheckPIN(strPIN, !rs.MINIPROG);
                }
                catch (SnapException sex)
                {
                    textBoxStatus.AppendText(LocalResource.errorTag + sex.Message + Environment.NewLine);
                    ProgressBarFinish(false);
                    try {
                        DisconnectRS232();
                    }
                    catch (SnapException) { }
                    return;
                }

                // This shorter 2400 ms timeout applies to every later command in the session,
                // including the timer polls.
                mainFrame.serialPort.ReadTimeout = 2400;
                textBoxStatus.AppendText(LocalResource.mainDevice + Environment.NewLine);
                DeviceType selectedDeviceType = snapCommands.GetDeviceType();
                // Two checks run in order. First, the panel must support wireless devices at all.
                // Second, it must be the same type the main form is editing. For example, if the
                // panel reports type A while the form holds type B, the message gets {0}=A and
                // {1}=B, and the session is closed.
                if (!DeviceHas.WilessDevice(selectedDeviceType))
                {
                    textBoxStatus.AppendText(LocalResource.errorTag + LocalResource.DEVTYPEerror + Environment.NewLine);
                    ProgressBarFinish(false);
                    DisconnectRS232();
                    return;
                }
                DeviceType expectedDeviceType = mainFrame._currentDeviceType;
                if (selectedDeviceType != expectedDeviceType)
                {
                    textBoxStatus.AppendText(LocalResource.DeviceNotCompatible.Replace("{0}", Functions.ToString(selectedDeviceType)).Replace("{1}", Functions.ToString(expectedDeviceType)));
                    textBoxStatus.AppendText(Environment.NewLine);
                    textBoxStatus.AppendText(Environment.NewLine);
                    // Error: the wifi device is not supported from currente device
                    ProgressBarFinish(false);
                    DisconnectRS232();
                    return;
                }

                // The model is loaded only after both checks have passed; DoAddDevice uses it for
                // the add commands.
                _DeviceModel = DeviceModelFactory.GetDeviceModel(selectedDeviceType);

                textBoxStatus.AppendText(LocalResource.listen);

                try
                {
                    // The timer is enabled only after listen mode has started. If starting fails,
                    // the unavailable message is shown and the session is closed, so no polling
                    // begins.
                    snapCommands.BeginWiLessListen();
                    textBoxStatus.AppendText(LocalResource.started + Environment.NewLine);
                    isListening = true;
                    timerListening.Enabled = true;
                }
                catch (SnapException sex)
                {
                    textBoxStatus.AppendText(LocalResource.unavailable + sex.Message + Environment.NewLine);
                    ProgressBarFinish(false);
                    DisconnectRS232();
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                textBoxStatus.AppendText(LocalResource.errorTag + ex.Message + Environment.NewLine);
                ProgressBarFinish(false);
                DisconnectRS232();
                return;
            }
            catch (Exception ex)
            {
                textBoxStatus.AppendText(LocalResource.errorTag + ex.Message + Environment.NewLine);
                ProgressBarFinish(false);
                DisconnectRS232();
                return;
            }


        }

        /// <summary>
        /// readRS232 on formShown event
        /// </summary>
        private void WiLessDeviceListen_Shown(object sender, EventArgs e)
        {
            ReadRS232( rs, strPIN);
        }

        /// <summary>
        /// periodically ask the device the state of wiless devices
        /// </summary>
        private void timerListening_Tick(object sender, EventArgs e)
        {
            if (isListening)
            {
                try
                {
                    byte[] deviceDat = snapCommands.CheckWirelessListen();

                    if ( deviceDat != null )
                    {
                        // Decodes the reported bytes into the shared deviceData. The visitors read
                        // deviceData.serial from it, and DoAddDevice turns it into the new device.
                        deviceData.FromByteArray(deviceDat);

                        textBoxStatus.AppendText(LocalResource.newDevices + Environment.NewLine);
                        // Clearing the flag first makes the final line of this handler disable the
                        // timer. The list read and the visitor dispatch therefore happen only
                        // once.
                        isListening = false;
                        GetDeviceList();
                        FindDeviceType();
                    }
                }
                catch (SnapException sex)
                {
                    // These two statuses mean the panel is busy. The flag stays set, so the same
                    // poll is retried on the next tick. Any other SnapException ends the session
                    // and stops the timer.
                    if ((sex.Status == SnapException.ErrorStatus.POSSemaphoreError) ||
                        (sex.Status == SnapException.ErrorStatus.PosSerOvr))
                    {
                        // Device is busy, this error must be ignored
                    }
                    else
                    {
                        // Unknown error, stop listening
                        isListening = false;
                        DisconnectRS232();
                        ProgressBarFinish(false);
                    }
                }
            }
            // Ties the timer to the flag, so every path that clears isListening also stops
            // polling.
            timerListening.Enabled = isListening;
        }

        /// <summary>
        /// close the rs232 communication
        /// </summary>
        private void DisconnectRS232()
        {
			// Both commands share one try, so if EndWiLessListen throws, the diagnostic-mode
			// request is skipped. All errors are swallowed so that the port is always closed
			// afterwards.
			try
            {
                snapCommands.EndWiLessListen();
                snapCommands.SetDiagnosticModeRequest();
            }
            catch { }

            mainFrame.serialPort.Close();
            textBoxStatus.AppendText(LocalResource.connectionClosed + Environment.NewLine);
        }

        /// <summary>
        /// if cancel disconnect from COM
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The flag is cleared before disconnecting, so a tick that is already queued does not
            // poll again. Setting DialogResult closes the modal form. OnFormClosing then finds the
            // port closed and skips a second disconnect.
            isListening = false;
            if (mainFrame.serialPort.IsOpen)
            {
                try { DisconnectRS232(); }
                catch (SnapException) { }
            }
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Ends any open session when the dialog closes by any route
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Covers every way the dialog can close, including the title bar and Escape, which the
            // CancelButton setting maps to Cancel. The timer is stopped here explicitly, and the
            // session is ended only if the port is still open.
            isListening = false;
            timerListening.Enabled = false;
            if (mainFrame.serialPort.IsOpen)
            {
                try { DisconnectRS232(); }
                catch (SnapException) { }
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// OK is clicked
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled during the add, so it cannot be sent twice;
            // AddButtonEnable enables OK again afterwards. Enter also reaches this handler through
            // AcceptButton. On the second click, deviceAdded is true and the dialog closes with
            // OK, also after an error, since both paths call AddButtonEnable(true).
            buttonOK.Enabled = false;
            buttonCancel.Enabled = false;
            if (deviceAdded)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DoAddDevice();
            }
        }
        /// <summary>
        /// Get the updated remote devices list from program
        /// </summary>
        private void GetDeviceList()
        {
			// Reads the panel's current list for the active mode. WirelessDevice mode reads only
			// the inputs here. If an error occurs part way, the entries already appended stay in
			// _deviceList, and only the error tag is logged.
			string strTmp = "";
            List<IWirelessDeviceInfo> devList = new List<IWirelessDeviceInfo>();
            try
            {
                if (mode == ListenerMode.WirelessDevice)
                {
                    // The model is built fresh from the main form's current type, which ReadRS232
                    // has already checked against the panel.
                    devList = snapCommands.GetWirelessInputsList(DeviceModelFactory.GetDeviceModel(mainFrame._currentDeviceType));
                }
                else
                {
                    devList = snapCommands.GetRemotesList(DeviceModelFactory.GetDeviceModel(mainFrame._currentDeviceType));
                }
                textBoxStatus.AppendText(LocalResource.updated + Environment.NewLine);

                foreach ( IWirelessDeviceInfo di in devList )
                {
                    if ( di is ISupportOldRsSnapWithSnAndLine withLine ) 
                        _deviceList.Add( withLine );
                }
            }
            catch 
            {
                textBoxStatus.AppendText(LocalResource.errorTag + strTmp);
            }
        }

        /// <summary>
        /// add a wless device to pro
        /// </summary>
        private void DoAddDevice()
        {
			// Builds the device from the decoded listen data and puts it on the line chosen by the
			// caller.
			ISupportOldRsSnapWithSnAndLine newDevice = wilessSerializer.FromWiLessData( deviceData );
            newDevice.LineNum = (uint)deviceId;

            List<IWirelessDeviceInfo> devList = new List<IWirelessDeviceInfo>();

            try
            {
                // The duplicate check runs before any command reaches the panel. Throwing a
                // SnapException reuses the catch below, which prints this message unless Detail
                // reports WirelessArea.
                if (devicesShownOnControls.Any(d => d.Sn == newDevice.Sn))
                {
                    throw new SnapException(SnapException.ErrorStatus.Verification, "no packet",
                        LocalResource.EntryAlreadyExists + ": " + WirelessCommon.WirelessDeviceSerialNumberToString(newDevice.Sn), true);
                }

                switch (mode)
                {
                    case ListenerMode.WirelessDevice:
                        // In WirelessDevice mode, only Awio and Output classes send an add
                        // command. For any other class nothing is sent, and the code still goes on
                        // to the added message and the refresh.
                        switch (newDevice.Class)
                        {
                            case WirelessDeviceClass.Awio:
                                snapCommands.AddWiLessInputDevice(newDevice, _DeviceModel);
                                break;
                            case WirelessDeviceClass.Output:
                                snapCommands.AddWiLessOutputDevice(newDevice, _DeviceModel);
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        snapCommands.AddRemote(newDevice, _DeviceModel);
                        break;
                }
                textBoxStatus.AppendText(LocalResource.added + Environment.NewLine);

                IDeviceModel deviceModel = DeviceModelFactory.GetDeviceModel(mainFrame._currentDeviceType);

                // After an add in WirelessDevice mode, the refresh merges inputs and outputs;
                // remote mode reads the remotes only.
                if (mode == ListenerMode.WirelessDevice)
                {
                                    
                    devList = snapCommands.GetWirelessInputsList(deviceModel);
                    devList.AddRange(snapCommands.GetWirelessOutputsList(deviceModel));
                }
                else
                {
                    devList = snapCommands.GetRemotesList(deviceModel);
                }
                // The local object is added first, so it is present even if the refreshed list
                // lacks it; the loop below then skips any serial number already held. For example,
                // if _deviceList holds 0x10 and 0x20, adding 0x30 appends it here. A refresh that
                // returns 0x10, 0x20 and 0x30 then appends nothing.
                if (!_deviceList.Exists(d => d.Sn == newDevice.Sn))
                {
					// New
					// add wireless device data to list
                    _deviceList.Add( newDevice );
                }
                textBoxStatus.AppendText(LocalResource.updated + Environment.NewLine);

                foreach ( IWirelessDeviceInfo di in devList )
                {
                    if ( di is ISupportOldRsSnapWithSnAndLine deviceWithLine )
                    {
                        if (!_deviceList.Exists(d => d.Sn == deviceWithLine.Sn))
                        {
                            // New
                            // add wireless device data to list
                            _deviceList.Add( deviceWithLine );
                        }
                    }
                }
            }
            catch (SnapException sex)
            {
                string strTmp = LocalResource.errorTag;
                // In wireless mode, a WirelessArea detail is reported with the zone-assigned text
                // instead of the exception message.
                if (mode == ListenerMode.WirelessDevice && sex.Detail == SnapException.ErrorStatus.WirelessArea)
                {
                    textBoxStatus.AppendText(strTmp + LocalResource.zoneAlreadyAssigned + Environment.NewLine);
                }
                else
                {
                    textBoxStatus.AppendText(strTmp + sex.Message + Environment.NewLine);
                }
                
            }
            catch
            {
                textBoxStatus.AppendText(LocalResource.errorTag + Environment.NewLine);
            }

            // Runs after success and after every caught error. It turns OK into a close button,
            // disables Cancel and ends the session.
            AddButtonEnable(true); // Added or an error happend
        }

        /// <summary>
        /// Find the type of the wireless device
        /// </summary>
        private void FindDeviceType()
        {
            // The mode decides which visitor judges the detected device, so a device of the wrong
            // kind for the mode is rejected with a warning.
            if (mode == ListenerMode.WirelessDevice)
                FindInputDeviceType();
            else
                FindRemoteDeviceType();
        }

        /// <summary>
        /// Enable buttons on Add device event
        /// </summary>
        /// <param name="isErrorOrAdded">true --> was an error or device added; false --> no error on the add new device</param>
        private void AddButtonEnable(bool isErrorOrAdded)
        {
            // With false (detection succeeded), OK keeps its Add text, Cancel stays usable, and
            // the port stays open for the add command. With true, OK is relabeled, Cancel is
            // disabled, and the session is ended.
            deviceAdded = isErrorOrAdded;
            buttonOK.Enabled = true;
            buttonCancel.Enabled = !isErrorOrAdded;
            if (isErrorOrAdded)
            {
                buttonOK.Text = LocalResource.OK;
                DisconnectRS232();
            }
        }
        #endregion

        /// <summary>
        /// Find the type of input wireless device by SN
        /// </summary>
        private void FindInputDeviceType()
        {
            // FromSerialNumber maps the heard serial to a device info class, and Accept calls the
            // visitor's matching Visit method, which updates the form.
            var childDeviceInfo = wilessSerializer.FromSerialNumber(deviceData.serial);
            var visitor = new FindInputDeviceTypeFillControlsVisitor(this);
            childDeviceInfo.Accept(visitor);
        }

        /// <summary>
        /// Find the type of the remote device by Serial number
        /// </summary>
        private void FindRemoteDeviceType()
        {
            var childDeviceInfo = wilessSerializer.FromSerialNumber(deviceData.serial);
            var visitor = new FindRemoteDeviceTypeFillControlsVisitor(this);
            childDeviceInfo.Accept(visitor);
        }

        /// <summary>
        /// The components container holds the timer, so disposing it also stops and releases the
        /// timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Important settings: a 1000 ms poll interval, OK disabled until a device
        /// is detected, a Marquee bar while connecting and listening, and Enter and Escape mapped
        /// to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new ProgressBar();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.textBoxStatus = new TextBox();
            this.timerListening = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.progressBar.BackColor = SystemColors.Control;
            this.progressBar.Location = new Point(12, 159);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(395, 23);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            this.progressBar.Value = 50;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new Point(12, 188);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(156, 47);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "Add Device";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(251, 188);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(156, 47);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.textBoxStatus.Location = new Point(12, 13);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.ScrollBars = ScrollBars.Vertical;
            this.textBoxStatus.Size = new Size(395, 140);
            this.textBoxStatus.TabIndex = 1;
            // 
            // timerListening
            // 
            this.timerListening.Interval = 1000;
            this.timerListening.Tick += new EventHandler(this.timerListening_Tick);
            // 
            // WiLessDeviceListen
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(422, 256);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "WiLessDeviceListen";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add new wireless device";
            this.Shown += new EventHandler(this.WiLessDeviceListen_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// In remote mode only P300 and RC-10 are accepted; every sensor class gets a warning and
        /// ends the session, and unknown kinds get a serial error.
        /// </summary>
        private class FindRemoteDeviceTypeFillControlsVisitor : WiLessDeviceInfoVisitor
        {
            private readonly WiLessDeviceListen context;

            /// <summary>
            /// These members forward to the owning form, so each visit changes the form's log,
            /// fields and buttons directly.
            /// </summary>
            TextBox textBoxStatus => context.textBoxStatus;
            uint serial => context.deviceData.serial;

            string deviceType { set => context.deviceType = value; }

            void AddButtonEnable(bool isErrorOrAdded) => context.AddButtonEnable(isErrorOrAdded);

            void ProgressBarFinish(bool isSuccess) => context.ProgressBarFinish(isSuccess);

            public FindRemoteDeviceTypeFillControlsVisitor(WiLessDeviceListen context)
            {
                this.context = context;
            }

            public override void VisitP300(
                WirelessDeviceInfoClasses.P300DeviceInfo det)
            {
                // The serial is printed in hex: for example, 1715004 prints as 1A2B3C.
                textBoxStatus.AppendText(LocalResource.detectP300 + serial.ToString("X") + Environment.NewLine);
                deviceType = "P300";
                // Passing false keeps the port open, so the add command can still be sent when OK
                // is clicked.
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitRc10(
                WirelessDeviceInfoClasses.Rc10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectRC10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "RC-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitGs10(
                WirelessDeviceInfoClasses.Gs10DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitGs11(
                WirelessDeviceInfoClasses.Gs11DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitGs12(
                WirelessDeviceInfoClasses.Gs12DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitGs21(
                WirelessDeviceInfoClasses.Gs21DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitGs22(
                WirelessDeviceInfoClasses.Gs22DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitKp1w(
                WirelessDeviceInfoClasses.Kp1wDeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitKp2w(
                WirelessDeviceInfoClasses.Kp2wDeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitMc10(
                WirelessDeviceInfoClasses.Mc10DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitMc11(
                WirelessDeviceInfoClasses.Mc11DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitMd10(
                WirelessDeviceInfoClasses.Md10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitPir10(
                WirelessDeviceInfoClasses.Pir10DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitPir11(
                WirelessDeviceInfoClasses.Pir11DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitSd10(
                WirelessDeviceInfoClasses.Sd10DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitSd20(
                WirelessDeviceInfoClasses.Sd20DeviceInfo det)
            {
                VisitSensor();
            }

            public override void VisitFl10(WirelessDeviceInfoClasses.Fl10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitGb10(WirelessDeviceInfoClasses.Gb10DeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitBm8000w(WirelessDeviceInfoClasses.Bm8000c2wDeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitBm8000c3w(WirelessDeviceInfoClasses.Bm8000c3wDeviceInfo wdi)
            {
                VisitSensor();
            }

            public override void VisitUnknownWilessDevice(
                WirelessDeviceInfoClasses.UnknownDeviceInfo det)
            {
                DoVisitUnknown(det);
            }

            public override void VisitUnknownWiLessInputSensor(
                WirelessDeviceInfoClasses.UnknownWiLessInputDeviceInfo det)
            {
                DoVisitUnknown(det);
            }

            public override void VisitUnknownWiLessRemote(
                WirelessDeviceInfoClasses.UnknownWiLessRemoteDeviceInfo det)
            {
                DoVisitUnknown(det);
            }

            /// <summary>
            /// Used for every sensor class, since a sensor is the wrong kind of device in remote
            /// mode. deviceType is left unchanged, so it keeps its earlier value, initially "None".
            /// </summary>
            private void VisitSensor()
            {
                textBoxStatus.AppendText(LocalResource.WARNwiless + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }

            /// <summary>
            /// The det argument is not read; an unknown kind ends the session in the same way as a
            /// sensor, but with the serial error text.
            /// </summary>
            void DoVisitUnknown(IWirelessDeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.errorTag + LocalResource.SERIALerror + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }
        }

        /// <summary>
        /// The input-mode counterpart of the remote visitor. Sensor classes are accepted and named,
        /// P300 and RC-10 get the remote warning, and unknown kinds get a serial error.
        /// </summary>
        private class FindInputDeviceTypeFillControlsVisitor : WiLessDeviceInfoVisitor
        {
            readonly WiLessDeviceListen context;

            TextBox textBoxStatus => context.textBoxStatus;
            uint serial => context.deviceData.serial;
            string deviceType { set => context.deviceType = value; }

            void AddButtonEnable(bool isErrorOrAdded) => context.AddButtonEnable(isErrorOrAdded);

            void ProgressBarFinish(bool isSuccess) => context.ProgressBarFinish(isSuccess);

            public FindInputDeviceTypeFillControlsVisitor(WiLessDeviceListen context)
            {
                this.context = context;
            }

            public override void VisitGs10(
                WirelessDeviceInfoClasses.Gs10DeviceInfo det)
            {
                // Each accepted sensor sets its type name and logs the serial in hex. The same
                // steps as the remote visitor follow: the session stays open and the bar is shown
                // full.
                textBoxStatus.AppendText(LocalResource.detectGS10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "GS-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitGs11(
                WirelessDeviceInfoClasses.Gs11DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectGS11 + serial.ToString("X") + Environment.NewLine);
                deviceType = "GS-11";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitGs12(
                WirelessDeviceInfoClasses.Gs12DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectGS12 + serial.ToString("X") + Environment.NewLine);
                deviceType = "GS-12";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitGs21(
                WirelessDeviceInfoClasses.Gs21DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectGS21 + serial.ToString("X") + Environment.NewLine);
                deviceType = "GS-21";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitGs22(
                WirelessDeviceInfoClasses.Gs22DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectGS22 + serial.ToString("X") + Environment.NewLine);
                deviceType = "GS-22";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitKp1w(
                WirelessDeviceInfoClasses.Kp1wDeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectKP1W + serial.ToString("X") + Environment.NewLine);
                deviceType = "KP1W";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitKp2w(
                WirelessDeviceInfoClasses.Kp2wDeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectKP2W + serial.ToString("X") + Environment.NewLine);
                deviceType = "KP2W";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitMc10(
                WirelessDeviceInfoClasses.Mc10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectMC10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "MC-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitMc11(
                WirelessDeviceInfoClasses.Mc11DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectMC11 + serial.ToString("X") + Environment.NewLine);
                deviceType = "MC-11";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitMd10(
                WirelessDeviceInfoClasses.Md10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectMD10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "MD-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            /// <summary>
            /// P300 is a remote, so in input mode it is rejected, and the session is ended through
            /// AddButtonEnable(true).
            /// </summary>
            public override void VisitP300(
                WirelessDeviceInfoClasses.P300DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.WARNremote + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }

            public override void VisitPir10(
                WirelessDeviceInfoClasses.Pir10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectPIR10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "PIR-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitPir11(
                WirelessDeviceInfoClasses.Pir11DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectPIR11 + serial.ToString("X") + Environment.NewLine);
                deviceType = "PIR-11";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitRc10(
                WirelessDeviceInfoClasses.Rc10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.WARNremote + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }

            public override void VisitSd10(
                WirelessDeviceInfoClasses.Sd10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectSD10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "SD-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitSd20(
                WirelessDeviceInfoClasses.Sd20DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectSD20 + serial.ToString("X") + Environment.NewLine);
                deviceType = "SD-20";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitFl10(WirelessDeviceInfoClasses.Fl10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectFL10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "FL-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitGb10(WirelessDeviceInfoClasses.Gb10DeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectGB10 + serial.ToString("X") + Environment.NewLine);
                deviceType = "GB-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitBm8000w(WirelessDeviceInfoClasses.Bm8000c2wDeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectBM8000W + serial.ToString("X") + Environment.NewLine);
                deviceType = "BM8000PLB-C2W";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitBm8000c3w(WirelessDeviceInfoClasses.Bm8000c3wDeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.detectBM8000C3W + serial.ToString() + Environment.NewLine);
                deviceType = "BM8000PLB-C3W";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            public override void VisitUnknownWilessDevice(
                WirelessDeviceInfoClasses.UnknownDeviceInfo det)
            {
                DoVisitUnknown(det);
            }

            public override void VisitUnknownWiLessInputSensor(
                WirelessDeviceInfoClasses.UnknownWiLessInputDeviceInfo det)
            {
                DoVisitUnknown(det);
            }

            public override void VisitUnknownWiLessRemote(
                WirelessDeviceInfoClasses.UnknownWiLessRemoteDeviceInfo det)
            {
                DoVisitUnknown(det);
            }

            /// <summary>
            /// Ends the session before resetting the bar, so the connection-closed line is logged
            /// before the failure state is shown.
            /// </summary>
            void DoVisitUnknown(IWirelessDeviceInfo det)
            {
                textBoxStatus.AppendText(LocalResource.errorTag + LocalResource.SERIALerror + Environment.NewLine);
                AddButtonEnable(true);
                ProgressBarFinish(false);
            }
        }
    }
}
