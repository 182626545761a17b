/*
 * Turns the stream of MonitorEvent objects from a connected device into lamp states, bars and text
 * on the group boxes laid out in InitializeComponent. Prepare resets the view and applies the
 * layout for the configured device type. Display then runs once per incoming event, choosing a
 * branch by the event's runtime class, and Start enables the groups once monitoring begins. The
 * layout is re-applied through SetAgMonitorDT whenever a description event reports a different
 * device type. Two private flags carry state across events, because the SMS lamp depends on facts
 * that arrive in different kinds of event.
 */
using System;
using System.Windows.Forms;
using Configurator.Forms.Monitor.Controls;
using Configurator.Logic.Device;
using Configurator.Localization;
using Configurator.Monitor;
using Configurator.Resources;
using Memory;

namespace Configurator.Forms.Monitor
{
    public partial class AGMonitor : MonitorFactory
    {
        /// <summary>
        /// Device type whose layout was last applied; SetAgMonitorDT compares against it so the
        /// control visibility and power columns are only rebuilt when the type actually changes.
        /// </summary>
        public DeviceType agMonDt;
        private bool isSMSModeStatusSet;
        private bool isBearerRestoreSet;

        public AGMonitor()
        {
            InitializeComponent();
            // This flag decides, in Display, whether the range text is forced to the -1 form and
            // left for multi-status events to fill, or derived from the bar value.
            getCommunicationGroupBox().WithGSMRange = frm._DeviceModel.Has.MonitorWithGsmRange;
        }

        public override void Prepare()
        {
            MonitorFunc.enabledAllControls(this, false, true, true, null);

            // Layout follows the configured device type here, while Display later switches it to
            // the type recognised from the device's own description.
            if (agMonDt != frm._lxConfiguration.DeviceType)
            {
                SetAgMonitorDT(frm._lxConfiguration.DeviceType);
            }
            
            // Bars go back to their minimum so a reading from a previous session is not shown
            // before the first event arrives.
            this.communicationGroupBox.prgGSMRange.Value = this.communicationGroupBox.prgGSMRange.Minimum;
            this.powerGroupBox.prgBattery1.Value = this.powerGroupBox.prgBattery1.Minimum;
            this.powerGroupBox.prgBattery1.Text = LocalResource.DMVoltageNone;
        }

