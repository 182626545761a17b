/*
 * Shows the wireless remotes assigned to a panel as one row per remote slot, and lets the user add
 * or remove remotes over a serial connection. Each row is a RemoteInputEntry, and the row count
 * comes from the device model's RemoteDeviceCaps. All rows share one
 * WirelessDevicesListWithSnapshotVal, and that list's OnModified event drives the unsaved-changes
 * warning. Data is loaded into the list and the rows by the two GetDeviceData overloads. The Add
 * and Remove buttons first ask for a connection through frmReadWrite; for RS or MINIPROG
 * connections they then talk to the panel through SnapCommands and rebuild the rows from the
 * updated list.
 */
using Configurator.Devices;
using ProgramatorLX;
using Configurator.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Logic.Device.Factory;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Configurator.Common;
using Configurator.Localization;

namespace Configurator.Forms.Controls.InputsOutputs {

    /// <summary>
    /// Implements ILocalizableControl so that SetLocale can refresh its texts. The rows, the list
    /// and the focus handling are built once in the constructor and reused afterwards; Init only
    /// resets them.
    /// </summary>
    public class RemoteInputControl : UserControl, ILocalizableControl {
        /// <summary>
        /// Returns the same list object that every row received and that raises OnModified here;
        /// the readonly field means the instance is never replaced.
        /// </summary>
        public WirelessDevicesListWithSnapshotVal WiLessRemotes { get { return _WiLessRemotes; } }

        /// <summary>
        /// Index i is remote slot i and is shown as row number i + 1. The same index is sent to the
        /// panel by RemoveRemote and is looked up through each remote's LineNum.
        /// </summary>
        private RemoteInputEntry[] entries;
        /// <summary>
        /// One FocusChanger instance is shared by all rows, so arrow-style moves can cross from one
        /// row to the next.
        /// </summary>
        private FocusChanger      focusChanger;
        /// <summary>
        /// Supplies the serial port, the connection settings and the message log used by the RS232
        /// methods.
        /// </summary>
        private frmProgLX         mainFrame;

        /// <summary>
        /// Taken from the main frame's current device type at construction; it fixes the row count,
        /// while the panel's own type is read separately during removal.
        /// </summary>
        private Logic.Device.IDeviceModel deviceModel;

        /// <summary>
        /// Turns a serial number into device details when the stored remote string is parsed in
        /// GetDeviceData.
        /// </summary>
        private readonly OldCpxWiLessDevicesSerializer serializer    = new OldCpxWiLessDevicesSerializer();
        /// <summary>
        /// Recreated around the main frame's serial port on each removal connection;
        /// DisconnectRS232 sends through snapCommands, which wraps this port.
        /// </summary>
        private          SnapSerialPort                snapIO        = null;
        private          SnapCommands                  snapCommands  = null;

        private readonly WirelessDevicesListWithSnapshotVal _WiLessRemotes;

        /// <summary>
        /// Mirrors the last value from OnModified so InfoError can decide whether the
        /// unsaved-changes warning may show.
        /// </summary>
        private bool listModified;

