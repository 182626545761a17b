/*
 * Drives a device monitor view built from the designer-generated group boxes. The constructor
 * builds the controls, Prepare disables them and empties the meters, and Start enables them again.
 * Display takes each incoming MonitorEvent and branches on its runtime type to update input,
 * output and power buttons, voltage meters, GSM range, arming and the device description. Status
 * and multistatus updates go through the IfNotTriggeredByEvent helpers, so they do not overwrite a
 * button that a discrete event has already set and marked as triggered.
 */
using System;
using System.Windows.Forms;
using Configurator.Forms.Monitor.Controls;
using Configurator.Monitor;
using Configurator.Localization;
using Configurator.Logic.Device;

namespace Configurator.Forms.Monitor
{
    public partial class CPXMonitor : MonitorFactory
    {
        /// <summary>
        /// Passed to enabledAllControls in both Prepare and Start.
        /// </summary>
        private IDeviceModel _deviceModel;

        public CPXMonitor(IDeviceModel deviceModel)
        {
            InitializeComponent();
            _deviceModel = deviceModel;
            // Must run after InitializeComponent, because the designer sets WithGSMRange to false
            // and this line turns it back on.
            getCommunicationGroupBox().WithGSMRange = true;
        }

        public override void Prepare()
        {
            MonitorFunc.enabledAllControls(this, false, true, true, _deviceModel);

            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;
            powerGroupBox.prgAC.Value = powerGroupBox.prgAC.Minimum;
            // Numeric text stays hidden until showMeter receives the first voltage reading and
            // turns it back on.
            powerGroupBox.prgAC.ShowNumericValue = false;
            powerGroupBox.prgBattery1.Value = powerGroupBox.prgAC.Minimum;
            powerGroupBox.prgBattery1.ShowNumericValue = false;  
        }

