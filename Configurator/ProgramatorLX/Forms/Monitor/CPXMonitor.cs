/*
 * Shows monitor events from a connected device on a fixed panel of group boxes: inputs, outputs,
 * power, communication, arming, log and device description. The constructor builds the layout.
 * Prepare resets the gauges and disables the controls, and Start re-enables them. Display is then
 * called once per event and picks a branch by the event's runtime type. Single events mark their
 * buttons with setButtonTriggeredByEvent, and the status branches write input, output and failure
 * buttons only through the IfNotTriggeredByEvent setters. A description event also writes the
 * detected device type into the shared frm._lxConfiguration.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using ProgramatorLX.Forms.Monitor.Controls;
using ProgramatorLX.Monitor;
using ProgramatorLX.Common;
using Memory;

namespace ProgramatorLX.Forms.Monitor
{
    /// <summary>
    /// Monitor variant that fills in the MonitorFactory overrides and forwards locale changes to
    /// its child boxes through IControls.
    /// </summary>
    public class CPXMonitor : MonitorFactory, IControls
    {
        /// <summary>
        /// Created in the constructor from the concrete runtime type, so a subclass would load its
        /// own resources.
        /// </summary>
        protected ComponentResourceManager resManager = null;
        /// <summary>
        /// Starts as the thread's UI culture and is replaced each time SetLocale runs.
        /// </summary>
        protected CultureInfo currentCul = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        //Group controls
        private ProgramatorLX.Forms.Monitor.Controls.PortGroupBox portGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox powerGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox communicationGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox inputsFirstGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.OutsGroupBox outsGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox inputsSecondGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.ArmingGroupBox armingGroupBox;
        private ProgramatorLX.Forms.Monitor.Controls.LogGroupBox logGroupBox;

        /// <summary>
        /// Host for every group box; SetLocale walks only this panel's direct children.
        /// </summary>
        private Panel pMonitor;
        private ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        /// <summary>
        /// Hidden at design time and hidden again at the start of each Display call, so any event
        /// proves the link is alive.
        /// </summary>
        private ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel noConnectionPanel;

        public CPXMonitor()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            resManager = new ComponentResourceManager(this.GetType());
            currentCul = System.Threading.Thread.CurrentThread.CurrentUICulture;

            // Runs after InitializeComponent, so it overrides the designer's WithGSMRange = false;
            // moving it above that call would let the designer value win.
            this.getCommunicationGroupBox().WithGSMRange = true;
        }

        public override void Prepare()
        {
            // Puts the view back into its idle state before monitoring begins; Start later calls
            // the same helper with true to enable the controls.
            MonitorFunc.enabledAllControls(this, false, true, true);

            // Gauges drop to their minimum so stale readings from an earlier session are not
            // shown.
            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;

            powerGroupBox.prgAC.Value = powerGroupBox.prgAC.Minimum;
            // Numeric captions stay hidden until a status event supplies voltages; the status
            // branches set ShowNumericValue back to true.
            powerGroupBox.prgAC.ShowNumericValue = false;
            powerGroupBox.prgBattery.Value = powerGroupBox.prgAC.Minimum;
            powerGroupBox.prgBattery.ShowNumericValue = false;
        }

        public override void Display(MonitorEvent mevent)
        {
            this.noConnectionPanel.Visible = false;
            // Time of the last received event, kept in the base class field; taken in UTC so it
            // does not depend on the local time zone.
            this._deviceMonitorLastEventDate = DateTime.UtcNow;

            // Hundredths are padded to two digits, so a hundredth value of 7 gives a suffix of
            // ".07".
            this.deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");

            // SQ 99 is treated as no reading and shows 0. Otherwise the bar scales linearly over
            // 0..32; with Maximum 100 and SQ 16, 100*16/32 = 50. Multiplying before dividing keeps
            // integer truncation from zeroing small values.
            this.communicationGroupBox.prgGSMRange.Value = mevent.getSQ == 99 ? 0 : this.communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ / 32;
            // A BER of 99 gets the same no-reading treatment and shows "--".
            this.communicationGroupBox.txtGSMBER.Text = mevent.getBER == 99 ? "--" : mevent.getBER.ToString();

            if (mevent is MonitorEventWireless)
            {
                MonitorEventWireless mew = mevent as MonitorEventWireless;
                // Wireless input events carry a signal level as well, so they are handled apart
                // from the plain event branch below.
                MonitorEventEvent.EVT_TYPE evType = mew.getEvtType();
                if (evType == MonitorEventEvent.EVT_TYPE.INPUT_ON || evType == MonitorEventEvent.EVT_TYPE.INPUT_OFF
                  || evType == MonitorEventEvent.EVT_TYPE.INPUT_LOCK || evType == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK
                  || evType == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER || evType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE)
                {
                    int num = mew.getEvtNum();
                    // Writes the radio signal level, as a percentage, to the label of the input
                    // with that event number.
                    MonitorFunc.getInputLabel(this, num).Text = mew.signal_level.ToString() + "%";
                    if (evType == MonitorEventEvent.EVT_TYPE.INPUT_LOCK || evType == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK)
                    {
                        // True locks the button and false unlocks it; the input's on/off state is
                        // left alone.
                        MonitorFunc.setButtonLock(MonitorFunc.getInputButton(this, num), evType == MonitorEventEvent.EVT_TYPE.INPUT_LOCK);
                    }
                    else
                    {
                        // The second argument is true for INPUT_OFF and TAMPER_RESTORE, and the
                        // third is true for both tamper events. For example, INPUT_TAMPER passes
                        // (false, true).
                        MonitorFunc.setButtonState(MonitorFunc.getInputButton(this, num), evType == MonitorEventEvent.EVT_TYPE.INPUT_OFF || evType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE,
                          evType == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER || evType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE);
                        // Flags the button so that later status snapshots, which go through the
                        // IfNotTriggeredByEvent setters, handle it on that path.
                        MonitorFunc.setButtonTriggeredByEvent(MonitorFunc.getInputButton(this, num), true);
                    }
                }
            }
            else if (mevent is MonitorEventEvent)
            {
                MonitorEventEvent mee = mevent as MonitorEventEvent;
                MonitorEventEvent.EVT_TYPE evType = mee.getEvtType();
                if (evType == MonitorEventEvent.EVT_TYPE.INPUT_ON || evType == MonitorEventEvent.EVT_TYPE.INPUT_OFF
                  || evType == MonitorEventEvent.EVT_TYPE.INPUT_LOCK || evType == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK
                  || evType == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER || evType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE)
                {
                    // Same input handling as the wireless branch, but with no signal-level label.
                    Button btn = MonitorFunc.getInputButton(this, mee.getEvtNum());
                    if (evType == MonitorEventEvent.EVT_TYPE.INPUT_LOCK || evType == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK)
                    {
                        MonitorFunc.setButtonLock(btn, evType == MonitorEventEvent.EVT_TYPE.INPUT_LOCK);
                    }
                    else
                    {
                        MonitorFunc.setButtonState(btn, evType == MonitorEventEvent.EVT_TYPE.INPUT_OFF || evType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE,
                          evType == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER || evType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE);
                        MonitorFunc.setButtonTriggeredByEvent(btn, true);
                    }
                }
                else if (evType == MonitorEventEvent.EVT_TYPE.OUTPUT_ON || evType == MonitorEventEvent.EVT_TYPE.OUTPUT_OFF)
                {
                    // Output event numbers are passed straight to outsGroupBox.getButton, which is
                    // the same numbering the status branch uses, starting at 1.
                    Button btn = this.outsGroupBox.getButton(mee.getEvtNum());
                    MonitorFunc.setButtonState(btn, evType == MonitorEventEvent.EVT_TYPE.OUTPUT_OFF);
                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
                else if (evType == MonitorEventEvent.EVT_TYPE.MALFUNCTION_ON || evType == MonitorEventEvent.EVT_TYPE.MALFUNCTION_OFF)
                {
                    // Malfunction events address the power box's buttons by event number.
                    Button btn = this.powerGroupBox.getButton(mee.getEvtNum());
                    MonitorFunc.setButtonState(btn, evType == MonitorEventEvent.EVT_TYPE.MALFUNCTION_OFF);
                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
            }
            else if (mevent is MonitorEventStatus)
            {
                MonitorEventStatus mes = mevent as MonitorEventStatus;

                //inputs
                int ind = 0;
                // Buttons are fetched by increasing index from 0 until the helper returns null, so
                // the loop length follows however many input buttons exist.
                Button btn = MonitorFunc.getInputButton(this, ind++);
                // Bit mask for the current input: bit 0 is index 0, bit 1 is index 1, and so on,
                // doubling each pass.
                int value = 0x01;
                while (btn != null)
                {
                    // A lock bit takes precedence, and the input and tamper bits for that input
                    // are not applied.
                    if ((mes.getLocks() & value) != 0)
                    {
                        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent(btn, true);
                    }
                    else
                    {
                        // State and tamper arguments are true when their bit is clear. With inputs
                        // 0x05, indices 0 and 2 get false and index 1 gets true.
                        MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, ((mes.getInputs() & value) == 0), ((mes.getInputTampers() & value) == 0));
                    }
                    value <<= 1;
                    btn = MonitorFunc.getInputButton(this, ind++);
                }

                //outputs
                int tmp_outs = mes.getOutputs();
                mes.getOutputs();
                // Output bits 0x02, 0x04 and 0x08 map to output buttons 1, 2 and 3; bit 0x01 is
                // not read, and the loop ends once the mask passes 0x08.
                int checkVal = 0x02;
                int ind2 = 0x01;//index start with 1
                while (checkVal <= 0x08)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.outsGroupBox.getButton(ind2), ((tmp_outs & checkVal) == 0), true);
                    checkVal <<= 1;
                    ind2++;
                }

                //failures
                int tmp_failures = 0x01;
                // Failure bits 0x01, 0x02 and 0x04 map to power box buttons 1, 2 and 3.
                int btnFailurInd = 0x01;
                while (tmp_failures <= 0x04)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.powerGroupBox.getButton(btnFailurInd), ((mes.getFailures() & tmp_failures) == 0), true);
                    tmp_failures <<= 1;
                    btnFailurInd++;
                }

                //battery
                double value_bat = mes.getBatVoltage() / 1000.0;//double 
                // Maps 10 V..15 V onto 0..100. For example, 12500 mV gives 12.5 V and 100*2.5/5 =
                // 50. The int cast truncates toward zero, so 9.9 V gives -2, which is then
                // clamped.
                int prgBattValue = (int)(100.0 * (value_bat - 10.0) / 5.0);
                this.powerGroupBox.prgBattery.ShowNumericValue = true;
                // Clamps the computed value into the bar's Minimum..Maximum range before assigning
                // it.
                this.powerGroupBox.prgBattery.Value = (prgBattValue < this.powerGroupBox.prgBattery.Minimum) ? this.powerGroupBox.prgBattery.Minimum : (prgBattValue < this.powerGroupBox.prgBattery.Maximum) ? prgBattValue : this.powerGroupBox.prgBattery.Maximum;
                // The caption uses exact decimal volts, so 12500 mV reads as 12.5.
                this.powerGroupBox.prgBattery.NumericValue = ((decimal)mes.getBatVoltage()) / 1000.0m;

                //ac
                int value_ac = mes.getACVoltage();
                double tmpAC = value_ac / 1000.0;//double 
                // Maps 14 V..22 V onto 0..100. For example, 18000 mV gives 18 V and 100*4/8 = 50.
                int prgACValue = (int)(100.0 * (tmpAC - 14.0) / 8.0);
                this.powerGroupBox.prgAC.ShowNumericValue = true;
                this.powerGroupBox.prgAC.NumericValue = ((decimal)value_ac) / 1000.0m;
                // Clamps the value as the battery bar does: values at or above Maximum become
                // Maximum, and values at or below Minimum become Minimum.
                this.powerGroupBox.prgAC.Value = ((prgACValue < this.powerGroupBox.prgAC.Maximum) ? (prgACValue > this.powerGroupBox.prgAC.Minimum) ? prgACValue : this.powerGroupBox.prgAC.Minimum : this.powerGroupBox.prgAC.Maximum);
            }
            else if (mevent is MonitorEventMultiStatus)
            {
                MonitorEventMultiStatus mes = mevent as MonitorEventMultiStatus;

                //inputs
                int ind = 0;
                Button btn = MonitorFunc.getInputButton(this, ind++);
                // Unsigned masks, because this event type reports its bit fields as uint;
                // otherwise the input decoding matches the single status branch.
                uint value = 0x01;
                while (btn != null)
                {
                    if ((mes.getLocks() & value) != 0)
                    {
                        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent(btn, true);
                    }
                    else
                    {
                        MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, ((mes.getInputs() & value) == 0), ((mes.getInputTampers() & value) == 0));
                    }
                    value <<= 1;
                    btn = MonitorFunc.getInputButton(this, ind++);
                }

                //outputs
                int tmp_outs = mes.getOutputs();
                mes.getOutputs();
                int checkVal = 0x02;
                int ind2 = 0x01;//index start with 1
                while (checkVal <= 0x08)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.outsGroupBox.getButton(ind2), ((tmp_outs & checkVal) == 0), true);
                    checkVal <<= 1;
                    ind2++;
                }

                //failures
                uint tmp_failures = 0x01;
                int btnFailurInd = 0x01;
                while (tmp_failures <= 0x04)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.powerGroupBox.getButton(btnFailurInd), ((mes.getFailures() & tmp_failures) == 0), true);
                    tmp_failures <<= 1;
                    btnFailurInd++;
                }

                //battery
                double value_bat = mes.getBatVoltage() / 1000.0;//double 
                int prgBattValue = (int)(100.0 * (value_bat - 10.0) / 5.0);
                this.powerGroupBox.prgBattery.ShowNumericValue = true;
                this.powerGroupBox.prgBattery.Value = (prgBattValue < this.powerGroupBox.prgBattery.Minimum) ? this.powerGroupBox.prgBattery.Minimum : (prgBattValue < this.powerGroupBox.prgBattery.Maximum) ? prgBattValue : this.powerGroupBox.prgBattery.Maximum;
                this.powerGroupBox.prgBattery.NumericValue = ((decimal)mes.getBatVoltage()) / 1000.0m;

                //ac
                int value_ac = mes.getACVoltage();
                double tmpAC = value_ac / 1000.0;//double 
                int prgACValue = (int)(100.0 * (tmpAC - 14.0) / 8.0);
                this.powerGroupBox.prgAC.ShowNumericValue = true;
                this.powerGroupBox.prgAC.NumericValue = ((decimal)value_ac) / 1000.0m;
                this.powerGroupBox.prgAC.Value = ((prgACValue < this.powerGroupBox.prgAC.Maximum) ? (prgACValue > this.powerGroupBox.prgAC.Minimum) ? prgACValue : this.powerGroupBox.prgAC.Minimum : this.powerGroupBox.prgAC.Maximum);

                // Beyond the plain status data, the multi-status event also updates the mobile
                // technology text, the server link, which counts as connected for any nonzero
                // value, and the partition arming state.
                this.communicationGroupBox.changeGSMRangeText(mes.getMobileTech());
                this.communicationGroupBox.changeServerStatus(mes.getServerConn() != 0);
                this.armingGroupBox.changeArming(mes.getPartitionStatus());
            }
            else if (mevent is MonitorEventDesc)
            {
                MonitorEventDesc med = mevent as MonitorEventDesc;

                // Product ID, version and serial joined with slashes; it is stored as deviceName
                // rather than shown directly.
                String deviceVersion = med.getProductID().ToString() + "/" + med.getProductVersion().ToString() + "/" + med.getSerialNo().ToString();

                // Firmware and board versions are each decoded by RSSnap.GetFirmware and then
                // formatted by parseVersionNumber, and the two results are joined with a slash.
                this.deviceDescriptionGroupBox.txtFirmwareHardware.Text = frmProgLX.parseVersionNumber(RSSnap.GetFirmware(med.getFirmwareVersion())) + "/" + frmProgLX.parseVersionNumber(RSSnap.GetFirmware(med.getBoardVersion()));

                // The device type is worked out from the product ID, product version and soft
                // modules.
                ENDeviceType dt = LxDevice.getDeviceTypeUsingProdIDAndProdVer((int)med.getProductID(), (int)med.getProductVersion(), (int)med.getSoftModules(), "0");
                // Writes to the shared configuration object, so other code that reads DeviceType
                // sees the detected device.
                frm._lxConfiguration.DeviceType = dt;

                Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(dt);
                deviceDescriptionGroupBox.deviceName = deviceVersion;
                // Shows the resolved type name next to the serial number.
                deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = dt.ToString() + "/" + med.getSerialNo().ToString();
            }
        }

        public override void Start()
        {
            // Counterpart to Prepare: switches the port box into its started mode and enables the
            // controls.
            portGroupBox.setStartStopSettings(true);
            MonitorFunc.enabledAllControls(this, true, true, true);
        }

        public override void SetLocale(CultureInfo cul)
        {
            // Kept so the current culture is known after the switch.
            currentCul = cul;

            // Suspends layout so that text changes in every child cause a single relayout when
            // ResumeLayout runs.
            this.SuspendLayout();

            // Only direct children of pMonitor that implement IControls are told; each of them is
            // responsible for its own nested controls.
            foreach (Control ctrl in pMonitor.Controls)
            {
                if (ctrl is IControls)
                    (ctrl as IControls).SetLocale(cul);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// These accessors return the designer-created boxes so that base-class and helper code can
        /// reach them without knowing this layout.
        /// </summary>
        public override PortGroupBox getPortGroupBox()
        {
            return portGroupBox;
        }

        public override PowerGroupBox getPowerGroupBox()
        {
            return powerGroupBox;
        }

        public override CommunicationGroupBox getCommunicationGroupBox()
        {
            return communicationGroupBox;
        }

        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox()
        {
            return deviceDescriptionGroupBox;
        }

        public override InputsGroupBox getFirstInputsGroupBox()
        {
            return inputsFirstGroupBox;
        }

        public override InputsGroupBox getSecondInputsGroupBox()
        {
            return inputsSecondGroupBox;
        }

        public override OutsGroupBox getOutsGroupBox()
        {
            return outsGroupBox;
        }

        public override ArmingGroupBox getArmingGroupBox()
        {
            return armingGroupBox;
        }

        public override LogGroupBox getLogGroupBox()
        {
            return logGroupBox;
        }

        public override NoConnectionPanel getNoConnectionPanel()
        {
            return noConnectionPanel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes designer-owned components only on an explicit dispose, not from a
                // finalizer.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region zero point

        #region Component Designer generated code

        /// <summary>
        /// Fixed layout: the first inputs box starts at index 1 with 7 inputs, wired and wireless.
        /// The second starts at index 8 with 9 wireless-only inputs, and there are 3 outputs. The
        /// no-connection panel is added to pMonitor first, so it is at the front of the z-order
        /// over the other boxes whenever it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.pMonitor = new System.Windows.Forms.Panel();
            this.noConnectionPanel = new ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel();
            this.deviceDescriptionGroupBox = new ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.logGroupBox = new ProgramatorLX.Forms.Monitor.Controls.LogGroupBox();
            this.armingGroupBox = new ProgramatorLX.Forms.Monitor.Controls.ArmingGroupBox();
            this.inputsSecondGroupBox = new ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox();
            this.outsGroupBox = new ProgramatorLX.Forms.Monitor.Controls.OutsGroupBox();
            this.inputsFirstGroupBox = new ProgramatorLX.Forms.Monitor.Controls.InputsGroupBox();
            this.communicationGroupBox = new ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox();
            this.powerGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox();
            this.portGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PortGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.armingGroupBox);
            this.pMonitor.Controls.Add(this.inputsSecondGroupBox);
            this.pMonitor.Controls.Add(this.outsGroupBox);
            this.pMonitor.Controls.Add(this.inputsFirstGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.powerGroupBox);
            this.pMonitor.Controls.Add(this.portGroupBox);
            this.pMonitor.Location = new System.Drawing.Point(0, 0);
            this.pMonitor.Name = "pMonitor";
            this.pMonitor.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.TabIndex = 10;
            // 
            // noConnectionPanel
            // 
            this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
            this.noConnectionPanel.Name = "noConnectionPanel";
            this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
            this.noConnectionPanel.TabIndex = 10;
            this.noConnectionPanel.Visible = false;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(5, 84);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(611, 45);
            this.deviceDescriptionGroupBox.TabIndex = 4;
            this.deviceDescriptionGroupBox.WithTime = true;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 275);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(611, 193);
            this.logGroupBox.TabIndex = 9;
            // 
            // armingGroupBox
            // 
            this.armingGroupBox.Location = new System.Drawing.Point(410, 191);
            this.armingGroupBox.Name = "armingGroupBox";
            this.armingGroupBox.Size = new System.Drawing.Size(206, 80);
            this.armingGroupBox.TabIndex = 8;
            // 
            // inputsSecondGroupBox
            // 
            this.inputsSecondGroupBox.InputsCount = 9;
            this.inputsSecondGroupBox.Location = new System.Drawing.Point(5, 205);
            this.inputsSecondGroupBox.Name = "inputsSecondGroupBox";
            this.inputsSecondGroupBox.Size = new System.Drawing.Size(399, 66);
            this.inputsSecondGroupBox.StartIndex = 8;
            this.inputsSecondGroupBox.TabIndex = 7;
            this.inputsSecondGroupBox.WithTMP = false;
            this.inputsSecondGroupBox.WithWired = false;
            this.inputsSecondGroupBox.WithWireless = true;
            // 
            // outsGroupBox
            // 
            this.outsGroupBox.Location = new System.Drawing.Point(410, 135);
            this.outsGroupBox.Name = "outsGroupBox";
            this.outsGroupBox.OutputsCount = 3;
            this.outsGroupBox.Size = new System.Drawing.Size(206, 50);
            this.outsGroupBox.TabIndex = 6;
            this.outsGroupBox.WithTMP = false;
            // 
            // inputsFirstGroupBox
            // 
            this.inputsFirstGroupBox.InputsCount = 7;
            this.inputsFirstGroupBox.Location = new System.Drawing.Point(5, 135);
            this.inputsFirstGroupBox.Name = "inputsFirstGroupBox";
            this.inputsFirstGroupBox.Size = new System.Drawing.Size(399, 67);
            this.inputsFirstGroupBox.StartIndex = 1;
            this.inputsFirstGroupBox.TabIndex = 5;
            this.inputsFirstGroupBox.WithTMP = false;
            this.inputsFirstGroupBox.WithWired = true;
            this.inputsFirstGroupBox.WithWireless = true;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(383, 5);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(234, 73);
            this.communicationGroupBox.TabIndex = 3;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = true;
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(222, 5);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(155, 73);
            this.powerGroupBox.TabIndex = 2;
            this.powerGroupBox.WithAC = true;
            this.powerGroupBox.WithBAT = true;
            this.powerGroupBox.WithBAT2 = false;
            this.powerGroupBox.WithCharger = false;
            this.powerGroupBox.WithDC = false;
            this.powerGroupBox.WithPSTN = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 5);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(211, 73);
            this.portGroupBox.TabIndex = 1;
            // 
            // CPXMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMonitor);
            this.Name = "CPXMonitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

    }
}