        /// <summary>
        /// Last message passed to InfoError; it is kept so that later label updates use the same
        /// state.
        /// </summary>
        RemoteInputEntry.Info lastInfoFromEntry;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public RemoteInputControl(frmProgLX main) {
            // The model comes from the device type currently selected in the main frame, not from
            // a connected panel.
            deviceModel = DeviceModelFactory.GetDeviceModel(main._currentDeviceType);

            InitializeComponent();

            // The error label takes the warning label's place; InfoError never shows both at once,
            // so they can share the spot.
            labelError.Location = labelWarningChanges.Location;

            // The list is created and subscribed before the rows, because every row receives it in
            // its constructor.
            _WiLessRemotes = new WirelessDevicesListWithSnapshotVal();
            _WiLessRemotes.OnModified += _WiLessRemotes_OnModified;


            // Clears the designer's sample text so the error label starts empty.
            labelError.Text = string.Empty;
            // With a RemoteDeviceCaps of zero the array is empty, and no rows or focus targets are
            // created.
            entries = new RemoteInputEntry[deviceModel.Caps.RemoteDeviceCaps];

            mainFrame = main;
            
            // Entries are added last to first because with DockStyle.Top the control added last
            // docks at the very top, so entry 1 ends up at the top of the panel.
            for (int i = entries.Length - 1; i >= 0; i--) {
                // The first argument is the 1-based row number, so entries[0] is row 1.
                entries[i] = new RemoteInputEntry(i + 1, deviceModel, _WiLessRemotes);
                entries[i].Dock = DockStyle.Top;
                // Rows report duplicates and sensor warnings through this callback, which updates
                // the shared label spot.
                entries[i].InfoErrorAction = InfoError;
                this.panelEntries.Controls.Add(entries[i]);
            }
                        
            // Collects the focusable controls of all rows, first row first, for the shared
            // FocusChanger.
            var controls = new List<Control>();

            for (int i = 0; i < entries.Length; ++i) {
                controls.AddRange(entries[i].GetControls());
            }

            // FocusChanger gets every entry's controls flattened in row order; 6 is the step to
            // the same field in the next row, so each entry must return exactly 6 controls from
            // GetControls.
            focusChanger = new FocusChanger(controls,                             
                    6); // next row
            // Each row gets the same FocusChanger after it has been built from the full control
            // list.
            for (int i = 0; i < entries.Length; ++i) {
                entries[i].FocusChanger = focusChanger;
            }
        }

        /// <summary>
        /// Runs whenever the shared list's modified state changes, including after SetSnapshot or
        /// Fill.
        /// </summary>
        private void _WiLessRemotes_OnModified(object sender, bool modified) {
            // The unsaved-changes warning stays hidden while an entry message is shown, because
            // both labels occupy the same place.
            labelWarningChanges.Visible = (modified && lastInfoFromEntry == RemoteInputEntry.Info.NoInfo);
            // Stored so that InfoError can show the warning again once an entry message is
            // cleared.
            listModified = modified;
        }

        /// <summary>
        /// Applies the current language to this control's texts through LocalizationManager.
        /// </summary>
        public void SetLocale() {
            LocalizationManager.SetLocale(this);
            // Calling InfoError again re-reads the resource strings, so an error that is already
            // shown switches to the new language.
            InfoError(lastInfoFromEntry);
        }

        /// <summary>
        /// Sets both labels from one message. For example, EntryAlreadyExists with listModified
        /// true shows the error and hides the warning, while NoInfo with listModified true hides
        /// the error and shows the warning.
        /// </summary>
        private void InfoError(RemoteInputEntry.Info info) {
            labelError.Visible = info != RemoteInputEntry.Info.NoInfo;
            labelWarningChanges.Visible = listModified && info == RemoteInputEntry.Info.NoInfo;

            switch (info) {
                case RemoteInputEntry.Info.NoInfo:
                labelError.Text = string.Empty;
                break;
                case RemoteInputEntry.Info.EntryAlreadyExists:
                labelError.Text = Configurator.Resources.LocalResource.EntryAlreadyExists;
                break;
                case RemoteInputEntry.Info.WarnAddingSensor:
                var txt = Configurator.Resources.LocalResource.WARNwiless;
                // Only the text after the first period of WARNwiless is shown. If there is no
                // period, or the text starts with one, the whole string is kept.
                var err_end = txt.IndexOf('.');
                // For example, "A. B" gives err_end 1, so Substring(2) is " B" and Trim leaves
                // "B".
                if (err_end > 0) txt = txt.Substring(err_end + 1).Trim();
                labelError.Text = txt;
                break;
                default:
                // Any Info value not listed above is shown as "???".
                labelError.Text = "???";
                break;
            }
            // Remembered so that SetLocale and the OnModified handler can restore the same label
            // state later.
            lastInfoFromEntry = info;
        }

        #region RS232