        public override void Display(MonitorEvent mevent)
        {
            // Every event, whatever its type, hides the no-connection panel and stamps the time of
            // the last event in UTC.
            noConnectionPanel.Visible = false;
            _deviceMonitorLastEventDate = System.DateTime.UtcNow;

            // The hundredths are padded to two digits, so 5 becomes ".05" after the seconds.
            deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");

            // An SQ of 99 shows an empty bar. Other values scale to the bar's range over 32,
            // multiplying before the integer divide. With Maximum 100, SQ 16 gives 100*16/32 = 50.
            communicationGroupBox.prgGSMRange.Value = mevent.getSQ == 99 ? 0 : communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ / 32;
            communicationGroupBox.txtGSMBER.Text = mevent.getBER == 99 ? "--" : mevent.getBER.ToString();

            // v event
            if (mevent is MonitorEventWireless)
            {
                // This is a separate if rather than part of the else-if chain below, so an event
                // that matches both type checks is handled by both blocks. The wireless block only
                // writes the signal level to the input's label.
                MonitorEventWireless evt = mevent as MonitorEventWireless;
                MonitorEventEvent.Type evt_type = evt.getEvtType();
                if (evt_type == MonitorEventEvent.Type.InputOn ||
                    evt_type == MonitorEventEvent.Type.InputOff ||
                    evt_type == MonitorEventEvent.Type.InputLock ||
                    evt_type == MonitorEventEvent.Type.InputUnlock ||
                    evt_type == MonitorEventEvent.Type.InputTamperBegin ||
                    evt_type == MonitorEventEvent.Type.InputTamperEnd)
                {
                    // If no label exists for that input number, the level is not shown.
                    Label lbl = MonitorFunc.getInputLabel(this, evt.getEvtNum());
                    if (lbl != null)
                    {
                        lbl.Text = evt.signal_level.ToString() + "%";
                    }
                }
            }

            if (mevent is MonitorEventEvent)
            {
                MonitorEventEvent evt = mevent as MonitorEventEvent;
                MonitorEventEvent.Type evt_type = evt.getEvtType();
                if (evt_type == MonitorEventEvent.Type.InputOn ||
                    evt_type == MonitorEventEvent.Type.InputOff ||
                    evt_type == MonitorEventEvent.Type.InputLock ||
                    evt_type == MonitorEventEvent.Type.InputUnlock ||
                    evt_type == MonitorEventEvent.Type.InputTamperBegin ||
                    evt_type == MonitorEventEvent.Type.InputTamperEnd)
                {
                    // Lock and unlock only change the lock look. Other input events set the state:
                    // the second argument is true for Off and TamperEnd, and the third is true for
                    // either tamper event. The button is then flagged so that later status frames
                    // leave it alone.
                    Button btn = MonitorFunc.getInputButton(this, evt.getEvtNum());
                    if (evt_type == MonitorEventEvent.Type.InputLock || evt_type == MonitorEventEvent.Type.InputUnlock)
                        MonitorFunc.setButtonLock(btn, evt_type == MonitorEventEvent.Type.InputLock);
                    else
                    {
                        MonitorFunc.setButtonState(btn, evt_type == MonitorEventEvent.Type.InputOff || evt_type == MonitorEventEvent.Type.InputTamperEnd, evt_type == MonitorEventEvent.Type.InputTamperBegin || evt_type == MonitorEventEvent.Type.InputTamperEnd);
                        MonitorFunc.setButtonTriggeredByEvent(btn, true);
                    }
                }
                else if (evt_type == MonitorEventEvent.Type.OutputOn ||
                    evt_type == MonitorEventEvent.Type.OutputOff)
                {
                    Button btn = outsGroupBox.getButton(evt.getEvtNum());
                    // The state flag is true for any output event other than OutputOn.
                    MonitorFunc.setButtonState(btn, evt_type != MonitorEventEvent.Type.OutputOn);
                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
                else if (evt_type == MonitorEventEvent.Type.MalfunctionOn ||
                    evt_type == MonitorEventEvent.Type.MalfunctionOff)
                {
                    Button btn = powerGroupBox.getButton(evt.getEvtNum());
                    // The state flag is true only for MalfunctionOff.
                    MonitorFunc.setButtonState(btn, evt_type == MonitorEventEvent.Type.MalfunctionOff);
                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
            }

            // v status
            else if (mevent is MonitorEventStatus)
            {
                MonitorEventStatus evt = mevent as MonitorEventStatus;

                // Walks input buttons from number 0 until getInputButton returns null. Because num
                // is post-incremented, button k is tested against bit k, so button 2 uses mask 4.
                // If button 0 is missing, the loop does not run.
                int num = 0;
                Button btn = MonitorFunc.getInputButton(this, num++);
                int index = 1;
                while (btn != null)
                {
                    if ((evt.getLocks() & index) != 0)
                        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent(btn, true);
                    else
                        MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, (evt.getInputs() & index) == 0, (evt.getInputTampers() & index) == 0);
                    index *= 2;
                    btn = MonitorFunc.getInputButton(this, num++);
                }

                // Outputs use bits 1 to 3 (masks 2, 4, 8) for buttons 1 to 3, and bit 0 is never
                // read. For outs = 4, button 2 gets state false.
                int outs = evt.getOutputs();
                int mask = 2;
                num = 1;
                while (mask <= 8)
                {
                    btn = outsGroupBox.getButton(num);
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, (outs & mask) == 0, true);
                    mask *= 2;
                    num++;
                }

                // Failures use bits 0 to 2 (masks 1, 2, 4) for power buttons 1 to 3.
                int failure = 1;
                num = 1;
                while (failure <= 4)
                {
                    btn = powerGroupBox.getButton(num);
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, (evt.getFailures() & failure) == 0, true);
                    failure *= 2;
                    num++;
                }

                showVoltageMeters(evt.getACVoltage(), evt.getBatVoltage());
            }
            // v multistatus
            else if (mevent is MonitorEventMultiStatus)
            {
                MonitorEventMultiStatus evt = mevent as MonitorEventMultiStatus;

                int num = 0;
                Button btn = MonitorFunc.getInputButton(this, num++);

                int index = 1;
                // Unlike the status branch, when button 0 is missing this starts at button 1 with
                // mask 2, so button k still lines up with bit k.
                if (btn == null)
                {
                    btn = MonitorFunc.getInputButton(this, num++);
                    index *= 2;
                }
                while (btn != null)
                {
                    if ((evt.getLocks() & index) != 0)
                        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent(btn, true);
                    else
                        MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, (evt.getInputs() & index) == 0, (evt.getInputTampers() & index) == 0);

                    // The service and malfunction look is applied after the lock or state, on
                    // every button the loop reaches, whether or not it is locked.
                    CheckButtonServiceAndMalfunction(btn, evt, index);                    

                    index *= 2;
                    btn = MonitorFunc.getInputButton(this, num++);
                }

                int outs = evt.getOutputs();
                int mask = 2;
                num = 1;
                while (mask <= 8)
                {
                    btn = outsGroupBox.getButton(num);
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, (outs & mask) == 0, true);
                    mask *= 2;
                    num++;
                }

                int failure = 1;
                num = 1;
                while (failure <= 4)
                {
                    btn = powerGroupBox.getButton(num);
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(btn, (evt.getFailures() & failure) == 0, true);
                    failure *= 2;
                    num++;
                }

                showVoltageMeters(evt.getACVoltage(), evt.getBatVoltage());

