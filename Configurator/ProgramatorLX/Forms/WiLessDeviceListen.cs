/*
 * Runs a dialog that connects to a control panel over a serial link, puts it into wireless listen
 * mode and lets the user add the one wireless device it hears, either as an input or as a remote.
 * When the form is shown, ReadRS232 opens the port, checks the PIN and identifies the panel; only
 * three panel types start listening, which arms a one-second timer. Each tick polls the panel;
 * once a device is heard, the list is read and a visitor chosen by ListenerMode reports the type
 * that the serial number gives. OK then adds the device, merges the reloaded list into deviceList
 * by serial number and disconnects; a second OK closes with DialogResult.OK.
 */
using DeviceInfo = Configurator.Logic.Device.DeviceInfo;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless;
using IWiLessDeviceInfo = Configurator.Devices.Wireless.IWirelessDeviceInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ProgramatorLX.Common;
using ProgramatorLX.Devices.Wireless;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;
using ProgramatorLX.Devices.Wireless.WirelessDeviceInfoDetails;

namespace ProgramatorLX.Forms
{
    /// <summary>
    /// Class representing device in listen on ska mode
    /// </summary>
    public partial class WiLessDeviceListen : Form
    {
        /// <summary>
        /// Backing store for deviceList, created empty in the constructor and filled by
        /// GetDeviceList and DoAddDevice.
        /// </summary>
        List<ISupportOldRsSnapWithSnAndLine> _deviceList;
        /// <summary>
        /// Pair of devices related to /data/input2 or /data/remote command
        /// </summary>
        public List<ISupportOldRsSnapWithSnAndLine> deviceList
        {
            get { return _deviceList; }
            private set { _deviceList = value; }
        }

        /// <summary>
        /// Turns raw listen data or a bare serial number into device info objects, used both to
        /// detect the type and to build the device that is added.
        /// </summary>
        readonly OldCpxWiLessDevicesSerializer wilessSerializer; //serializer of iwireless devices
        /// <summary>
        /// Owning form; supplies the shared serialPort, the _bTerminate flag copied into each
        /// escape_cancel and the message log used while connecting.
        /// </summary>
        private frmProgLX mainFrame;
        /// <summary>
        /// Filled by SnapCommand_CheckWiLessListen when a device is heard; its serial decides the
        /// detected type and it is the source of the added device.
        /// </summary>
        public WiLessData deviceData;
        /// <summary>
        /// True only between a successful listen start and the first tick that gets a result or an
        /// error; the timer stays enabled only while it is true.
        /// </summary>
        bool isListening;
        /// <summary>
        /// Set by AddButtonEnable; when true, the next OK click closes the dialog instead of
        /// sending the add command.
        /// </summary>
        bool deviceAdded;

        /// <summary>
        /// type of found device
        /// </summary>
        public string deviceType = "None";