        /// <summary>
        /// Odstranit detektor
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e) {
            // Stays None until GetConnection decides the connection type.
            var connType = Functions.ConnType.None;

            // Without a selected row, the user gets a message and no connection dialog is opened.
            if (!this.entries.Any(en => en.isSelected)) {
                MessageBox.Show(Configurator.Resources.LocalResource.removeString);
                return;
            }
            try {
                var connForm = new ProgramatorLX.forms.frmReadWrite();
                connForm.InitForm(mainFrame._appSettings.Connection, true, false, Configurator.Resources.LocalResource.MSG_TITLE_READ, mainFrame);
                connForm.ShowDialog();

                // A cancelled dialog returns before Deselect, so the selection is kept.
                if (connForm.IsCanceled()) return;

                ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION ope = ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION.NONE;
                string server = "", port = "", phone = "", connector = "";

                // The port value returned here is the one that RS232RemoveDevices later checks as
                // the PIN.
                connForm.ReturnValue(out ope, out server, out port, out phone, out connector);

                if (server == null) {
                    MessageBox.Show(Configurator.Resources.LocalResource.LANG_MSG_NO_CONNECTION, Configurator.Resources.LocalResource.LANG_MSG_NO_CONNECTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The server string is read as "[type] rest": the type is the text between the
                // brackets, and the protocol starts two characters after ']'. For example, "[RS]
                // abc" gives "RS" and "abc". A string without ']' makes Substring throw, and the
                // catch below reports it.
                string connType0 = server.Substring(1, server.IndexOf(']') - 1);
                string protocol = server.Substring(server.IndexOf(']') + 2);

                ProgramatorLX.Common.RS232 rs; ProgramatorLX.Common.GPRS gprs; 
                // GetConnection works out the type from the server string and the app settings,
                // which are passed by ref, and hands back rs and gprs through out parameters.
                connType = Functions.GetConnection(ref this.mainFrame._appSettings.Connection, server, out gprs, out rs); 

                // A numeric phone value is normalized through uint, so "00123" becomes "123"; any
                // other value is used as it stands.
                if (connType == Functions.ConnType.GPRS) { uint sn;
                    if (uint.TryParse(phone,out sn)) 
                                gprs.SerialNumber = sn.ToString(); else gprs.SerialNumber = phone;
                    gprs.DeviceType = connector;             
                } else if (connType == Functions.ConnType.Modem) {
                    rs.PhoneNumber = phone;
                }

                // Only READ goes on to talk to the panel; any other operation just clears the
                // selection.
                if (ope == ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION.READ) {
                    switch (connType) {
                        case Functions.ConnType.RS:
                            this.RS232RemoveDevices(rs, port);
                        break;
                        case Functions.ConnType.MINIPROG:
                            // The MINIPROG flag switches RS232RemoveDevices to the retrying open
                            // path with its own timeout.
                            rs.MINIPROG = true;
                            this.RS232RemoveDevices(rs, port);
                        break;
                        default:
                            // GPRS, Modem and any other connection type cannot remove remotes
                            // here; only a message is shown.
                            MessageBox.Show(Configurator.Resources.LocalResource.RSString);
                        break;
                    }
                }                
                // Clears the selection after any operation, including one that was not READ.
                this.Deselect();

            } catch (Exception exp) { Functions.ShowError(exp, Configurator.Resources.LocalResource.MSG_TITLE_READ);  }
        }

        /// <summary>
        /// Connects to the panel, switches it to programming mode and checks the PIN. It then
        /// confirms the panel supports wireless devices and removes every selected slot. Next it
        /// reads the remote list back as the new snapshot, disconnects and rebuilds the rows. Each
        /// failure path disconnects before showing its message.
        /// </summary>
        private void RS232RemoveDevices(ProgramatorLX.Common.RS232 rs, string strPIN) {
            try {
                // The port is closed before SnapSerialPort wraps it. PortName can only be set
                // while the port is closed, which is why it is closed again before the name is
                // assigned.
                if (mainFrame.serialPort.IsOpen) mainFrame.serialPort.Close();
                
                // This first wrapper is built before the port is opened; both branches below
                // replace it after opening.
                snapIO        = new SnapSerialPort(mainFrame.serialPort, false);
                snapCommands  = new SnapCommands(snapIO);

                string strLength = "";

                if (mainFrame.serialPort.IsOpen) mainFrame.serialPort.Close();
                // Logs the connect step in the main frame before the port name is set.
                mainFrame.DelegateAddMessage(Resources.LocalResource.RS_CONNECT_TO_PORT);
                mainFrame.serialPort.PortName = rs.PortName;

                Logic.Device.IDeviceModel deviceType;
                List<IWirelessDeviceInfo> devList;

                if (rs.MINIPROG) {
                    // The MINIPROG path reads with a 4000 ms timeout; the direct RS path below
                    // uses 5000 ms.
                    mainFrame.serialPort.ReadTimeout = 4000;
                    int attempts = 0;
                    // Opening is tried at most three times. A failure is only logged, and the
                    // IsOpen check below decides whether to continue.
                    while (attempts < 3 && !mainFrame.serialPort.IsOpen) {
                        attempts++;
                        try {
                            mainFrame.serialPort.Open();
                        } catch (Exception) {
                            mainFrame.DelegateAddMessage(Resources.LocalResource.RS_BT_SWITCH);
                        }
                    }

                    snapIO = new SnapSerialPort(mainFrame.serialPort, false);
                    snapCommands = new SnapCommands(snapIO);

                    // The message is logged after the open attempts whether or not the port
                    // opened.
                    mainFrame.DelegateAddMessage(Resources.LocalResource.RS_BT_SWITCH);

                    if (mainFrame.serialPort.IsOpen) {
                        // MINIPROG requests programming mode itself. The direct path at
                        // CheckProgrammingMode instead checks the mode, and an Open failure there
                        // goes straight to the outer catch.
                        snapCommands.SetProgrammingModeRequest();
                    } else {
                        MessageBox.Show(Resources.LocalResource.errorTag + Resources.LocalResource.RS_PORT_IN_USE); return;
                    }
                } else {
                    mainFrame.serialPort.ReadTimeout = 5000;
                    mainFrame.serialPort.Open();
                    snapIO = new SnapSerialPort(mainFrame.serialPort, false);
                    snapCommands = new SnapCommands(snapIO);
                    snapCommands.CheckProgrammingMode();
                }

                try {
                    snapCommands.CheckPIN(strPIN);
                    // The shorter timeout applies only after the PIN has been accepted. A wrong
                    // PIN disconnects and stops before any device is touched.
                    mainFrame.serialPort.ReadTimeout = 2400;
                }
                catch (Exception exp) { 
                    this.DisconnectRS232();
                    MessageBox.Show(Resources.LocalResource.errorTag + exp.Message); return;
                }

                // The model used for removal is built from the type the panel reports, so it can
                // differ from the model that sized the rows.
                deviceType = DeviceModelFactory.GetDeviceModel(snapCommands.GetDeviceType());

                // Removal needs a model with wireless support; otherwise the port is released
                // before the message is shown.
                if (!deviceType.Has.WirelessDevice) {
                    DisconnectRS232();
                    MessageBox.Show(Resources.LocalResource.errorTag + strLength); return;
                }
                // The panel removes a remote by slot index, which is the entry's position. The
                // local list removes it by the serial typed in that entry, so both have to
                // describe the same remote.
                for (int i = 0; i < this.entries.Length; ++i) {    
                    if (entries[i].isSelected) {                     
                        // The slot index is sent as a byte, so the row position is what the panel
                        // removes.
                        snapCommands.RemoveRemote((byte)i);
                        // Removes every list item whose Sn equals the hex serial typed in that
                        // row, so duplicates with the same serial all go.
                        this._WiLessRemotes.RemoveAll(wr => wr.Sn == entries[i].TextSerial.ParseHexToUInt32());
                    }
                }

                // The list read back after removal becomes the new snapshot, so modified tracking
                // then compares against what the panel actually holds.
                devList = snapCommands.GetRemotesList(deviceType);
                _WiLessRemotes.SetSnapshot(devList);
                
                // The port is released before the UI is rebuilt from the new list.
                DisconnectRS232();

                // Rows are reset and refilled from the new snapshot, so the removed slots come
                // back empty.
                RefreshSerials();
            }
            catch (SnapException snexp) {
                this.DisconnectRS232();
                MessageBox.Show(Resources.LocalResource.errorTag + snexp.Message);
            }
            catch (UnauthorizedAccessException UAexp) { this.DisconnectRS232(); Functions.ShowError(UAexp, Resources.LocalResource.MSG_TITLE_READ);
            }
            catch (Exception exp) {                      DisconnectRS232(); Functions.ShowError(exp, Resources.LocalResource.MSG_TITLE_READ);
            }

        }

        #endregion //RS232

        /// <summary>
        /// Leaves the rows in place and only resets their contents; usersCount is passed on to each
        /// row.
        /// </summary>
        public void Init(int usersCount) {
            // Init starts with an empty remote list; the entries are reset to the given user
            // count.
            this._WiLessRemotes.Clear();

            for (int i = 0; i < this.entries.Length; ++i) {
                // Each row takes the new user count.
                this.entries[i].Init(usersCount);
            }
        }

        /// <summary>
        /// Rows whose slot has no remote stay in their reset state. The foreach casts each item to
        /// ISupportOldRsSnapWithSnAndLine, so an item that does not implement it throws
        /// InvalidCastException.
        /// </summary>
        public void RefreshSerials() {
            for (int i = 0; i < this.entries.Length; ++i)
                this.entries[i].ResetControl();

            foreach (ISupportOldRsSnapWithSnAndLine wi in _WiLessRemotes) {
                // LineNum is used directly as an index into entries, so it must be below the
                // capability count.
                entries[wi.LineNum].SetDeviceSerial(wi);
            }
        }

        /// <summary>
        /// Does nothing when the port is already closed, which lets every error path call it
        /// without checking.
        /// </summary>
        void DisconnectRS232() {
            if (mainFrame.serialPort.IsOpen) {
                // The panel is switched back to diagnostic mode before the port closes. Nothing is
                // sent if the port is already closed.
                snapCommands.SetDiagnosticModeRequest();
                mainFrame.serialPort.Close();
            }
        }

        /// <summary>
        /// Forwards the device to every row in slot order.
        /// </summary>
        public void SetDeviceData(Memory.Device device) {
            for (int i = 0; i < this.entries.Length; ++i) { this.entries[i].SetDeviceData(device); }
        }

        /// <summary>
        /// The rows read their own data first; the remote serials are applied afterwards so they
        /// are not overwritten by the row step.
        /// </summary>
        public void GetDeviceData(Memory.Device device) {
            for (int i = 0; i < this.entries.Length; ++i) {
                this.entries[i].GetDeviceData(device);
            }

            // cpxGPRSRemotesInfo is read as comma-separated "line:hexserial" pairs. For example,
            // "0:1A2B" puts serial 0x1A2B (6699) on entry 0. Items without a ':' are skipped.
            if (device.hasCpxGPRSRemotesInfo()) {

                // An empty string splits into one empty item without ':', so it is skipped and
                // Fill gets an empty list.
                string[] devInfoStrings = device.cpxGPRSRemotesInfo.Split(',');

                var devList = new List<IWirelessDeviceInfo>(devInfoStrings.Length);

                foreach (string devInfoString in devInfoStrings) {
                    var devStrings = devInfoString.Split(':');
                    if (devStrings.Length > 1) {
                        // The serial part is read as hex; for example "00FF" gives 255.
                        uint sn = devStrings[1].ParseHexToUInt32();
                        var device_details = serializer.FromSerialNumber(sn);

                        // Only recognised devices get a line number; unknown ones are kept in the
                        // list without one.
                        if (!(device_details is IWiLessUnknown)) {
                            var dev = (ISupportOldRsSnapWithSnAndLine)device_details;
                            // uint.Parse throws on a non-numeric line, which ends the whole method
                            // with an exception.
                            dev.LineNum = uint.Parse(devStrings[0]);
                            devList.Add((IWirelessDeviceInfo)dev);
                        } else {
                            devList.Add(device_details);
                        }

                        // The same line text indexes the rows, so a line at or above the row count
                        // throws IndexOutOfRangeException.
                        int idx = int.Parse(devStrings[0]);
                        entries[idx].SetDeviceSerial(devStrings[1]);
                    }
                }

                // Fill runs after every entry has its serial, so the list and the rows agree.
                this._WiLessRemotes.Fill(devList); 

            } else {
                // With no stored string, the rows are rebuilt from the remotes already in the
                // list.
                foreach (ISupportOldRsSnapWithSnAndLine wi in this._WiLessRemotes) {
                    entries[wi.LineNum].SetDeviceSerial(wi);
                }
            }
        }

        /// <summary>
        /// Loads from a device model instead of stored memory; the list is filled first so the loop
        /// at the end can place its serials.
        /// </summary>
        public void GetDeviceData(Logic.Device.IDeviceModel device) {
            // A null list on the model leaves the current remotes unchanged.
            if (device.WiLessRemotes != null)
                this._WiLessRemotes.Fill(device.WiLessRemotes);

            for (int i = 0; i < this.entries.Length; ++i) {
                this.entries[i].GetDeviceData(device);
            }

            // Each remote's LineNum selects the row that shows its serial; a LineNum at or above
            // the row count throws.
            foreach (ISupportOldRsSnapWithSnAndLine wi in this._WiLessRemotes) {
                entries[wi.LineNum].SetDeviceSerial(wi);
            }
            
        }

        #region RS232

        /// <summary>
        /// Pridat detektor
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e) {
            // connType stays None until GetConnection runs, and idx stays -1 until one row is
            // found selected.
            var connType = Functions.ConnType.None;
            int idx = -1;
            // Pairing needs exactly one selected row. Its index becomes the slot that the listener
            // fills.
            var checkedIdx = this.entries.Select((entry, i) => new { isSelected = entry.isSelected, i = i }).Where(a => a.isSelected).Select(a => a.i);
            if (checkedIdx.Count() != 1) {
                if (checkedIdx.Count() == 0) {
                    MessageBox.Show(Configurator.Resources.LocalResource.addString);
                    return;
                } else {
                    MessageBox.Show(Configurator.Resources.LocalResource.selectString);
                    return;
                }
            }
            // Single is valid here because the count was checked to be 1 above.
            idx = checkedIdx.Single();

            try {
                var connForm = new ProgramatorLX.forms.frmReadWrite();
                connForm.InitForm(mainFrame._appSettings.Connection, true, false, Configurator.Resources.LocalResource.MSG_TITLE_READ, mainFrame);
                connForm.ShowDialog();

                if (connForm.IsCanceled()) return;

                ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION ope = ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION.NONE;
                string server = "", port = "", phone = "", connector = "";

                connForm.ReturnValue(out ope, out server, out port, out phone,out connector);

                if (server == null) {
                    MessageBox.Show(Configurator.Resources.LocalResource.LANG_MSG_NO_CONNECTION, Configurator.Resources.LocalResource.LANG_MSG_NO_CONNECTION_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                var connType0  = server.Substring(1, server.IndexOf(']') - 1);
                var protocol   = server.Substring(server.IndexOf(']') + 2);

                ProgramatorLX.Common.RS232 rs; ProgramatorLX.Common.GPRS gprs; 
                connType = Functions.GetConnection(ref this.mainFrame._appSettings.Connection, server, out gprs, out rs); 

                if (connType == Functions.ConnType.GPRS) { uint sn;
                    if (uint.TryParse(phone,out sn)) 
                                gprs.SerialNumber = sn.ToString(); else gprs.SerialNumber = phone;
                    gprs.DeviceType = connector;             
                } else if (connType == Functions.ConnType.Modem) { 
                    rs.PhoneNumber = phone;
                }

                // Only READ goes on to pairing; other operations just clear the selection below.
                if (ope == ProgramatorLX.forms.frmReadWrite.READWRITEOPERATION.READ) {
                    bool supported = true;
                    switch (connType) {
                        case Functions.ConnType.RS:
                        break;
                        case Functions.ConnType.MINIPROG:
                        rs.MINIPROG = true;
                        break;
                        default:
                        MessageBox.Show(Configurator.Resources.LocalResource.RSString);
                        supported = false;
                        break;
                    }

                    if (supported) {
                        // ShowDialog blocks until listening ends; deviceList stays null or empty
                        // when nothing was heard.
                        var devListen = new ProgramatorLX.Forms.WiLessDeviceListen(mainFrame, rs, port, ProgramatorLX.Forms.WiLessDeviceListen.ListenerMode.Keyswitch, idx);
                    
                        devListen.ShowDialog();

                        // The list and the rows are updated only when at least one device was
                        // received.
                        if (devListen.deviceList != null && devListen.deviceList.Any()) {
                            // UpdateAfterAdding merges the received devices into the shared list,
                            // which then raises OnModified as it changes.
                            _WiLessRemotes.UpdateAfterAdding(devListen.deviceList);
                            RefreshSerials();
                        }
                    }
                }
                // The selection is cleared on every path that gets past the cancel and
                // no-connection checks.
                this.Deselect();

            } catch (Exception exp) { Functions.ShowError(exp, Configurator.Resources.LocalResource.MSG_TITLE_READ);}
            
        }

        #endregion //RS232

        /// <summary>
        /// Clears the selection mark on every row; both button handlers call it after an operation.
        /// </summary>
        public void Deselect() {
            for (var i = 0; i < entries.Length; ++i) {
                entries[i].Deselect();
            }
        }

        #region Designer

        /// <summary>
        /// InitializeComponent does not assign it, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label labelRemoteSerialNumber;
        private Label labelRemoteType;
        private Label labelRemoteUser;
        private Label labelRemoteButton1;
        private Label labelRemoteButton2;
        private Label labelRemoteButton3;
        private Label labelRemoteButton4;
        /// <summary>
        /// Hosts the rows; its height is fixed at 300 with AutoScroll on, so extra rows scroll
        /// instead of growing the control.
        /// </summary>
        private Panel panelEntries;
        private Button buttonNew;
        private Button buttonDelete;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        /// <summary>
        /// Shares its location with labelWarningChanges; the constructor moves it there after the
        /// designer layout runs.
        /// </summary>
        private Label labelError;
        private Label labelWarningChanges;

        /// <summary>
        /// Disposes the component container only when called from Dispose() and the container
        /// exists, then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the column headers (Serial Number, Type, User, Button 1–4), the four button
        /// icons above the button columns, the row panel, the two action buttons and the two red
        /// labels, and wires the Click handlers.
        /// </summary>
        private void InitializeComponent() {
            this.labelRemoteSerialNumber = new Label();
            this.labelRemoteType = new Label();
            this.labelRemoteUser = new Label();
            this.labelRemoteButton1 = new Label();
            this.labelRemoteButton2 = new Label();
            this.labelRemoteButton3 = new Label();
            this.labelRemoteButton4 = new Label();
            this.panelEntries = new Panel();
            this.buttonNew = new Button();
            this.buttonDelete = new Button();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.labelError = new Label();
            this.labelWarningChanges = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRemoteSerialNumber
            // 
            this.labelRemoteSerialNumber.ImeMode = ImeMode.NoControl;
            this.labelRemoteSerialNumber.Location = new System.Drawing.Point(29, 11);
            this.labelRemoteSerialNumber.Name = "labelRemoteSerialNumber";
            this.labelRemoteSerialNumber.Size = new System.Drawing.Size(60, 29);
            this.labelRemoteSerialNumber.TabIndex = 0;
            this.labelRemoteSerialNumber.Text = "Serial Number";
            this.labelRemoteSerialNumber.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRemoteType
            // 
            this.labelRemoteType.ImeMode = ImeMode.NoControl;
            this.labelRemoteType.Location = new System.Drawing.Point(100, 11);
            this.labelRemoteType.Name = "labelRemoteType";
            this.labelRemoteType.Size = new System.Drawing.Size(31, 13);
            this.labelRemoteType.TabIndex = 0;
            this.labelRemoteType.Text = "Type";
            this.labelRemoteType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRemoteUser
            // 
            this.labelRemoteUser.ImeMode = ImeMode.NoControl;
            this.labelRemoteUser.Location = new System.Drawing.Point(163, 11);
            this.labelRemoteUser.Name = "labelRemoteUser";
            this.labelRemoteUser.Size = new System.Drawing.Size(78, 13);
            this.labelRemoteUser.TabIndex = 0;
            this.labelRemoteUser.Text = "User";
            this.labelRemoteUser.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRemoteButton1
            // 
            this.labelRemoteButton1.ImeMode = ImeMode.NoControl;
            this.labelRemoteButton1.Location = new System.Drawing.Point(259, 11);
            this.labelRemoteButton1.Name = "labelRemoteButton1";
            this.labelRemoteButton1.Size = new System.Drawing.Size(82, 13);
            this.labelRemoteButton1.TabIndex = 0;
            this.labelRemoteButton1.Text = "Button 1";
            this.labelRemoteButton1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRemoteButton2
            // 
            this.labelRemoteButton2.ImeMode = ImeMode.NoControl;
            this.labelRemoteButton2.Location = new System.Drawing.Point(340, 11);
            this.labelRemoteButton2.Name = "labelRemoteButton2";
            this.labelRemoteButton2.Size = new System.Drawing.Size(82, 13);
            this.labelRemoteButton2.TabIndex = 0;
            this.labelRemoteButton2.Text = "Button 2";
            this.labelRemoteButton2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRemoteButton3
            // 
            this.labelRemoteButton3.ImeMode = ImeMode.NoControl;
            this.labelRemoteButton3.Location = new System.Drawing.Point(419, 11);
            this.labelRemoteButton3.Name = "labelRemoteButton3";
            this.labelRemoteButton3.Size = new System.Drawing.Size(82, 13);
            this.labelRemoteButton3.TabIndex = 0;
            this.labelRemoteButton3.Text = "Button 3";
            this.labelRemoteButton3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelRemoteButton4
            // 
            this.labelRemoteButton4.ImeMode = ImeMode.NoControl;
            this.labelRemoteButton4.Location = new System.Drawing.Point(500, 11);
            this.labelRemoteButton4.Name = "labelRemoteButton4";
            this.labelRemoteButton4.Size = new System.Drawing.Size(82, 13);
            this.labelRemoteButton4.TabIndex = 0;
            this.labelRemoteButton4.Text = "Button 4";
            this.labelRemoteButton4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelEntries
            // 
            this.panelEntries.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panelEntries.AutoScroll = true;
            this.panelEntries.BackColor = System.Drawing.Color.Transparent;
            this.panelEntries.Location = new System.Drawing.Point(0, 56);
            this.panelEntries.MaximumSize = new System.Drawing.Size(0, 300);
            this.panelEntries.MinimumSize = new System.Drawing.Size(600, 300);
            this.panelEntries.Name = "panelEntries";
            this.panelEntries.Size = new System.Drawing.Size(629, 300);
            this.panelEntries.TabIndex = 1;
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonNew.ImeMode = ImeMode.NoControl;
            this.buttonNew.Location = new System.Drawing.Point(62, 378);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(139, 40);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "Add Device";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonDelete.ImeMode = ImeMode.NoControl;
            this.buttonDelete.Location = new System.Drawing.Point(362, 378);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(139, 40);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Remove Device";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Configurator.Properties.Resources.remoteLock;
            this.pictureBox1.ImeMode = ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(289, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 26);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Configurator.Properties.Resources.remoteUnlock;
            this.pictureBox2.ImeMode = ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(362, 25);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 28);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Configurator.Properties.Resources.remoteSilent;
            this.pictureBox3.ImeMode = ImeMode.NoControl;
            this.pictureBox3.Location = new System.Drawing.Point(447, 25);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(27, 28);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = Configurator.Properties.Resources.remoteAlarm;
            this.pictureBox4.ImeMode = ImeMode.NoControl;
            this.pictureBox4.Location = new System.Drawing.Point(515, 25);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(50, 28);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // labelError
            // 
            this.labelError.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(195, 362);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(389, 13);
            this.labelError.TabIndex = 4;
            this.labelError.Text = "Sensor detected, add in sensor tab please.";
            // 
            // labelWarningChanges
            // 
            this.labelWarningChanges.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelWarningChanges.AutoSize = true;
            this.labelWarningChanges.ForeColor = System.Drawing.Color.Red;
            this.labelWarningChanges.Location = new System.Drawing.Point(35, 362);
            this.labelWarningChanges.Name = "labelWarningChanges";
            this.labelWarningChanges.Size = new System.Drawing.Size(217, 13);
            this.labelWarningChanges.TabIndex = 18;
            this.labelWarningChanges.Text = "ATTENTION! Write changes to your device!";
            // 
            // RemoteInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelWarningChanges);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.panelEntries);
            this.Controls.Add(this.labelRemoteButton4);
            this.Controls.Add(this.labelRemoteButton3);
            this.Controls.Add(this.labelRemoteButton2);
            this.Controls.Add(this.labelRemoteButton1);
            this.Controls.Add(this.labelRemoteUser);
            this.Controls.Add(this.labelRemoteType);
            this.Controls.Add(this.labelRemoteSerialNumber);
            this.DoubleBuffered = true;
            this.Name = "RemoteInputControl";
            this.Size = new System.Drawing.Size(647, 434);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }    
}
