/*
 * Builds the monitoring view for the configured device type and runs a serial monitoring session
 * behind it. The static getDeviceMonitor picks a subclass by device type, reshapes some of its
 * group boxes, and carries over the previous view's log format. StartStop toggles a session.
 * runDevice opens the port, creates a MonitorState and starts two worker threads: a receiver that
 * reads bytes, decodes them into events and hands batches to ProcessArray on the UI thread through
 * Invoke, and a display thread that pulls processed log entries for DisplayArray. The static frm,
 * the port box's serialPort and stream, and the state field are shared by these threads, and state
 * being null or replaced marks a session as ended.
 */
using Configurator;
using Configurator.Forms.Monitor;
using Configurator.Forms.Monitor.Controls;
using Configurator.Localization;
using Configurator.Logic.Connection.GD30;
using Configurator.Logic.Connection.Snap;
using Configurator.Logic.Connection.Snap.InputOutput;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Device.Factory;
using Configurator.Logic.Modem;
using Configurator.Monitor;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Configurator.Forms.Monitor
{
    /// <summary>
    /// Base view whose group-box accessors return null and whose hooks do nothing; getDeviceMonitor
    /// relies on the subclasses it creates returning real boxes for each accessor it calls on them.
    /// </summary>
    public class MonitorFactory : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Set to the current UTC time each time runDevice starts a session.
        /// </summary>
        public DateTime _deviceMonitorLastEventDate { get; set; }

        /// <summary>
        /// Used with Invoke so the receiver thread can run StartStop on the UI thread after its
        /// read loop ends.
        /// </summary>
        public delegate void StartStopDelegateType(bool force);

        /// <summary>
        /// Used with Invoke so ProcessArray runs on the UI thread with the receiver thread's batch
        /// of decoded events.
        /// </summary>
        public delegate void ProcessDelegateType(ArrayList mevents);

        /// <summary>
        /// Used with Invoke so DisplayArray runs on the UI thread with the display thread's batch
        /// of log entries.
        /// </summary>
        public delegate void DisplayDelegateType(ArrayList entries);

        /// <summary>
        /// The form passed to the latest getDeviceMonitor call, shared by every monitor and by
        /// MonitorFunc's voltage helpers, which read its device type.
        /// </summary>
        public static frmProgLX frm;

        /// <summary>
        /// Decoder for the current session: null while stopped, replaced by each runDevice and
        /// cleared by stopDevice, which ends the display thread's loop.
        /// </summary>
        private MonitorState state;

        public static Monitor.MonitorFactory getDeviceMonitor(frmProgLX newFrm)
        {
            // Assigned first because the switch below and the model lookup read the device type
            // through this static field.
            MonitorFactory.frm = newFrm;
            Monitor.MonitorFactory monitor;

            // The old view's log format is saved so the new view shows the same one; it stays
            // empty when there is no current view or it has no log box.
            string selectedString = "";
            if (newFrm.currentDeviceMonitor != null && newFrm.currentDeviceMonitor.getLogGroupBox() != null)
            {
                selectedString = newFrm.currentDeviceMonitor.getLogGroupBox().LogWithFormat;
            }

            // Only the CPXMonitor branch uses the model.
            IDeviceModel model = DeviceModelFactory.GetDeviceModel(MonitorFactory.frm._lxConfiguration.DeviceType);

            switch (MonitorFactory.frm._lxConfiguration.DeviceType)
            {
                // The panel family gets AGMonitor with no layout changes here.
                case DeviceType.iqSWAN:
                case DeviceType.iqPANEL:
                case DeviceType.iqPANELPLUS:
                case DeviceType.iqPANELPLUSsmart:
                case DeviceType.iqPANEL2:
                case DeviceType.iqPANELPLUS2:
                    monitor = new AGMonitor();
                    break;
                case DeviceType.GD_30:
                    monitor = new GD30Monitor();
                    break;
                case DeviceType.GD_30_SMART:
                    monitor = new GD30v2Monitor();
                    break;
                case DeviceType.GD_48:
                case DeviceType.GD_48_SMART:
                case DeviceType.GD_464:
                case DeviceType.GD_464_SMART:
                case DeviceType.GD_464_PLUS:
                case DeviceType.GD_464_PLUS_SMART:
                    // checkDeviceTypeAndPrepare does not auto-start this view after a device
                    // switch.
                    monitor = new NotSupportedDeviceMonitor();
                    break;
                // DC-powered layout: PSTN, AC and the second battery are hidden and the first
                // inputs box shows 7 inputs.
                case DeviceType.iqHUB:
                case DeviceType.iqHUB2:
                    monitor = new DefaultMonitor();
                    monitor.getPowerGroupBox().WithPSTN = false;
                    monitor.getPowerGroupBox().btnBAT2.Visible = false;
                    monitor.getPowerGroupBox().prgBattery2.Visible = false;
                    monitor.getPowerGroupBox().WithDC = true;
                    monitor.getPowerGroupBox().WithAC = false;
                    monitor.getFirstInputsGroupBox().InputsCount = 7;
                    break;
                case DeviceType.iqHOME:
                case DeviceType.iqHOMEsmart:
                    monitor = new DefaultMonitor();
                    monitor.getPowerGroupBox().WithPSTN = false;
                    monitor.getFirstInputsGroupBox().InputsCount = 7;
                    monitor.getPowerGroupBox().WithPSTN = false;
                    monitor.getPowerGroupBox().btnBAT2.Visible = false;
                    monitor.getPowerGroupBox().prgBattery2.Visible = false;
                    monitor.getPowerGroupBox().WithDC = true;
                    monitor.getPowerGroupBox().WithAC = false;
                    monitor.getPowerGroupBox().prgBattery2.Visible = false;
                    break;
                // Single-input-box layout: 9 wired inputs, no wireless, and the second inputs box,
                // arming box and server indicator are hidden.
                case DeviceType.iqSMART:
                case DeviceType.iqSMART2:
                    monitor = new CPXMonitor(model);
                    monitor.getPowerGroupBox().WithPSTN = true;
                    monitor.getFirstInputsGroupBox().InputsCount = 9;
                    monitor.getFirstInputsGroupBox().WithWireless = false;
                    monitor.getSecondInputsGroupBox().Visible = false;
                    // The log box moves up 86 px and grows by 86 px, so its bottom edge stays put;
                    // for example a box at Y 300 with height 200 becomes Y 214 with height 286.
                    Point new_loc = monitor.getLogGroupBox().Location;
                    monitor.getLogGroupBox().Location = new Point(new_loc.X, new_loc.Y - 86);
                    Size new_size = monitor.getLogGroupBox().Size;
                    monitor.getLogGroupBox().Size = new Size(new_size.Width, new_size.Height + 86);

                    // Matched to the outputs box so the two columns line up after the resize.
                    monitor.getFirstInputsGroupBox().Height = monitor.getOutsGroupBox().Height;

                    monitor.getArmingGroupBox().Visible = false;
                    monitor.getCommunicationGroupBox().WithServer = false;
                    break;
                case DeviceType.iqHOMEplus:
                    monitor = new DefaultMonitor();
                    monitor.getFirstInputsGroupBox().InputsCount = 7;
                    break;
                // Any type not listed gets the default view with 8 inputs and the tamper
                // indicator.
                default:
                    monitor = new DefaultMonitor();
                    monitor.getFirstInputsGroupBox().InputsCount = 8;
                    monitor.getFirstInputsGroupBox().WithTMP = true;
                    break;
            }

            // Localisation runs after all layout and visibility changes above.
            monitor.SetLocale();

            // The saved format is applied only when the new view has a log box, and auto-scroll is
            // switched on whatever its previous state was.
            if (monitor.getLogGroupBox() != null)
            {
                monitor.getLogGroupBox().LogWithFormat = selectedString;
                monitor.getLogGroupBox().GetAutoScrollCheckBox().Checked = true;
            }

            return monitor;
        }

        /// <summary>
        /// Toggle: a forced stop with no port does nothing; an open port or a forced stop ends the
        /// session; otherwise a new session starts. ReceiverThread calls this with true when its
        /// loop ends, and checkDeviceTypeAndPrepare calls it with false to stop the old view and
        /// start the new one.
        /// </summary>
        public void StartStop(bool forceStop)
        {
            SerialPort serialPort = getPortGroupBox().serialPort;
            if (forceStop && serialPort == null)
            {
                return;
            }
            if (serialPort != null && (serialPort.IsOpen | forceStop))
            {
                this.stopDevice();
                return;
            }

            string pass = null;
            // Encrypted monitoring asks for an access code in a modal dialog; any result other
            // than OK cancels the start, and the code is passed on to MonitorState.
            if (getPortGroupBox().IsMonitoringEncrypted())
            {
                frmMonitorAccessCode _frmMonitorAccessCode = new frmMonitorAccessCode();
                _frmMonitorAccessCode.ShowDialog();
                if (_frmMonitorAccessCode.DialogResult != DialogResult.OK)
                {
                    return;
                }
                pass = _frmMonitorAccessCode.Output();
            }

            this.runDevice(pass);
        }

        private void runDevice(string pass = null)
        {
            // The combo shows connection names, so the real port name is looked up in the app
            // settings first.
            string portName = Functions.getPortNameUsingConnectionName(MonitorFactory.frm._appSettings, (string)getPortGroupBox().cmbPorts.SelectedItem);
            string bluetoothMessage = "";
            // A name that is not a COM port is rejected before any state or port is created.
            if (!Functions.IsComPort(portName))
            {
                Functions.ShowWarningMessage(Resources.LocalResource.COMPortMissing + " " + portName, Resources.LocalResource.MSG_TITLE_READ);
                return;
            }
            else
            {
                ComboBox cmbPorts = getPortGroupBox().cmbPorts;
                string selectedConnectionName = Functions.GetConnectionName(cmbPorts.Items[cmbPorts.SelectedIndex].ToString());
                // Stored so the same connection can be offered next time.
                MonitorFactory.frm._appSettings.LastUsedMonitoringConnectionName = selectedConnectionName;
            }

            try
            {
                // Replacing state makes a display thread left from an earlier session see a
                // different session and exit.
                state = new MonitorState(frmProgLX.deviceEventManager, pass);
                // Fixed line settings: 115200 baud, no parity, 8 data bits, one stop bit.
                getPortGroupBox().serialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
                _deviceMonitorLastEventDate = DateTime.UtcNow;

                // Bluetooth ports get 2-second read and write timeouts and up to three open
                // attempts, with a log line after each failed one.
                if (Functions.isSerialPortOverBlueTooth(MonitorFactory.frm._appSettings, (string)getPortGroupBox().cmbPorts.SelectedItem))
                {
                    getPortGroupBox().serialPort.ReadTimeout = 2000;
                    getPortGroupBox().serialPort.WriteTimeout = 2000;
                    for (int i = 0; i < 3; i++)
                    {
                        if (!getPortGroupBox().serialPort.IsOpen)
                        {
                            try {
                                getPortGroupBox().serialPort.Open();
                            }
                            catch (Exception e)
                            {
                                getLogGroupBox().Add(Resources.LocalResource.RS_BT_SWITCH);
                            }
                        }
                    }
                    // BaseStream throws when the port is still closed after the attempts, which
                    // sends control to the catch below.
                    getPortGroupBox().serialPortStream = getPortGroupBox().serialPort.BaseStream;
                    // The diagnostic-mode request is sent only over Bluetooth connections, after
                    // the port is open.
                    SnapCommands snapCommands = new SnapCommands(new SnapSerialPort(getPortGroupBox().serialPort));
                    snapCommands.SetDiagnosticModeRequest();
                    if (bluetoothMessage != "")
                    {
                        getLogGroupBox().Add(bluetoothMessage);
                    }
                }
                else
                {
                    // Wired ports open once; a failure goes straight to the catch below.
                    getPortGroupBox().serialPort.Open();
                    getPortGroupBox().serialPortStream = getPortGroupBox().serialPort.BaseStream;
                }
                getPortGroupBox().serialPort.RtsEnable = true;

                // Both threads end on their own. The receiver stops when the port closes; the
                // display thread stops when the form closes or this session's state is replaced.
                Thread thr = new Thread(new ThreadStart(ReceiverThread));
                thr.Start();

                Thread thr2 = new Thread(new ThreadStart(DisplayThread));
                thr2.Start();

                // Subclass hook, called once both worker threads have been started.
                Start();
            }
            catch (Exception ex)
            {
                // Shows the error in the log, then closes, disposes and nulls the port so
                // StartStop treats the view as stopped; errors during this cleanup are ignored.
                if (getLogGroupBox() != null)
                {
                    string anError = "Could not open port: " + ex.Message;
                    getLogGroupBox().Display(anError);
                }
                try
                {
                    if (getPortGroupBox().serialPort != null)
                    {
                        if (getPortGroupBox().serialPort.IsOpen)
                        {
                            getPortGroupBox().serialPort.Close();
                        }
                        getPortGroupBox().serialPort.Dispose();
                        getPortGroupBox().serialPort = null;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Each step sits in its own try so one failure does not block the rest: the stream is
        /// nulled in a finally even if closing it throws, and the UI reset, Prepare and clearing of
        /// state run even if closing the port throws. Clearing state ends the display thread, and
        /// closing the port ends the receiver.
        /// </summary>
        protected void stopDevice()
        {
            try
            {
                try
                {
                    try
                    {
                        try
                        {
                            getPortGroupBox().serialPortStream.Close();
                            getPortGroupBox().serialPortStream.Dispose();
                        }
                        catch (Exception)
                        {

                        }
                    }
                    finally
                    {
                        getPortGroupBox().serialPortStream = null;
                    }

                    getPortGroupBox().serialPort.Close();
                    // Short pause between closing and disposing the port.
                    Thread.Sleep(10);
                    getPortGroupBox().serialPort.Dispose();
                    getPortGroupBox().serialPort = null;
                }
                catch (Exception)
                {

                }

                getPortGroupBox().setStartStopSettings(false);
                Prepare();
                state = null;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Polls the port until it closes, the form starts closing, or a read throws. It uses an
        /// adaptive threshold: a read happens only when more bytes than time are waiting. Fewer
        /// bytes halve time and wait 10 ms, so a short packet waits briefly for the rest. For
        /// example, with time 7 and 3 bytes waiting, time becomes 3, then 1, and the next pass
        /// reads.
        /// </summary>
        private void ReceiverThread()
        {
            const int timeMax = 7;
            int time = timeMax;
            while (getPortGroupBox().serialPort != null && getPortGroupBox().serialPort.IsOpen)
            {
                if (frm._isClosing)
                {
                    break;
                }
                try
                {
                    if (state != null && getPortGroupBox().serialPort != null)
                    {
                        int siz = getPortGroupBox().serialPort.BytesToRead;

                        if (siz > time)
                        {
                            if (time>0)
                            {
                                // After a read the threshold doubles, capped at 7, or returns to 7
                                // when it had fallen to 0.
                                time = time << 1;
                                if (time > timeMax)
                                {
                                    time = timeMax;
                                }
                            }
                            else
                            {
                                time = timeMax;
                            }

                            byte[] buffer = new byte[siz];
                            getPortGroupBox().serialPort.Read(buffer, 0, buffer.Length);
                            // Feeds the raw bytes to the decoder and drains every complete event
                            // it yields until consume returns null; partial data stays in the
                            // decoder for the next read.
                            state.feed(buffer);
                            ArrayList taken = new ArrayList();
                            MonitorEvent mevent;
                            while ((mevent = state.consume()) != null)
                            {
                                taken.Add(mevent);
                            }
                            if (taken.Count > 0)
                            {
                                // Invoke blocks this thread until ProcessArray has finished on the
                                // UI thread.
                                this.ProcessDelegate(taken);
                            }
                            Thread.Sleep(50);
                        }
                        else if (siz>0 && time>0)
                        {
                            // A single waiting byte drives time to 0, after which any byte count
                            // is read.
                            time=time >> 1;
                            Thread.Sleep(10);
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                        Application.DoEvents();
                    }
                    else
                    {
                        // State or port is missing, so it waits longer before checking again.
                        Thread.Sleep(200);
                    }
                }
                catch (Exception)
                {
                    // Any exception ends polling, for example when stopDevice closes the port
                    // during a read.
                    break;
                }
            }

            try
            {
                // Unless the form is closing or this view is disposed, the UI thread is asked to
                // force a stop; if stopDevice already nulled the port, that call returns at once.
                if (!frm._isClosing && !this.IsDisposed)
                {
                    this.Invoke(new StartStopDelegateType(this.StartStop), new object[] { true });
                }
            }
            catch (ObjectDisposedException)
            {

            }
        }

        /// <summary>
        /// Pulls processed entries from the log box in a loop and displays them on the UI thread.
        /// The loop runs only while the form is open and state still holds the session it started
        /// with. After each batch it tunes the value passed to GetProcessedEntries and its own
        /// pause from how long the display took.
        /// </summary>
        private void DisplayThread()
        {
            const int htimeOutAllowedInMilliseconds = 100;
            int timeOutAllowedInMilliseconds = htimeOutAllowedInMilliseconds;
            int logCount = 0;
            MonitorState session = state;
            while (!frm._isClosing && session != null && state == session)
            {
                try
                {
                    if (state != null)
                    {
                        ArrayList entries = getLogGroupBox().GetProcessedEntries(timeOutAllowedInMilliseconds);
                        if (entries != null && entries.Count > 0)
                        {
                            Stopwatch sw = Stopwatch.StartNew();

                            logCount = entries.Count;

                            if (logCount > 0)
                            {
                                this.DisplayDelegate(entries);
                                sw.Stop();
                                var elapsedMs = sw.ElapsedMilliseconds;
                                int sleepTimeOut = 1;
                                if (elapsedMs > 100)
                                {
                                    // Slow display of a large batch raises the value by half, for
                                    // example 100 to 150, and pauses for as long as the display
                                    // took.
                                    if (logCount > 10) 
                                    {
                                        timeOutAllowedInMilliseconds = (timeOutAllowedInMilliseconds * 3) >> 1;
                                        if (timeOutAllowedInMilliseconds < 5)
                                        {
                                            timeOutAllowedInMilliseconds = 5;
                                        }
                                        sleepTimeOut = (int)elapsedMs;
                                    }
                                    else if (elapsedMs<1000)
                                    {
                                        // When the batch size equals the current value and it is
                                        // below 1000, it grows by a third, for example 100 to 133;
                                        // values under 5 jump to 5.
                                        if (logCount == timeOutAllowedInMilliseconds && timeOutAllowedInMilliseconds < 1000)
                                        {
                                            timeOutAllowedInMilliseconds = timeOutAllowedInMilliseconds < 5 ? 5 : ((timeOutAllowedInMilliseconds * 4) / 3);
                                        }
                                        sleepTimeOut = (int)elapsedMs;
                                    }
                                    else
                                    {
                                        // A display of a small batch that took a second or more
                                        // pauses for 500 ms.
                                        sleepTimeOut = 500;
                                    }
                                }
                                else
                                {
                                    // A display of 100 ms or less pauses for 50 ms.
                                    sleepTimeOut = 50;
                                    if (logCount == timeOutAllowedInMilliseconds && timeOutAllowedInMilliseconds < 1000)
                                    {
                                        timeOutAllowedInMilliseconds = timeOutAllowedInMilliseconds < 5 ? 5 : ((timeOutAllowedInMilliseconds * 4) / 3);
                                    }
                                }
                                Application.DoEvents();
                                Thread.Sleep(sleepTimeOut);
                            }
                            else
                            {
                                Application.DoEvents();
                                Thread.Sleep(200);
                            }
                        }
                        else
                        {
                            Application.DoEvents();
                            Thread.Sleep(200);
                        }
                    }
                    else
                    {
                        Application.DoEvents();
                        Thread.Sleep(200);
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Runs ProcessArray on the UI thread and blocks the caller until it returns.
        /// </summary>
        private void ProcessDelegate(ArrayList monitorEvents)
        {
            this.Invoke(new ProcessDelegateType(this.ProcessArray), new object[] { monitorEvents });
        }

        /// <summary>
        /// Runs DisplayArray on the UI thread and blocks the caller until it returns.
        /// </summary>
        private void DisplayDelegate(ArrayList monitorEvents)
        {
            this.Invoke(new DisplayDelegateType(this.DisplayArray), new object[] { monitorEvents });
        }

        /// <summary>
        /// Runs only when the reported type differs from the configured one. It stops this view,
        /// loads the template for the new type, swaps the form's current monitor, prepares it and
        /// starts it unless it is the unsupported-device view. The new type is stored afterwards,
        /// and devices for which DeviceHas.IsCpx is true also get their event list loaded.
        /// </summary>
        private void checkDeviceTypeAndPrepare(DeviceType typeNew, DeviceType typeCurrent)
        {
            if (typeNew != typeCurrent)
            {
                this.StartStop(false);
                MonitorFactory.frm.NewTemplate(typeNew);
                MonitorFactory.frm.changeDeviceMonitor();
                frm.currentDeviceMonitor.Prepare();
                if (!(frm.currentDeviceMonitor is NotSupportedDeviceMonitor))
                {
                    frm.currentDeviceMonitor.StartStop(false);
                }
                MonitorFactory.frm._lxConfiguration.DeviceType = typeNew;
                if (DeviceHas.IsCpx(typeNew))
                {
                    frmProgLX.deviceEventManager.LoadEventsListForDevice(typeNew);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. Each description event is turned into a device type from its
        /// product data and may trigger a view switch. Every event then goes to this view's Display
        /// hook, and the whole batch goes to this view's log box with the type as stored after any
        /// switch. These calls still go to this instance even when the form's current monitor has
        /// just been replaced.
        /// </summary>
        public void ProcessArray(ArrayList mevents)
        {
            foreach (MonitorEvent mevent in mevents)
            {
                if (mevent is MonitorEventDescEx)
                {
                    MonitorEventDescEx mEvent = (mevent) as MonitorEventDescEx;
                    DeviceType typeFromEx = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(mEvent.getProductId(), mEvent.getProductVersion(), mEvent.getProgModules());
                    checkDeviceTypeAndPrepare(typeFromEx, frm._lxConfiguration.DeviceType);
                }
                else if (mevent is MonitorEventDesc)
                {
                    MonitorEventDesc mEvent = (mevent) as MonitorEventDesc;
                    DeviceType typeFromMed = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(mEvent.getProductID(), mEvent.getProductVersion(), mEvent.getSoftModules());
                    checkDeviceTypeAndPrepare(typeFromMed, frm._lxConfiguration.DeviceType);
                }
                this.Display(mevent);
            }
            if (getLogGroupBox() != null)
            {
                getLogGroupBox().Process(MonitorFactory.frm._lxConfiguration.DeviceType, mevents);
            }
        }

        /// <summary>
        /// Does nothing when this view has no log box.
        /// </summary>
        public void DisplayArray(ArrayList entries)
        {
            if (getLogGroupBox() != null)
            {
                getLogGroupBox().Display(entries);
            }
        }

        /// <summary>
        /// Hook called by stopDevice and after a device switch.
        /// </summary>
        public virtual void Prepare()
        {
        }

        /// <summary>
        /// Hook called once for each decoded event, on the UI thread.
        /// </summary>
        public virtual void Display(MonitorEvent mevent)
        {
        }

        public virtual void Start()
        {
        }

        /// <summary>
        /// Hook called by getDeviceMonitor after the layout has been adjusted.
        /// </summary>
        public virtual void SetLocale()
        {
        }

        /// <summary>
        /// This accessor and the ones below return null in the base class, and enabledAllControls
        /// checks each for null.
        /// </summary>
        public virtual ArmingGroupBox getArmingGroupBox()
        {
            return null;
        }

        public virtual ButtonsSensorsGroupBox getButtonsSensorsGroupBox()
        {
            return null;
        }

        public virtual CommunicationGroupBox getCommunicationGroupBox()
        {
            return null;
        }

        public virtual DeviceDescriptionGroupBox getDeviceDescriptionGroupBox()
        {
            return null;
        }

        public virtual GSMModemGroupBox getGSMModemGroupBox()
        {
            return null;
        }

        public virtual InputsGroupBox getFirstInputsGroupBox()
        {
            return null;
        }

        public virtual InputsGroupBox getSecondInputsGroupBox()
        {
            return null;
        }

        public virtual InputsOutputsGroupBox getInputsOutputsGroupBox()
        {
            return null;
        }

        public virtual KeyboardGroupBox getKeyboardGroupBox()
        {
            return null;
        }

        public virtual LogGroupBox getLogGroupBox()
        {
            return null;
        }

        public virtual OutsGroupBox getOutsGroupBox()
        {
            return null;
        }

        /// <summary>
        /// StartStop, runDevice, stopDevice and both threads dereference this result without a null
        /// check.
        /// </summary>
        public virtual PortGroupBox getPortGroupBox()
        {
            return null;
        }

        public virtual PowerGroupBox getPowerGroupBox()
        {
            return null;
        }

        public virtual ZonesGroupBox getZonesGroupBox()
        {
            return null;
        }

        public virtual TestGroupBox getTestGroupBox()
        {
            return null;
        }

        public virtual NoConnectionPanel getNoConnectionPanel()
        {
            return null;
        }
    }
}