        /// <summary>
        /// UI culture captured once in the constructor and used for every resource string lookup on
        /// this form.
        /// </summary>
        private CultureInfo currentCulture;
        private ComponentResourceManager resManager;
        private RS232 rs;
        /// <summary>
        /// PIN sent with each SnapCommand_CheckPIN call in ReadRS232.
        /// </summary>
        private string strPIN;
        /// <summary>
        /// Chooses inputs or remotes for reading the list, adding the device and picking the type
        /// visitor.
        /// </summary>
        private ListenerMode mode;
        /// <summary>
        /// Adapter over mainFrame.serialPort used by the timer, disconnect and add steps; ReadRS232
        /// uses its own local adapter over the same port.
        /// </summary>
        SNAPInputOutputAdapter snapIO;
        /// <summary>
        /// Becomes the LineNum of the added device, cast to uint.
        /// </summary>
        int deviceId;
        /// <summary>
        /// Types of listeners inputs or remotes
        /// </summary>
        public enum ListenerMode : int
        { 
            /// <summary>
            /// Listening for remotes: the remotes list and add-remote commands, checked by
            /// FindRemoteDeviceType.
            /// </summary>
            Keyswitch,
            /// <summary>
            /// Listening for wireless inputs: the inputs list and add-input commands, checked by
            /// FindInputDeviceType.
            /// </summary>
            Input
        }
        /// <summary>
        /// Only stores its arguments and prepares helpers; no serial traffic happens until the form
        /// is shown.
        /// </summary>
        public WiLessDeviceListen( frmProgLX main, RS232 rsConn, string pin, ListenerMode listeningMode, int id)
        {
            InitializeComponent();
            wilessSerializer = new OldCpxWiLessDevicesSerializer();
            resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            mode = listeningMode;
            mainFrame = main;
            rs = rsConn;
            strPIN = pin;
            deviceData = new WiLessData();
            deviceId = id;
            // Built over the same serialPort that ReadRS232 later closes, renames and reopens, so
            // it only carries traffic once ReadRS232 has opened the port.
            snapIO = new SNAPInputOutputAdapter(mainFrame.serialPort, false);
            currentCulture = Thread.CurrentThread.CurrentUICulture;
            deviceList = new List<ISupportOldRsSnapWithSnAndLine>();
        }
        /// <summary>
        /// Sorts device info into sensors and remotes: IsSensor is false after visiting P300 or
        /// Rc10 and true for every other overridden type, including those routed to
        /// VisitUnknownWilessDevice.
        /// </summary>
        private class DiffSensorPilotVisitor : WiLessDeviceInfoVisitor
        {
            // Device types this listener does not know are reported as unknown.
            public override void VisitGs11(Gs11DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs12(Gs12DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs21(Gs21DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs22(Gs22DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitKp2w(Kp2wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitMd10(Md10DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGb10(Gb10DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitBm8000w(Bm8000c2wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitBm8000c3w(Bm8000c3wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitUnknownWiLessInputSensor(UnknownWiLessInputDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitUnknownWiLessRemote(UnknownWiLessRemoteDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            /// <summary>
            /// Starts false and is written only by the visit methods below.
            /// </summary>
            public bool IsSensor{ get; private set; }
            public override void VisitFl10(Fl10DeviceInfo wdi) { VisitDefault(); }
            public override void VisitGs10(Gs10DeviceInfo wdi) { VisitDefault(); }
            public override void VisitKp1w(Kp1wDeviceInfo wdi) { VisitDefault(); }
            public override void VisitMc10(Mc10DeviceInfo wdi) { VisitDefault(); }
            public override void VisitMc11(Mc11DeviceInfo wdi) { VisitDefault(); }
            public override void VisitP300(P300DeviceInfo wdi) { IsSensor = false; }
            public override void VisitPir10(Pir10DeviceInfo wdi) { VisitDefault(); }
            public override void VisitPir11(Pir11DeviceInfo wdi) { VisitDefault(); }
            public override void VisitRc10(Rc10DeviceInfo wdi) { IsSensor = false; }
            public override void VisitSd10(Sd10DeviceInfo wdi) { VisitDefault(); }
            public override void VisitSd20(Sd20DeviceInfo wdi) { VisitDefault(); }
            /// <summary>
            /// Unknown devices end here and count as sensors, so IsSensorDevice returns true for
            /// them.
            /// </summary>
            public override void VisitUnknownWilessDevice(UnknownDeviceInfo wdi) { VisitDefault(); }
            void VisitDefault() { IsSensor = true; }
        }
        /// <summary>
        /// Uses a fresh visitor for each call, so no result carries over between devices; for
        /// example a device whose info is Rc10DeviceInfo returns false.
        /// </summary>
        internal static bool IsSensorDevice( IWiLessDeviceInfo device )
        {
            DiffSensorPilotVisitor diffVisitor = new DiffSensorPilotVisitor();
            device.Accept( diffVisitor );
            return diffVisitor.IsSensor;

        }
        
        /// <summary>
        /// Ends the marquee animation by switching to Continuous, then shows an empty bar for
        /// failure or a full bar for success.
        /// </summary>
        private void ProgressBarFinish(bool isSuccess)
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            if (!isSuccess)
            {
                progressBar.Value = 0;
            }
            else
            {
                // Only raises the value; it never lowers a bar already at Maximum.
                if (progressBar.Value < progressBar.Maximum)
                {
                    progressBar.Value = progressBar.Maximum;
                }
            }
        }
        /// <summary>
        /// Connection and serial number reading
        /// </summary>
        private void ReadRS232(RS232 rs, string strPIN)
        {
            // Status text is rebuilt from scratch for each connection attempt.
            textBoxStatus.Clear();
            textBoxStatus.AppendText(resManager.GetString("connecting", currentCulture) + Environment.NewLine);
            // Copied once here and passed by reference to every SNAP command in this method; the
            // mini-programmer retry loop resets it to false after each try.
            bool escape_cancel = mainFrame._bTerminate;
            

            try
            {
                if (mainFrame.serialPort.IsOpen) { mainFrame.serialPort.Close(); }//close port if it's open

                // An empty strPID means the product id was not read. The adapter declared just
                // below is a local that hides the snapIO field, so the commands in this method use
                // it rather than the field.
                string strPID = "";//variable for product id

                //variable used to treat at least icp300 down arrow
                SNAPInputOutputAdapter snapIO = new SNAPInputOutputAdapter(mainFrame.serialPort, false);
                
                bool previousSequenceNumber = false;
                //------------------------------
                string message = "";//variable used only for stringSnap
                if (mainFrame.serialPort.IsOpen) mainFrame.serialPort.Close();
                mainFrame.DelegateAddMessage(frmProgLX.ResourceConstans.RS_CONNECT_TO_PORT);
                mainFrame.serialPort.PortName = rs.PortName;

                // If it is mini prog
                if (rs.MINIPROG)
                {
                    // Applies to every read on the port until it is changed again after the PIN
                    // check.
                    mainFrame.serialPort.ReadTimeout = 4000;//reduce the time of the timeout just to give time on switching to BT mode

                    //open port
                    for (int index = 0; index < 3 && !mainFrame.serialPort.IsOpen; index++) 
                    {
                         
                        // At most three open attempts; the loop stops as soon as IsOpen is true,
                        // and each failed attempt logs the switching message.
                        try { mainFrame.serialPort.Open(); }
                        catch (Exception) { mainFrame.DelegateAddMessage(frmProgLX.ResourceConstans.RS_BT_SWITCH); }
                    }
                    //----------

                    //initialize snap io
                    snapIO = new SNAPInputOutputAdapter(mainFrame.serialPort, false);
                    //--------------


                    RSSnap.Send_SetProgrammingModeRequest(ref snapIO, ref message);

                    // Counts PIN and product-id attempts, each followed by a one-second pause, so
                    // at most ten rounds take place.
                    int loopIndex = 0;


                    mainFrame.DelegateAddMessage(frmProgLX.ResourceConstans.RS_BT_SWITCH);//wait window request bluetooth switching. open 4s to switching process

                    while (loopIndex < 10)//a loop until icp communication bluetooth process happened
                    {

                        RSSnap.SnapCommand_CheckPIN(ref snapIO, strPIN, ref message, ref escape_cancel, out previousSequenceNumber);

                        RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref strPID, ref message, ref escape_cancel);

                        // A non-empty product id ends the loop: loopIndex becomes 10, then the
                        // increment makes it 11, which fails the while test.
                        if (strPID != "")
                        {                           
                            loopIndex = 10;//exit of loop
                        }
                        loopIndex++;

                        // Cleared so a cancel flag raised during one attempt does not stop the
                        // next attempt.
                        escape_cancel = false;
                        // Runs even after a successful read, so the loop always ends with one more
                        // second of waiting.
                        Thread.Sleep(1000);
                    }

                } else //normal situation RS232 processes
                {
                    // The regular serial path opens the port once, with no retry.
                    mainFrame.serialPort.ReadTimeout = 5000;//set timeout to 5 seconds only in case of normal RS232 communication
                    mainFrame.serialPort.Open();//open port
                    snapIO = new SNAPInputOutputAdapter(mainFrame.serialPort, false);//initialize snapio




                }
                //------------------------------
             
                if ( RSSnap.SnapCommand_CheckPIN(ref snapIO, strPIN, ref message, ref escape_cancel, out previousSequenceNumber) != RSSnap.ReceivedError.OK 
                    )
                {
                    // Reached when the PIN check does not return OK; message holds the text
                    // reported by the command.
                    textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + message + Environment.NewLine);
                    ProgressBarFinish(false);
                    DisconnectRS232();
                    return;
                }
                // Shorter timeout for the remaining information queries and the later listen
                // commands.
                mainFrame.serialPort.ReadTimeout = 2400;//2,4 seconds
               
                // Reads the product id again on both paths; together with the version it is
                // required, and failure of either one ends the session.
                if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_ID, ref snapIO, ref strPID, ref message, ref escape_cancel) != RSSnap.ReceivedError.OK
                    )
                {
                    textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + resManager.GetString("IDerror", currentCulture) + Environment.NewLine);
                    ProgressBarFinish(false);
                    DisconnectRS232();
                    return;
                }

                String strPVer = "";

                if (RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_PROD_VER, ref snapIO, ref strPVer, ref message, ref escape_cancel) != RSSnap.ReceivedError.OK)
                {
                    textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + resManager.GetString("VERerror", currentCulture) + Environment.NewLine);
                    ProgressBarFinish(false);
                    DisconnectRS232();
                    return;
                }

                // Defaults to "0" because the modules read is not checked, so a failed read leaves
                // this value in place.
                string sModules = "0";

                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_SNAP_SOFT_MODULES, ref snapIO, ref sModules, ref message, ref escape_cancel);//for detecting GPRS
                
                // Stays null if the flash size read fails, since this result is not checked
                // either.
                string sFlashSize = null;
                
                RSSnap.SnapCommand_DeviceInfo(DeviceInfo.SCMD_ID_FLASH_SIZE, ref snapIO, ref sFlashSize, ref message, ref escape_cancel);

                textBoxStatus.AppendText(resManager.GetString("mainDevice", currentCulture) + Environment.NewLine);
                //so far so good

                
                GPRSXMLCmd.ConvertHexToInt(sModules);

                // Panel type is derived from product id, version, modules and flash size; only the
                // three types below can listen for wireless devices.
                switch (Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(strPID, strPVer, sModules, sFlashSize))
                {
                    case ENDeviceType.CPX200NW:
                    case ENDeviceType.CPX200NWB:
                    case ENDeviceType.CPX220NWB:
                        string strOutput = "";

                        textBoxStatus.AppendText(resManager.GetString("listen", currentCulture));
                        // The listen command's result chooses the next step; listening starts only
                        // on OK.
                        switch (RSSnap.SnapCommand_BeginWiLessListen(ref snapIO, ref strOutput, ref message, ref escape_cancel))
                        {
                            // NONE means the panel did not start listening, so the session is
                            // closed here.
                            case RSSnap.ReceivedError.NONE:
                                textBoxStatus.AppendText(resManager.GetString("unavailable", currentCulture) + Environment.NewLine);
                                ProgressBarFinish(false);
                                DisconnectRS232();
                                break;
                            // From here the timer drives the dialog, and the port stays open.
                            case RSSnap.ReceivedError.OK:
                                textBoxStatus.AppendText(resManager.GetString("started", currentCulture) + Environment.NewLine);
                                isListening = true;
                                timerListening.Enabled = true;
                                break;
                        }
                        break;
                    // Any other panel type cannot listen, so the connection is closed.
                    default:
                        textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + resManager.GetString("DEVTYPEerror", currentCulture) + Environment.NewLine);
                        ProgressBarFinish(false);
                        DisconnectRS232();
                        break;

                }


            }
            catch (UnauthorizedAccessException uExp)
            {
                // Opening a serial port that is in use or not accessible throws this exception;
                // only its message is shown.
                textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + uExp.Message + Environment.NewLine);
                ProgressBarFinish(false);
                DisconnectRS232();
            }