        public override void Display(MonitorEvent mevent)
        {
            // Any event at all counts as proof of connection: the panel is hidden and the arrival
            // time is stored in UTC.
            this.noConnectionPanel.Visible = false;
            
            _deviceMonitorLastEventDate = DateTime.UtcNow;
            // Time is shown to the second plus hundredths padded to two digits, so hundredth 5
            // gives a suffix of ".05".
            this.deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");

            // The value 0x63 empties the bar; otherwise it scales as Maximum * SQ / 32 with
            // integer division, e.g. Maximum 100 and SQ 16 give 50, SQ 31 gives 96.
            this.communicationGroupBox.prgGSMRange.Value = 
                (int)(mevent.getSQ == 0x63 ? 0 : this.communicationGroupBox.prgGSMRange.Maximum * (int)mevent.getSQ / 0x20);
            
            if (this.communicationGroupBox.WithGSMRange)
                this.communicationGroupBox.changeGSMRangeText(-1);
            else if (this.communicationGroupBox.prgGSMRange.Value == 0)
                this.communicationGroupBox.changeGSMRangeText(-1);
            else
                this.communicationGroupBox.setGeneralGSMSignalText();

            // A BER of 99 is shown as "--" instead of a number.
            this.communicationGroupBox.txtGSMBER.Text = (int)mevent.getBER == 99 ? "--" : mevent.getBER.ToString();

            // Extended events carry the power, modem, call and accelerometer states that refresh
            // these lamps on every event of this class.
            if (mevent is MonitorEventEx)
            {
                MonitorEventEx mONEx = (MonitorEventEx)mevent;

                MonitorFunc.setButtonState(this.powerGroupBox.btnBAT2, !mONEx.IsLowBatteryStatus);
                MonitorFunc.setButtonStateGray(this.powerGroupBox.btnCharger, mONEx.IsChargerConnectedStatus);
                MonitorFunc.setButtonStateGray(this.powerGroupBox.btnCharging, mONEx.IsChargeInProgressStatus);
                
                MonitorFunc.setButtonState(this.gsmModemGroupBox.btnAGGSM, mONEx.IsGSMStatus);
                MonitorFunc.setButtonState(this.gsmModemGroupBox.btnAGGPRS, mONEx.IsGPRSStatus);
                MonitorFunc.setButtonState(this.gsmModemGroupBox.btnAGSRV, mONEx.IsServerStatus);
                this.isSMSModeStatusSet = mONEx.IsSMSModeStatus;
                MonitorFunc.setButtonState(this.gsmModemGroupBox.btnAGSMS, this.isSMSModeStatusSet && this.isBearerRestoreSet);
                MonitorFunc.setButtonStateGray(this.gsmModemGroupBox.btnAGDCALL, mONEx.IsDataCallStatus);
                MonitorFunc.setButtonStateGray(this.gsmModemGroupBox.btnAGVCALL, mONEx.IsVoiceCallStatus);

                // Percent is 100 * value / 4300, truncated by the cast, e.g. 3870 gives 90; the
                // text shows the value divided by 1000, e.g. 3.87.
                Double batteryVoltageV = mONEx.getBatt;
                Int32 voltagePercent = (Int32)(100 * batteryVoltageV / 4300);
                // Clamped into the bar's range, so 4500 (104 percent) shows as Maximum and a
                // negative result as Minimum.
                this.powerGroupBox.prgBattery2.Value = voltagePercent < this.powerGroupBox.prgBattery2.Minimum ?
                    this.powerGroupBox.prgBattery2.Minimum : (
                    voltagePercent < this.powerGroupBox.prgBattery2.Maximum ?
                        voltagePercent
                        : this.powerGroupBox.prgBattery2.Maximum
                    );
                this.powerGroupBox.prgBattery2.Text = MonitorFunc.showVoltage2Digits(mONEx.getBatt / (1000.0));
                
                this.buttonsSensorsGroupBox.txtAGAccel.Text = mONEx.getAcceleration.ToString();
            }

            // Both event classes expose a type and a number through different accessors; they are
            // reduced to one pair so the branches below serve either class.
            if (mevent is MonitorEventEvent || mevent is MonitorEventEventEx)
            {
                int currEvtNum;
                ENAGEventType currEvtType;

                if (mevent is MonitorEventEvent)
                {
                    MonitorEventEvent mOE = (MonitorEventEvent)mevent;
                    currEvtType = (ENAGEventType)mOE.getEvtType();
                    currEvtNum = mOE.getEvtNum();
                }
                else
                {
                    MonitorEventEventEx mEVEx = (MonitorEventEventEx)mevent;
                    currEvtType = (ENAGEventType)mEVEx.getEventType();
                    currEvtNum = mEVEx.getEventNumber();
                }

                // Input numbers map to buttons, with input 1 going to the checkpoint button on AT
                // models; DISARM sets the state true and ARM false, matching the status branch,
                // which passes the negated "pressed" value.
                if (currEvtType == ENAGEventType.EVENT_TYPE_INPUT_ARM || currEvtType == ENAGEventType.EVENT_TYPE_INPUT_DISARM)
                {
                    Button btn = null;

                    switch (currEvtNum)
                    {
                        case 0: btn = this.buttonsSensorsGroupBox.btnAGTamper; break;
                        case 1: btn = frm._DeviceModel.Has.IsAT ? this.buttonsSensorsGroupBox.btnCheckpoint :this.buttonsSensorsGroupBox.btnAGRFID; break;
                        case 2: btn = this.buttonsSensorsGroupBox.btnAGCallMe; break;
                        case 3: btn = this.buttonsSensorsGroupBox.btnAGPanic; break;
                        case 4: btn = this.buttonsSensorsGroupBox.btnAGRFID; break;
                        default: break;
                    }

                    MonitorFunc.setButtonState(btn, currEvtType != ENAGEventType.EVENT_TYPE_INPUT_ARM);
                    // Marks the button as set by an event, the mark that the status branch checks
                    // through setButtonStateIfNotTriggeredByEvent before overwriting it.
                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
                else if (currEvtType == ENAGEventType.EVENT_TYPE_FAILURE || currEvtType == ENAGEventType.EVENT_TYPE_FAILURE_END)
                {
                    Button btn = null;

                    switch (currEvtNum)
                    {
                        // Only failure number 1 has a lamp; its state is true once the failure
                        // ends.
                        case 1: btn = this.powerGroupBox.btnBAT2; break;
                    }

                    MonitorFunc.setButtonState(btn, currEvtType == ENAGEventType.EVENT_TYPE_FAILURE_END);
                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
                else if (currEvtType == ENAGEventType.EVENT_TYPE_BEARER_LOST || currEvtType == ENAGEventType.EVENT_TYPE_BEARER_RESTORE)
                {
                    Button btn = null;

                    switch (currEvtNum)
                    {
                        // Bearer 0 updates the stored bearer flag and recomputes the SMS lamp
                        // together with the SMS mode flag from extended events.
                        case 0:
                            btn = this.gsmModemGroupBox.btnAGSMS;
                            this.isBearerRestoreSet = currEvtType == ENAGEventType.EVENT_TYPE_BEARER_RESTORE;
                            MonitorFunc.setButtonState(btn, this.isSMSModeStatusSet && this.isBearerRestoreSet);
                            break;
                        case 1:
                            btn = this.gsmModemGroupBox.btnAGGPRS;
                            MonitorFunc.setButtonState(btn, currEvtType == ENAGEventType.EVENT_TYPE_BEARER_RESTORE);
                            break;
                        default: break;
                    }
                    
                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
                else if (currEvtType == ENAGEventType.EVENT_TYPE_STATE_BEGIN || currEvtType == ENAGEventType.EVENT_TYPE_STATE_END)
                {
                    Button btn = null;

                    switch (currEvtNum)
                    {
                        // Numbers 1 and 3 both drive the voice-call lamp; numbers 1 to 5 use the
                        // gray variant, lit while the state is active.
                        case 1:
                            btn = this.gsmModemGroupBox.btnAGVCALL;
                            MonitorFunc.setButtonStateGray(btn, currEvtType == ENAGEventType.EVENT_TYPE_STATE_BEGIN);
                            break;
                        case 2:
                            btn = this.gsmModemGroupBox.btnAGDCALL;
                            MonitorFunc.setButtonStateGray(btn, currEvtType == ENAGEventType.EVENT_TYPE_STATE_BEGIN);
                            break;
                        case 3:
                            btn = this.gsmModemGroupBox.btnAGVCALL;
                            MonitorFunc.setButtonStateGray(btn, currEvtType == ENAGEventType.EVENT_TYPE_STATE_BEGIN);
                            break;
                        case 4:
                            btn = this.powerGroupBox.btnCharger;
                            MonitorFunc.setButtonStateGray(btn, currEvtType == ENAGEventType.EVENT_TYPE_STATE_BEGIN);
                            break;
                        case 5:
                            btn = this.powerGroupBox.btnCharging;
                            MonitorFunc.setButtonStateGray(btn, currEvtType == ENAGEventType.EVENT_TYPE_STATE_BEGIN);
                            break;
                        // Man-down and tilt use the normal lamp with inverted sense, true when the
                        // state ends, as the status branch does with !isMandown and !isTilt.
                        case 6:
                            btn = this.buttonsSensorsGroupBox.btnAGManDown;
                            MonitorFunc.setButtonState(btn, currEvtType == ENAGEventType.EVENT_TYPE_STATE_END);
                            break;
                        case 7:
                            btn = this.buttonsSensorsGroupBox.btnAGTilt;
                            MonitorFunc.setButtonState(btn, currEvtType == ENAGEventType.EVENT_TYPE_STATE_END);
                            break;
                        default: break;
                    }

                    MonitorFunc.setButtonTriggeredByEvent(btn, true);
                }
                else if (currEvtType == ENAGEventType.EVENT_TYPE_RFID125K_READOUT && mevent is MonitorEventEventEx)
                {
                    MonitorEventEventEx mEVEx = (MonitorEventEventEx)mevent;

                    this.buttonsSensorsGroupBox.txtAGRFID.Text = mEVEx.getInfo();
                }
            }
            else if (mevent is MonitorEventStatusEx)
            {
                MonitorEventStatusEx mSTEx = (MonitorEventStatusEx)mevent;
                Boolean isAT = frm._DeviceModel.Has.IsAT;
                
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.buttonsSensorsGroupBox.btnAGTamper, !mSTEx.isTamperPressed());
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(isAT ? this.buttonsSensorsGroupBox.btnCheckpoint : this.buttonsSensorsGroupBox.btnAGRFID, !mSTEx.isRFIDPressed());
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.buttonsSensorsGroupBox.btnAGCallMe, !mSTEx.isCallMePressed());
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.buttonsSensorsGroupBox.btnAGPanic, !mSTEx.isPanicPressed());
                // On AT models the GPS state goes to the RFID button, which SetAgMonitorDT
                // relabels "GPS" for that group.
                if (isAT)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.buttonsSensorsGroupBox.btnAGRFID, !mSTEx.isGPSPressed());
                }
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.buttonsSensorsGroupBox.btnAGManDown, !mSTEx.isMandown());
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(this.buttonsSensorsGroupBox.btnAGTilt, !mSTEx.isTilt());
            }
            else if (mevent is MonitorEventMultiStatus)
            {
                MonitorEventMultiStatus mMSTEx = (MonitorEventMultiStatus)mevent;
                if (frm._lxConfiguration.DeviceType == DeviceType.AG | frm._lxConfiguration.DeviceType == DeviceType.AGWMOD)
                {
                    this.communicationGroupBox.changeGSMRangeText((int)mMSTEx.getMobileTech()); 
                }
            }
            else if (mevent is MonitorEventDescEx)
            {
                MonitorEventDescEx mDEx = (MonitorEventDescEx)mevent;
                // Name string is product id, version and serial number joined by slashes.
                String deviceNameAndSN = Convert.ToString(mDEx.getProductId()) + "/" +
                    Convert.ToString(mDEx.getProductVersion()) + "/" +
                    Convert.ToString(mDEx.getSerialNo());
                
                this.deviceDescriptionGroupBox.txtFirmwareHardware.Text = 
                    DeviceVersion.ParseVersionNumber(Functions.GetFirmware(mDEx.getFirmwareVersion())) + "/" +
                    DeviceVersion.ParseVersionNumber(Functions.GetFirmware(mDEx.getBoardVersion()));

                this.deviceDescriptionGroupBox.deviceName = deviceNameAndSN;
                // Device type is recognised from the descriptor fields with 0u as the last
                // argument, and the layout then follows the connected device rather than the
                // configuration.
                DeviceType devType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(mDEx.getProductId(), mDEx.getProductVersion(), mDEx.getProgModules(), 0u);
                this.deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = Functions.ToString(devType) + "/" + Convert.ToString(mDEx.getSerialNo());
                SetAgMonitorDT(devType);
            }
        }

        public override void Start()
        {
            // The start/stop button switches to image 1, and the port list is locked while
            // monitoring runs.
            this.portGroupBox.btnStartStop.ImageIndex = 1;
            this.portGroupBox.cmbPorts.Enabled = false;

            this.portGroupBox.cmbPorts.Enabled = false;
            this.gsmModemGroupBox.Enabled = this.deviceDescriptionGroupBox.Enabled =
            this.buttonsSensorsGroupBox.Enabled = this.communicationGroupBox.Enabled =
            this.powerGroupBox.Enabled = true;
        }

        /// <summary>
        /// Applies the per-type layout once per change of type: the AT, AGWMOD and APCGA group
        /// swaps the RFID text for the checkpoint button and relabels the RFID button "GPS", and
        /// the APCGS group hides voice call, call-me and panic.
        /// </summary>
        private void SetAgMonitorDT(DeviceType type)
        {
            if (agMonDt != type)
            {
                agMonDt = type;

                bool isAGGroup =
                    type == DeviceType.AT ||
                    type == DeviceType.AGWMOD ||
                    type == DeviceType.APCGA
                    ;
                
                this.buttonsSensorsGroupBox.txtAGRFID.Visible = this.buttonsSensorsGroupBox.lbRFID.Visible = !isAGGroup;
                this.buttonsSensorsGroupBox.btnCheckpoint.Visible = isAGGroup;
                this.buttonsSensorsGroupBox.btnAGRFID.Text = isAGGroup ? "GPS" : "RFID";

                // Of power columns 0 to 4 only column 3 keeps a width (30), and column 5 gets 70,
                // so the table must hold at least six column styles.
                for (int i = 0; i < 5; i++)
                    this.powerGroupBox.tlpPower.ColumnStyles[i].Width = i == 3 ? 30 : 0;
                this.powerGroupBox.tlpPower.ColumnStyles[5].Width = 70;

                bool isApcgsGroup = type == DeviceType.APCGS || type == DeviceType.APCGSWMOD;
                this.gsmModemGroupBox.btnAGVCALL.Visible = !isApcgsGroup;
                // The RFID/GPS button is shown for every type, even where its label changes.
                this.buttonsSensorsGroupBox.btnAGRFID.Visible = true;
                this.buttonsSensorsGroupBox.btnAGCallMe.Visible = !isApcgsGroup;
                this.buttonsSensorsGroupBox.btnAGPanic.Visible = !isApcgsGroup;
            }
        }

        public override void SetLocale()
        {
            // Localisation walks this whole control tree, covering every group box at once.
            LocalizationManager.SetLocale(this, null);
        }

        /// <summary>
        /// These accessors give shared monitor code access to each group box without depending on
        /// this class's field names.
        /// </summary>
        public override PortGroupBox getPortGroupBox()
        {
            return this.portGroupBox;
        }

        public override PowerGroupBox getPowerGroupBox()
        {
            return this.powerGroupBox;
        }

        public override CommunicationGroupBox getCommunicationGroupBox()
        {
            return this.communicationGroupBox;
        }

        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox()
        {
            return this.deviceDescriptionGroupBox;
        }

        public override ButtonsSensorsGroupBox getButtonsSensorsGroupBox()
        {
            return this.buttonsSensorsGroupBox;
        }

        public override GSMModemGroupBox getGSMModemGroupBox()
        {
            return this.gsmModemGroupBox;
        }

        public override LogGroupBox getLogGroupBox()
        {
            return this.logGroupBox;
        }

        public override NoConnectionPanel getNoConnectionPanel()
        {
            return this.noConnectionPanel;
        }
    }
}