                // The mobile technology selects the GSM range text, any nonzero server connection
                // value counts as connected, and the partition status drives the arming box.
                communicationGroupBox.changeGSMRangeText((int)evt.getMobileTech());
                communicationGroupBox.changeServerStatus(evt.getServerConn() != 0);
                armingGroupBox.ChangeArming(evt.getPartitionStatus());

            }

            // v description
            else if (mevent is MonitorEventDesc)
            {
                MonitorEventDesc evt = mevent as MonitorEventDesc;
                // Product ID, product version and serial number are joined with "/".
                string deviceModelName = evt.getProductID().ToString() + "/" + evt.getProductVersion().ToString() + "/" + evt.getSerialNo().ToString();

                deviceDescriptionGroupBox.txtFirmwareHardware.Text = DeviceVersion.ParseVersionNumber(Functions.GetFirmware(evt.getFirmwareVersion())) + "/" + DeviceVersion.ParseVersionNumber(Functions.GetFirmware(evt.getBoardVersion()));                


                // The recognized type is written to the configuration on the shared
                // MonitorFactory.frm, so it changes state outside this control. It also names the
                // type in the description box.
                var deviceType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(
                              evt.getProductID(), evt.getProductVersion(), evt.getSoftModules(),0);
                MonitorFactory.frm._lxConfiguration.DeviceType = deviceType;
                deviceDescriptionGroupBox.deviceName = deviceModelName;
                deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = deviceType.ToString() + "/" + evt.getSerialNo().ToString();
            }

        }

        /// <summary>
        /// The AC meter spans 10 to 15 and the battery meter spans 14 to 22, in raw units divided
        /// by 1000.
        /// </summary>
        private void showVoltageMeters(UInt16 acVoltageData, UInt16 batVoltageData)
        {
            showMeter(powerGroupBox.prgAC, acVoltageData, 10.0, 15.0);
            showMeter(powerGroupBox.prgBattery1, batVoltageData, 14.0, 22.0);
        }

        private void showMeter(ProgressBarColoredBarsWithMarker meter, int valueRaw, double min, double max)
        {
            // With raw 13500 on the AC range, tmp is 13.5 and iRes is 100*3.5/5 = 70, then clamped
            // to the bar's Minimum..Maximum. The cast truncates toward zero, so 9.5 gives -10 and
            // is clamped to Minimum.
            double tmp = (double)valueRaw / 1000.0;
            Int32 iRes = (Int32)(100.0 * (tmp - min) / (max - min));
            meter.ShowNumericValue = true;
            meter.Value = iRes < meter.Maximum ? (iRes > meter.Minimum ? iRes : meter.Minimum) : meter.Maximum;
            // The divisor is 10000 with scale 1, which is 1000.0, so 13500 shows as 13.5. A value
            // of zero or less uses the "0" format, and positive values use "##.0".
            decimal num = (decimal)valueRaw / new decimal(10000, 0, 0, false, (byte)1);
            meter.NumericFormat = num > new decimal(0, 0, 0, false, (byte)1) ? "##.0" : "0";
            meter.NumericValue = num;
            meter.Refresh();
        }
   

        /// <summary>
        /// Checks in priority order: both service and malfunction bits give the combined look, then
        /// service alone, then malfunction alone, and otherwise the look is cleared.
        /// </summary>
        private void CheckButtonServiceAndMalfunction(Button button, MonitorEventMultiStatus ev, int index)
        {
            if ((ev.getInputsService() & index) != 0 && (ev.getInputsMalfunction() & index) != 0)
            {
                MonitorFunc.setButtonMalfunctionAndServiceState(button);
            }
            else if ((ev.getInputsService() & index) != 0)
            {
                MonitorFunc.setButtonServiceState(button);
            }
            else if ((ev.getInputsMalfunction() & index) != 0)
            {
                MonitorFunc.setButtonMalfunctionState(button);
            }
            else
            {
                MonitorFunc.setButtonNoMalfunctionAndServiceState(button);
            }
        }

        /// <summary>
        /// Puts the port box into its started state and enables the controls that Prepare disabled.
        /// </summary>
        public override void Start()
        {
            portGroupBox.setStartStopSettings(true);
            MonitorFunc.enabledAllControls(this, true, true, true, _deviceModel);
        }

        public override void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
        }

        /// <summary>
        /// These accessors expose the designer controls to code that works through the
        /// MonitorFactory type. The constructor uses one of them itself.
        /// </summary>
        public override PortGroupBox getPortGroupBox() { return portGroupBox; }
        public override PowerGroupBox getPowerGroupBox() { return powerGroupBox; }
        public override CommunicationGroupBox getCommunicationGroupBox() { return communicationGroupBox; }
        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox() { return deviceDescriptionGroupBox; }
        public override InputsGroupBox getFirstInputsGroupBox() { return inputsFirstGroupBox; }
        public override InputsGroupBox getSecondInputsGroupBox() { return inputsSecondGroupBox; }
        public override OutsGroupBox getOutsGroupBox() { return outsGroupBox; }
        public override ArmingGroupBox getArmingGroupBox() { return armingGroupBox; }
        public override LogGroupBox getLogGroupBox() { return logGroupBox; }
        public override NoConnectionPanel getNoConnectionPanel() { return noConnectionPanel; }
    }
}