            catch (Exception exp)
            {
                // Any other failure shows both the stack trace and the message in the status box
                // before disconnecting.
                textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + exp.StackTrace + Environment.NewLine);
                textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + exp.Message + Environment.NewLine);
                ProgressBarFinish(false);
                DisconnectRS232();
            }
        }

        /// <summary>
        /// Starts the connection only once the form is visible, so status lines appear as they are
        /// written.
        /// </summary>
        private void WiLessDeviceListen_Shown(object sender, EventArgs e)
        {

            ReadRS232(rs, strPIN);
        
        }

        /// <summary>
        /// Fires every 1000 ms while enabled and asks the panel if a device has been heard, passing
        /// deviceData to be filled.
        /// </summary>
        private void timerListening_Tick(object sender, EventArgs e)
        {
            if (isListening)
            {
                bool escape_cancel = mainFrame._bTerminate;

                string slat = "";
                string sls = "";

                switch (RSSnap.SnapCommand_CheckWiLessListen(ref deviceData, ref snapIO, ref sls, ref slat, ref escape_cancel))
                {
                    // Nothing heard yet; listening stays on and the timer keeps running.
                    case RSSnap.ReceivedError.NONE://nothing
                        break;
                    // A device was heard: polling stops, the existing list is read, then the type
                    // is reported and the buttons are set.
                    case RSSnap.ReceivedError.OK://new device found
                        textBoxStatus.AppendText(resManager.GetString("newDevices", currentCulture) + Environment.NewLine);
                        isListening = false;

                        GetDeviceList();

                        FindDeviceType();
                        break;
                    // Any error result stops listening and closes the connection.
                    default://error
                        isListening = false;                        
                        DisconnectRS232();
                        ProgressBarFinish(false);
                        break;
                }


            }
            // Stops the timer as soon as listening ends for any reason, and keeps it running
            // otherwise.
            timerListening.Enabled = isListening;
        }

        /// <summary>
        /// Leaves listen mode, sends the diagnostic mode request, then closes the shared port; it
        /// is called on every error path, on cancel and after adding.
        /// </summary>
        private void DisconnectRS232()
        {
            bool escape_cancel = mainFrame._bTerminate;
            string message = "";


            // Uses the field adapter, and the command results are not checked, so the port is
            // closed even if these commands fail.
            RSSnap.SnapCommand_EndWiLessListen(ref snapIO, ref message, ref escape_cancel);
            RSSnap.Send_SetDiagnosticModeRequest(ref snapIO, ref message);//to make sure that device will send anything
            mainFrame.serialPort.Close();
            textBoxStatus.AppendText(resManager.GetString("connectionClosed", currentCulture) + Environment.NewLine);
        }//if connection was established it will be properly closed here

        /// <summary>
        /// Stops polling first so a pending tick does not send commands while the port is being
        /// closed.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            isListening = false;
            if (mainFrame.serialPort.IsOpen)
            {
                DisconnectRS232();
            }
            // Setting DialogResult closes a dialog shown with ShowDialog.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK has two roles: it first sends the add command, and after AddButtonEnable(true) has
        /// run it closes the dialog.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both buttons stay disabled during the blocking add; AddButtonEnable re-enables them
            // when DoAddDevice ends.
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
        /// Reads the devices already registered on the panel for the current mode and appends those
        /// that carry a serial number and line to deviceList, with no duplicate check.
        /// </summary>
        private void GetDeviceList()
        {
            bool escape_cancel = mainFrame._bTerminate;
            string message = "";
            List<IWiLessDeviceInfo> input2List = new List<IWiLessDeviceInfo>();
            bool returned;
            //read inputs list
            if (mode == ListenerMode.Input)
            {
                // Input mode reads the wireless inputs list; Keyswitch mode reads the remotes
                // list.
                returned = ( RSSnap.SnapCommand_GetWiLessInputsList(out input2List, ref snapIO, ref message, ref escape_cancel) == RSSnap.ReceivedError.OK );
            }
            else
            {
                returned = ( RSSnap.SnapCommand_GetRemotesList(out input2List, ref snapIO, ref message, ref escape_cancel) == RSSnap.ReceivedError.OK );
            }
            if (returned)
            {
                textBoxStatus.AppendText(resManager.GetString("updated", currentCulture) + Environment.NewLine);
                foreach (IWiLessDeviceInfo device in input2List)
                {
                    // Entries that do not implement ISupportOldRsSnapWithSnAndLine are skipped.
                    ISupportOldRsSnapWithSnAndLine deviceWithLine = device as ISupportOldRsSnapWithSnAndLine;
                    if (deviceWithLine != null)
                    {
                        deviceList.Add( deviceWithLine );
                    }
                }
            }
            else
            {
                // No line break is added after this error message.
                textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + message);
            }
        }
        
        /// <summary>
        /// Sends the heard device to the panel, then reloads the list and merges it into deviceList
        /// by serial number; it ends with AddButtonEnable(true) whether or not the add worked.
        /// </summary>
        private void DoAddDevice()
        {
            bool escape_cancel;
            string message;
            List<IWiLessDeviceInfo> inputList;
            bool returned;

            //adding input to the list and contollers unit
            {
                //add data to DeviceInfo default values

                ISupportOldRsSnapWithSnAndLine newDevice = wilessSerializer.FromWiLessData(deviceData);
                // The line comes from the id given to the constructor; a negative id wraps around
                // when cast to uint.
                newDevice.LineNum = (uint)deviceId;
                escape_cancel = mainFrame._bTerminate;
                message = "";
                inputList = new List<IWiLessDeviceInfo>();

                // The add command matches the mode, so a device is added as an input or as a
                // remote.
                if (mode == ListenerMode.Input)
                {
                    returned = RSSnap.SnapCommand_AddWiLessInput(newDevice, ref snapIO, ref message, ref escape_cancel ) == RSSnap.ReceivedError.OK;
                }
                else
                {
                    returned = RSSnap.SnapCommand_AddRemote(newDevice, ref snapIO, ref message, ref escape_cancel ) == RSSnap.ReceivedError.OK;
                }
                if (returned)
                {
                    // The new device is put in deviceList only if no entry has the same Sn, so a
                    // device already listed is not added twice.
                    textBoxStatus.AppendText(resManager.GetString("added", currentCulture) + Environment.NewLine);
                    //add data to inputList
                    if ( deviceList.Find( d => d.Sn == newDevice.Sn ) == null )
                    {
                        deviceList.Add( newDevice );
                    }
                }
                else
                {
                    // On failure, message is used as a resource key to look up the text that is
                    // shown.
                    textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + resManager.GetString(message, currentCulture) + Environment.NewLine);
                }
            }


            //reload list
            if (returned)
            {
                // Reloading happens only after a successful add, since returned is false
                // otherwise.
                bool reloaded;
                //read inputs list
                if (mode == ListenerMode.Input)
                {
                    reloaded = RSSnap.SnapCommand_GetWiLessInputsList(out inputList, ref snapIO, ref message, ref escape_cancel) == RSSnap.ReceivedError.OK;
                }
                else
                {
                    reloaded = RSSnap.SnapCommand_GetRemotesList(out inputList, ref snapIO, ref message, ref escape_cancel) == RSSnap.ReceivedError.OK;
                }
                if (reloaded)
                {
                    textBoxStatus.AppendText(resManager.GetString("updated", currentCulture) + Environment.NewLine);
                    
                    //update list
                    foreach (IWiLessDeviceInfo device in inputList)
                    {
                        // Adds only entries with a serial number and line whose Sn is not yet in
                        // deviceList; for example, reloaded serials A and B with deviceList
                        // holding A adds only B.
                        ISupportOldRsSnapWithSnAndLine deviceWithLine = device as ISupportOldRsSnapWithSnAndLine;
                        if (deviceWithLine != null
                            && deviceList.Find( d => d.Sn == deviceWithLine.Sn ) == null)
                        {
                            deviceList.Add( deviceWithLine );
                        }
                    }
                }
                else
                {
                    textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + message);
                }
            }
            // Always passes true, so after an attempt the connection closes and the next OK closes
            // the dialog with OK, even if the add failed.
            AddButtonEnable(true);

        }

        //finds what is the type and fills textboxes
        private void FindDeviceType()
        {
            

            // Remote mode also goes to the else branch, because the enum has only these two
            // values.
            if (mode == ListenerMode.Input)
            {
                FindInputDeviceType();
            }
            else //mode == ListenerMode.Keyswitch
            {
                FindRemoteDeviceType();
            }
        }

        /// <summary>
        /// True means the dialog is finished, by error or after adding: Cancel is disabled, OK
        /// becomes a close button and the port is closed. False means a device was detected and can
        /// be added, so both buttons are enabled and the connection stays open.
        /// </summary>
        private void AddButtonEnable(bool isErrorOrAdded)
        {
            deviceAdded = isErrorOrAdded;
            buttonOK.Enabled = true;
            buttonCancel.Enabled = !isErrorOrAdded;

            if (isErrorOrAdded)
            {
                buttonOK.Text = resManager.GetString("close", currentCulture);
                DisconnectRS232();
            }
        }

        /// <summary>
        /// The type comes only from the serial number the panel reported; the visitor then writes
        /// the status text and sets the buttons.
        /// </summary>
        private void FindInputDeviceType()
        {
            IWiLessDeviceInfo input = wilessSerializer.FromSerialNumber(deviceData.serial);
            FindInputDeviceTypeFillControlsVisitor visitor = new FindInputDeviceTypeFillControlsVisitor( this );
            input.Accept( visitor );
        }

        /// <summary>
        /// Accepts only input sensors: each known sensor reports its type and serial and enables
        /// adding, while remotes and unknown types end the session.
        /// </summary>
        private class FindInputDeviceTypeFillControlsVisitor : WiLessDeviceInfoVisitor
        {
            // Device types this listener does not know are reported as unknown.
            public override void VisitGs11(Gs11DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs12(Gs12DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs21(Gs21DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs22(Gs22DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitKp2w(Kp2wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitMd10(Md10DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGb10(Gb10DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitBm8000w(Bm8000c2wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitBm8000c3w(Bm8000c3wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitUnknownWiLessInputSensor(UnknownWiLessInputDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitUnknownWiLessRemote(UnknownWiLessRemoteDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            /// <summary>
            /// Outer form whose private members are reached through the forwarding properties
            /// below, so the visit methods read like the form's own code.
            /// </summary>
            private readonly WiLessDeviceListen context;
            public FindInputDeviceTypeFillControlsVisitor(WiLessDeviceListen context)
            {
                this.context = context;
            }

            private TextBox textBoxStatus{ get { return context.textBoxStatus; } }
            private ComponentResourceManager resManager { get { return context.resManager; } }
            private CultureInfo currentCulture { get { return context.currentCulture; } }
            private void AddButtonEnable(bool isErrorOrAdded)
            {
                context.AddButtonEnable( isErrorOrAdded );
            }
            private void ProgressBarFinish(bool isSuccess)
            {
                context.ProgressBarFinish( isSuccess );
            }

            /// <summary>
            /// Shown in hexadecimal; for example serial 6699 is printed as 1A2B.
            /// </summary>
            private uint serial { get { return context.deviceData.serial; } }
            /// <summary>
            /// Write-only: sets the form's public deviceType, which keeps "None" unless a visit
            /// method here succeeds.
            /// </summary>
            private string deviceType { set { context.deviceType = value; } }

            public override void VisitGs10(Gs10DeviceInfo det)
            {
                    textBoxStatus.AppendText(resManager.GetString("detectGS10", currentCulture) + serial.ToString("X") + Environment.NewLine);
                    deviceType = "GS-10";
                    AddButtonEnable(false);
                    ProgressBarFinish(true);
            }


            public override void VisitKp1w(Kp1wDeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("detectKP1W", currentCulture) + serial.ToString("X") + Environment.NewLine);
                deviceType = "KP1W";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }


            public override void VisitMc10(Mc10DeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("detectMC10", currentCulture) + serial.ToString("X") + Environment.NewLine);
                deviceType = "MC-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }


            public override void VisitMc11(Mc11DeviceInfo det)
            {
                    textBoxStatus.AppendText(resManager.GetString("detectMC11", currentCulture) + serial.ToString("X") + Environment.NewLine);
                    deviceType = "MC-11";
                    AddButtonEnable(false);
                    ProgressBarFinish(true);
            }




            /// <summary>
            /// A remote heard while listening for inputs is rejected with a warning, and the
            /// connection is closed.
            /// </summary>
            public override void VisitP300(P300DeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("WARNremote", currentCulture) + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }


            public override void VisitPir10(Pir10DeviceInfo det)
            {

                    textBoxStatus.AppendText(resManager.GetString("detectPIR10", currentCulture) + serial.ToString("X") + Environment.NewLine);
                    deviceType = "PIR-10";
                    AddButtonEnable(false);
                    ProgressBarFinish(true);

            }


            public override void VisitPir11(Pir11DeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("detectPIR11", currentCulture) + serial.ToString("X") + Environment.NewLine);
                deviceType = "PIR-11";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }



            /// <summary>
            /// Rejected the same way as P300: remotes cannot be added in input mode.
            /// </summary>
            public override void VisitRc10(Rc10DeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("WARNremote", currentCulture) + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }

            public override void VisitSd10(Sd10DeviceInfo det)
            {

                    textBoxStatus.AppendText(resManager.GetString("detectSD10", currentCulture) + serial.ToString("X") + Environment.NewLine);
                    deviceType = "SD-10";
                    AddButtonEnable(false);
                    ProgressBarFinish(true);
            }


            public override void VisitSd20(Sd20DeviceInfo det)
            {

                    textBoxStatus.AppendText(resManager.GetString("detectSD20", currentCulture) + serial.ToString("X") + Environment.NewLine);
                    deviceType = "SD-20";
                    AddButtonEnable(false);
                    ProgressBarFinish(true);
            }

            public override void VisitFl10(Fl10DeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("detectFL10", currentCulture) + serial.ToString("X") + Environment.NewLine);
                deviceType = "FL-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            /// <summary>
            /// Reached for types this listener does not know; the serial is reported as invalid and
            /// the session ends.
            /// </summary>
            public override void VisitUnknownWilessDevice(UnknownDeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + resManager.GetString("SERIALerror", currentCulture) + Environment.NewLine);
                AddButtonEnable(true);
                ProgressBarFinish(false);
            }
        }

        /// <summary>
        /// Same flow as FindInputDeviceType, using the visitor that accepts only remotes.
        /// </summary>
        private void FindRemoteDeviceType()
        {
            IWiLessDeviceInfo remote = wilessSerializer.FromSerialNumber(deviceData.serial);
            FindRemoteDeviceTypeFillControlsVisitor visitor = new FindRemoteDeviceTypeFillControlsVisitor( this );
            remote.Accept( visitor );
        }

        /// <summary>
        /// Counterpart of the input visitor: P300 and Rc10 are accepted, every known sensor goes to
        /// VisitDefault, and unknown types report a serial error.
        /// </summary>
        private class FindRemoteDeviceTypeFillControlsVisitor : WiLessDeviceInfoVisitor
        {
            // Device types this listener does not know are reported as unknown.
            public override void VisitGs11(Gs11DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs12(Gs12DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs21(Gs21DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGs22(Gs22DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitKp2w(Kp2wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitMd10(Md10DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitGb10(Gb10DeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitBm8000w(Bm8000c2wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitBm8000c3w(Bm8000c3wDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitUnknownWiLessInputSensor(UnknownWiLessInputDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            public override void VisitUnknownWiLessRemote(UnknownWiLessRemoteDeviceInfo wdi) { VisitUnknownWilessDevice(null); }
            private readonly WiLessDeviceListen context;
            public FindRemoteDeviceTypeFillControlsVisitor(WiLessDeviceListen context)
            {
                this.context = context;
            }

            private TextBox textBoxStatus{ get { return context.textBoxStatus; } }
            private ComponentResourceManager resManager { get { return context.resManager; } }
			private CultureInfo currentCulture { get { return context.currentCulture; } }
			private uint serial { get { return context.deviceData.serial; } }

			private string deviceType { set { context.deviceType = value; } }

			private void AddButtonEnable(bool isErrorOrAdded)
			{
				context.AddButtonEnable( isErrorOrAdded );
			}
			private void ProgressBarFinish(bool isSuccess)
			{
				context.ProgressBarFinish( isSuccess );
			}


            /// <summary>
            /// Reports the remote and its hex serial, then enables adding while keeping the
            /// connection open.
            /// </summary>
            public override void VisitP300(P300DeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("detectP300", currentCulture) + serial.ToString("X") + Environment.NewLine);
                deviceType = "P300";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }


            public override void VisitRc10(Rc10DeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("detectRC10", currentCulture) + serial.ToString("X") + Environment.NewLine);
                deviceType = "RC-10";
                AddButtonEnable(false);
                ProgressBarFinish(true);
            }

            /// <summary>
            /// Unknown types and those routed here from the overrides above end the session with a
            /// serial error.
            /// </summary>
            public override void VisitUnknownWilessDevice(UnknownDeviceInfo det)
            {
                textBoxStatus.AppendText(resManager.GetString("errorTag", currentCulture) + resManager.GetString("SERIALerror", currentCulture) + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }



            public override void VisitGs10(Gs10DeviceInfo det)
            {
                        VisitDefault();
            }


            public override void VisitKp1w(Kp1wDeviceInfo det)
            {
                        VisitDefault();
            }


            public override void VisitMc10(Mc10DeviceInfo det)
            {
                        VisitDefault();
            }


            public override void VisitMc11(Mc11DeviceInfo wdi)
            {
                VisitDefault();
            }

            public override void VisitPir10(Pir10DeviceInfo det)
            {
                VisitDefault();
            }


            public override void VisitPir11(Pir11DeviceInfo det)
            {
                VisitDefault();
            }



            public override void VisitSd10(Sd10DeviceInfo det)
            {
                VisitDefault();
            }


            public override void VisitSd20(Sd20DeviceInfo det)
            {
                VisitDefault();
            }

            public override void VisitFl10(Fl10DeviceInfo wdi)
            {
                    VisitDefault();
            }

            /// <summary>
            /// Shared rejection for sensors heard while listening for remotes: warning text, empty
            /// progress bar and closed connection.
            /// </summary>
            private void VisitDefault()
            {
                textBoxStatus.AppendText(resManager.GetString("WARNwiless", currentCulture) + Environment.NewLine);
                ProgressBarFinish(false);
                AddButtonEnable(true);
            }
        }

    }
}
