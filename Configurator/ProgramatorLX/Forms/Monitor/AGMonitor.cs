/*
 * Shows live monitor data for a guard or tracker device by turning each incoming MonitorEvent into
 * button colours, progress bars and text in the group boxes on one panel. Prepare resets the
 * indicators and adopts the configured device type. Start locks the port choice and enables the
 * groups. Display then handles every event, and setAgMonitorDT switches the layout whenever the
 * known device type changes. Event-driven button updates mark their button as triggered by an
 * event, while the periodic status snapshot uses the IfNotTriggeredByEvent setter for those same
 * buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using ProgramatorLX.Common;
using ProgramatorLX.Forms.Monitor.Controls;
using ProgramatorLX.Monitor;

using Memory;

namespace ProgramatorLX.Forms.Monitor 
{
    /// <summary>
    /// Klasa otwiera okno zakladki monitor dla active guard.
    /// </summary>
    public class AGMonitor : MonitorFactory, IControls
    {

        protected System.ComponentModel.ComponentResourceManager resManager;

        /// <summary>
        /// Device type the layout is currently arranged for. Prepare treats NONE as not yet known,
        /// and both Display and setAgMonitorDT compare against it to choose between the Checkpoint
        /// and RFID/GPS buttons.
        /// </summary>
        public ENDeviceType agMonDt;

        /// <summary>
        /// Comes from the extended status. The SMS button turns green only when this flag and
        /// isBearerRestoreSet are both true.
        /// </summary>
        private bool isSMSModeStatusSet;
        /// <summary>
        /// Comes from bearer lost/restore events for input 0. It is combined with
        /// isSMSModeStatusSet wherever the SMS button is redrawn, so either source can change the
        /// colour.
        /// </summary>
        private bool isBearerRestoreSet;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pMonitor;
        private PortGroupBox portGroupBox;
        private PowerGroupBox powerGroupBox;
        private GSMModemGroupBox gsmModemGroupBox;
        private ButtonsSensorsGroupBox buttonsSensorsGroupBox;
        private CommunicationGroupBox communicationGroupBox;
        private LogGroupBox logGroupBox;
        private DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private NoConnectionPanel noConnectionPanel;

        protected CultureInfo currentCul;

        //*****************************************Methods*************************************************************************

        //----------------------------------------------------

        /// <summary>
        /// Constructor.
        /// </summary>
        public AGMonitor()
        {
            // Must run first: the group box fields it creates are used straight after, and
            // getCommunicationGroupBox would return null before it.
            InitializeComponent();

            //-------Init Resources Context-----------

            resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            // Stored until SetLocale replaces it with the culture passed in.
            currentCul = System.Threading.Thread.CurrentThread.CurrentUICulture;

            //----------------------------------------

            if (frm._currentDeviceType == ENDeviceType.ActiveGuard)
            {
                // The designer leaves the GSM range off, so only the ActiveGuard device type gets
                // it.
                getCommunicationGroupBox().WithGSMRange = true;
            }
        }
//----------------------------------------------

        public override void Prepare()
        {
            MonitorFunc.enabledAllControls(this, false, true, true);

            // The configured type is used only while no type is known yet. A type already set from
            // a device description event survives later calls to Prepare.
            if (agMonDt == ENDeviceType.NONE)
            {
                setAgMonitorDT(frm._lxConfiguration.DeviceType);
            }

            // Blank the signal and battery bars so values from an earlier session are not shown
            // before the first event arrives.
            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;
            powerGroupBox.prgBattery.Value = powerGroupBox.prgBattery.Minimum;
            powerGroupBox.prgBattery.Text = frmProgLX.ResourceConstans.DMVoltageNone;
        }

//----------------------------------------------

        public override void Display(MonitorEvent mevent)
        {
            //Ukrywa panel 'NoConnection' przy pierwszej udanej komunikacji z urzadzeniem.
            noConnectionPanel.Visible = false;

            // Stamp the time of the latest received event in the inherited field, in UTC.
            _deviceMonitorLastEventDate = DateTime.UtcNow;
            // Hundredths are padded to two digits, so 5 is shown as ".05".
            deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");

			// An SQ of 99 counts as unknown and shows an empty bar. Otherwise SQ is scaled over
			// 32, multiplying before dividing so integer division keeps precision: with Maximum
			// 100, SQ 16 gives 100*16/32 = 50.
			communicationGroupBox.prgGSMRange.Value = (mevent.getSQ == 99) ? 0 : communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ / 32;
            // A BER of 99 is shown as "--" instead of a number.
            communicationGroupBox.txtGSMBER.Text = (mevent.getBER == 99) ? "--" : mevent.getBER.ToString();



			// This block does not return, so an extended status event can still reach the event
			// and status handling below.
			if (mevent is MonitorEventEx)
			{
				MonitorEventEx mst = mevent as MonitorEventEx;

                MonitorFunc.setButtonState(powerGroupBox.btnBAT2, (!mst.IsLowBatteryStatus));
                MonitorFunc.setButtonStateGray(powerGroupBox.btnCharger, (mst.IsChargerConnectedStatus));
				MonitorFunc.setButtonStateGray(powerGroupBox.btnCharging, (mst.IsChargeInProgressStatus));

				MonitorFunc.setButtonState(gsmModemGroupBox.btnAGGSM, (mst.IsGSMStatus));
				MonitorFunc.setButtonState(gsmModemGroupBox.btnAGGPRS, (mst.IsGPRSStatus));
				MonitorFunc.setButtonState(gsmModemGroupBox.btnAGSRV, (mst.IsServerStatus));
                // Saved in the field so a later bearer event can recompute the combined SMS state
                // without this event.
                isSMSModeStatusSet = mst.IsSMSModeStatus; // AGSMS button is not green if isBearerRestoreSet flag is not set
				MonitorFunc.setButtonState(gsmModemGroupBox.btnAGSMS, (isSMSModeStatusSet && isBearerRestoreSet));

				MonitorFunc.setButtonStateGray(gsmModemGroupBox.btnAGDCALL, (mst.IsDataCallStatus));
                MonitorFunc.setButtonStateGray(gsmModemGroupBox.btnAGVCALL, (mst.IsVoiceCallStatus));
				
				double batt = mst.getBatt;
				// The battery value is scaled against 4300 and clamped to the bar's range on the
				// next line. For example, 3870 gives (100*3870)/4300 = 90, while 5000 gives 116
				// and is cut to Maximum.
				int prgb = (int) ((100.0 * batt) / 4300.0);
				powerGroupBox.prgBattery2.Value = (prgb < powerGroupBox.prgBattery2.Minimum) ? powerGroupBox.prgBattery2.Minimum : ((prgb < powerGroupBox.prgBattery2.Maximum) ? prgb: powerGroupBox.prgBattery2.Maximum);
				// The same raw value is divided by 1000 for the voltage text, so 3870 is shown
				// through showVoltage2Digits as 3.87.
				powerGroupBox.prgBattery2.Text = MonitorFunc.showVoltage2Digits(mst.getBatt / 1000.0);
				
				buttonsSensorsGroupBox.txtAGAccel.Text = mst.getAcceleration.ToString();
			}

            Button bEv;
            int inpNum;
            Memory.ENAGEventType eventType;
            
            // Both event classes carry a type and a number under different getter names. Each
            // recognised type below returns early, so later blocks are skipped.
            if (mevent is MonitorEventEvent || mevent is MonitorEventEventEx)
            {
                if (mevent is MonitorEventEvent)
                {
                    MonitorEventEvent ev = mevent as MonitorEventEvent;
            
                    eventType = (ENAGEventType) ev.getEvtType();
                    inpNum = ev.getEvtNum();
                }
                else
                {
                    MonitorEventEventEx ev = mevent as MonitorEventEventEx;
                    
                    eventType = (ENAGEventType) ev.getEventType();
                    inpNum = ev.getEventNumber();
                }

                // Arm/disarm of inputs 0 to 4. ARM passes false and DISARM passes true. Input 1
                // goes to Checkpoint on ActiveTrack devices and to RFID otherwise, and input 4
                // always goes to RFID. Any other number leaves bEv null.
                if (eventType == ENAGEventType.EVENT_TYPE_INPUT_ARM || eventType == ENAGEventType.EVENT_TYPE_INPUT_DISARM)
				{
					bEv = null;
                    switch (inpNum)
					{
                        case 0: bEv = buttonsSensorsGroupBox.btnAGTamper; break;
						case 1: bEv = agMonDt == ENDeviceType.ActiveTrack || agMonDt == ENDeviceType.ActiveTrack2 ? buttonsSensorsGroupBox.btnCheckpoint : buttonsSensorsGroupBox.btnAGRFID; break;
						case 2: bEv = buttonsSensorsGroupBox.btnAGCallMe; break;
						case 3: bEv = buttonsSensorsGroupBox.btnAGPanic; break;
						case 4: bEv = buttonsSensorsGroupBox.btnAGRFID; break;
					}
												
                    MonitorFunc.setButtonState(bEv, (eventType != ENAGEventType.EVENT_TYPE_INPUT_ARM));
					// Marks the button as set by an event, which the status snapshot setter below
					// checks.
					MonitorFunc.setButtonTriggeredByEvent(bEv, true);
					return;
				}
                
                // Only input 1, the second battery, is mapped here. FAILURE_END passes true and
                // FAILURE passes false.
                if (eventType == ENAGEventType.EVENT_TYPE_FAILURE || eventType == ENAGEventType.EVENT_TYPE_FAILURE_END)
				{
					bEv = null;
                    switch (inpNum)
					{
						case 1: bEv = powerGroupBox.btnBAT2; break;
					}
                    
                    MonitorFunc.setButtonState(bEv, (eventType == ENAGEventType.EVENT_TYPE_FAILURE_END));
					MonitorFunc.setButtonTriggeredByEvent(bEv, true);
					return;
				}
                
                // Input 0 updates the bearer flag and redraws SMS from both flags. Input 1 drives
                // GPRS directly, with RESTORE passing true.
                if (eventType == ENAGEventType.EVENT_TYPE_BEARER_LOST || eventType == ENAGEventType.EVENT_TYPE_BEARER_RESTORE)
				{
					bEv = null;
                    switch (inpNum)
					{
						case 0:
							bEv = gsmModemGroupBox.btnAGSMS;
                            isBearerRestoreSet = eventType == ENAGEventType.EVENT_TYPE_BEARER_RESTORE; // AGSMS button is not green if this flag is not set
                            MonitorFunc.setButtonState(bEv, (isSMSModeStatusSet && isBearerRestoreSet));
                            break;
						case 1:
							bEv = gsmModemGroupBox.btnAGGPRS;
							MonitorFunc.setButtonState(bEv, (eventType == ENAGEventType.EVENT_TYPE_BEARER_RESTORE));
							break;
					}

					MonitorFunc.setButtonTriggeredByEvent(bEv, true);
					return;
				}
                
                // Inputs 1 and 3 both drive the voice call button. Inputs 1 to 5 use the
                // gray-style setter, where BEGIN passes true. For inputs 6 and 7, man down and
                // tilt, the sense is reversed: END passes true.
                if (eventType == ENAGEventType.EVENT_TYPE_STATE_BEGIN || eventType == ENAGEventType.EVENT_TYPE_STATE_END)
				{
					bEv = null;
                    switch (inpNum)
					{
                        case 1:
                            bEv = gsmModemGroupBox.btnAGVCALL;
                            MonitorFunc.setButtonStateGray(bEv, (eventType == ENAGEventType.EVENT_TYPE_STATE_BEGIN));
                            break;
                        case 2:
                            bEv = gsmModemGroupBox.btnAGDCALL;
                            MonitorFunc.setButtonStateGray(bEv, (eventType == ENAGEventType.EVENT_TYPE_STATE_BEGIN));
                            break;
						case 3:
							bEv = gsmModemGroupBox.btnAGVCALL;
							MonitorFunc.setButtonStateGray(bEv, (eventType == ENAGEventType.EVENT_TYPE_STATE_BEGIN));
							break;
						case 4:
							bEv = powerGroupBox.btnCharger;
							MonitorFunc.setButtonStateGray(bEv, (eventType == ENAGEventType.EVENT_TYPE_STATE_BEGIN));
							break;
						case 5:
							bEv = powerGroupBox.btnCharging;
							MonitorFunc.setButtonStateGray(bEv, (eventType == ENAGEventType.EVENT_TYPE_STATE_BEGIN));
							break;
						case 6:
							bEv = buttonsSensorsGroupBox.btnAGManDown;
							MonitorFunc.setButtonState(bEv, (eventType == ENAGEventType.EVENT_TYPE_STATE_END));
							break;
						case 7:
							bEv = buttonsSensorsGroupBox.btnAGTilt;
							MonitorFunc.setButtonState(bEv, (eventType == ENAGEventType.EVENT_TYPE_STATE_END));
							break;
					}

					MonitorFunc.setButtonTriggeredByEvent(bEv, true);
					return;
				}

				// The readout text is only available on the extended event class. The basic form
				// of this event falls through to the checks below.
				if (eventType == ENAGEventType.EVENT_TYPE_RFID125K_READOUT && mevent is MonitorEventEventEx)
				{
					MonitorEventEventEx mevx = mevent as MonitorEventEventEx;
					buttonsSensorsGroupBox.txtAGRFID.Text = mevx.getInfo();
					return;
				}

                // Keypad alarms are consumed without changing the display.
                if (eventType == ENAGEventType.EVENT_TYPE_KEYPAD_ALARM)
                {
                    return;
                }
			}

		
			// Each flag is negated, so a pressed or active input passes false, the same sense that
			// ARM uses above. On trackers the RFID flag drives Checkpoint and the GPS flag drives
			// btnAGRFID, which setAgMonitorDT labels "GPS".
			if (mevent is MonitorEventStatusEx)
			{
				MonitorEventStatusEx mst = mevent as MonitorEventStatusEx;
                bool isActiveTrack = (agMonDt == ENDeviceType.ActiveTrack || agMonDt == ENDeviceType.ActiveTrack2);

				MonitorFunc.setButtonStateIfNotTriggeredByEvent(buttonsSensorsGroupBox.btnAGTamper, (!mst.isTamperPressed()));
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(isActiveTrack ? buttonsSensorsGroupBox.btnCheckpoint : buttonsSensorsGroupBox.btnAGRFID, (!mst.isRFIDPressed()));
				MonitorFunc.setButtonStateIfNotTriggeredByEvent(buttonsSensorsGroupBox.btnAGCallMe, (!mst.isCallMePressed()));
				MonitorFunc.setButtonStateIfNotTriggeredByEvent(buttonsSensorsGroupBox.btnAGPanic, (!mst.isPanicPressed()));
                if (isActiveTrack)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(buttonsSensorsGroupBox.btnAGRFID, (!mst.isGPSPressed()));
                }
				MonitorFunc.setButtonStateIfNotTriggeredByEvent(buttonsSensorsGroupBox.btnAGManDown, (!mst.isMandown()));
				MonitorFunc.setButtonStateIfNotTriggeredByEvent(buttonsSensorsGroupBox.btnAGTilt, (!mst.isTilt()));
				
				return;
			}


            if (mevent is MonitorEventMultiStatus)
            {
                MonitorEventMultiStatus mSt = mevent as MonitorEventMultiStatus;
                // Mobile technology text is shown only when the configured device is an
                // ActiveGuard, matching the constructor's GSM range rule.
                if(frm._lxConfiguration.DeviceType == ENDeviceType.ActiveGuard)
                    communicationGroupBox.changeGSMRangeText(mSt.getMobileTech());
                return;
            }

            if (mevent is MonitorEventDescEx)
            {
                MonitorEventDescEx desc = mevent as MonitorEventDescEx;

                string devName;

                // Built as product id/version/serial for the description box.
                devName = desc.getProductId().ToString() + "/" + desc.getProductVersion().ToString() + "/" + desc.getSerialNo().ToString();

                deviceDescriptionGroupBox.txtFirmwareHardware.Text = frmProgLX.parseVersionNumber(RSSnap.GetFirmware(desc.getFirmwareVersion())) + "/" + frmProgLX.parseVersionNumber(RSSnap.GetFirmware(desc.getBoardVersion()));
                deviceDescriptionGroupBox.deviceName = devName;
                
                // The device type is derived from the product id and version. Passing it to
                // setAgMonitorDT can re-arrange the layout in the middle of a session.
                ENDeviceType agType = LxDevice.getDeviceTypeUsingProdIDAndProdVer((int)desc.getProductId(), (int)desc.getProductVersion(), LxDevice.SOFT_MODULES_INFO_NOT_AVAILABLE, "0");
                deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = agType.ToString() + "/" + desc.getSerialNo().ToString();

                setAgMonitorDT(agType);
            }
            
        }

//----------------------------------------------

        public override void Start()
        {
            // Disabling the port list keeps the port from changing while monitoring runs.
            portGroupBox.btnStartStop.ImageIndex = 1;
            portGroupBox.cmbPorts.Enabled = false;
            powerGroupBox.Enabled = communicationGroupBox.Enabled = buttonsSensorsGroupBox.Enabled = gsmModemGroupBox.Enabled = deviceDescriptionGroupBox.Enabled = true;
        }

//----------------------------------------------

        private void setAgMonitorDT(ENDeviceType type)
        {
			// The visibility work is redone only when the type really changes, so repeated
			// description events cost nothing.
			if (agMonDt != type)
			{
				agMonDt = type;

				bool isAT = type == ENDeviceType.ActiveTrack || type == ENDeviceType.ActiveTrack2;
				// Trackers hide the RFID text box and its label, show Checkpoint, and relabel the
				// RFID button as "GPS".
				buttonsSensorsGroupBox.txtAGRFID.Visible = buttonsSensorsGroupBox.lbRFID.Visible = (!isAT);
                buttonsSensorsGroupBox.btnCheckpoint.Visible = isAT;
                buttonsSensorsGroupBox.btnAGRFID.Text = isAT ? "GPS" : "RFID";

				// FPX and RPX hide voice call, call-me and panic. The RFID/GPS button is made
				// visible for every type.
				bool isGAL = (type == ENDeviceType.FPX || type == ENDeviceType.RPX);
				gsmModemGroupBox.btnAGVCALL.Visible = (!isGAL);
                buttonsSensorsGroupBox.btnAGRFID.Visible = true;
                buttonsSensorsGroupBox.btnAGCallMe.Visible = (!isGAL);
				buttonsSensorsGroupBox.btnAGPanic.Visible = (!isGAL);
			}
        }

//------------------------------------------------
        public override void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            // Layout is suspended so relabelled children are arranged once, at ResumeLayout.
            this.SuspendLayout();

            // Only direct children of pMonitor that implement IControls are relocalised; this loop
            // does not recurse.
            foreach (Control c in pMonitor.Controls)
            {
                if (c is IControls)
                {
                    (c as IControls).SetLocale(cul);
                }
            }

            this.ResumeLayout();
        }

//------------------------------------- Clean Code --------------------------------

        public override PortGroupBox getPortGroupBox()
        {
            // Each getter returns the instance created in InitializeComponent.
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

        public override ButtonsSensorsGroupBox getButtonsSensorsGroupBox()
        {
            return buttonsSensorsGroupBox;
        }

        public override GSMModemGroupBox getGSMModemGroupBox()
        {
            return gsmModemGroupBox;
        }

        public override LogGroupBox getLogGroupBox()
        {
            return logGroupBox;
        }

        public override NoConnectionPanel getNoConnectionPanel()
        {
            return noConnectionPanel;
        }

//****************************************Windows Generated Code**********************************************************

//----------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on explicit disposal, not from the finaliser
            // path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
//----------------------------------------------
        #region Component Designer generated code
//----------------------------------------------
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pMonitor = new System.Windows.Forms.Panel();
            this.noConnectionPanel = new ProgramatorLX.Forms.Monitor.Controls.NoConnectionPanel();
            this.logGroupBox = new ProgramatorLX.Forms.Monitor.Controls.LogGroupBox();
            this.deviceDescriptionGroupBox = new ProgramatorLX.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.gsmModemGroupBox = new ProgramatorLX.Forms.Monitor.Controls.GSMModemGroupBox();
            this.buttonsSensorsGroupBox = new ProgramatorLX.Forms.Monitor.Controls.ButtonsSensorsGroupBox();
            this.communicationGroupBox = new ProgramatorLX.Forms.Monitor.Controls.CommunicationGroupBox();
            this.powerGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PowerGroupBox();
            this.portGroupBox = new ProgramatorLX.Forms.Monitor.Controls.PortGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Controls.Add(this.gsmModemGroupBox);
            this.pMonitor.Controls.Add(this.buttonsSensorsGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.powerGroupBox);
            this.pMonitor.Controls.Add(this.portGroupBox);
            this.pMonitor.Location = new System.Drawing.Point(0, 0);
            this.pMonitor.Margin = new System.Windows.Forms.Padding(2);
            this.pMonitor.Name = "pMonitor";
            this.pMonitor.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.TabIndex = 0;
            // 
            // noConnectionPanel
            // 
            this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
            this.noConnectionPanel.Name = "noConnectionPanel";
            this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
            this.noConnectionPanel.TabIndex = 8;
            this.noConnectionPanel.Visible = false;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 215);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(612, 250);
            this.logGroupBox.TabIndex = 7;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(5, 162);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(612, 47);
            this.deviceDescriptionGroupBox.TabIndex = 6;
            this.deviceDescriptionGroupBox.WithTime = true;
            // 
            // gsmModemGroupBox
            // 
            this.gsmModemGroupBox.Location = new System.Drawing.Point(375, 78);
            this.gsmModemGroupBox.Name = "gsmModemGroupBox";
            this.gsmModemGroupBox.Size = new System.Drawing.Size(242, 78);
            this.gsmModemGroupBox.TabIndex = 5;
            // 
            // buttonsSensorsGroupBox
            // 
            this.buttonsSensorsGroupBox.Location = new System.Drawing.Point(5, 78);
            this.buttonsSensorsGroupBox.Name = "buttonsSensorsGroupBox";
            this.buttonsSensorsGroupBox.Size = new System.Drawing.Size(364, 78);
            this.buttonsSensorsGroupBox.TabIndex = 4;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(406, 4);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(214, 68);
            this.communicationGroupBox.TabIndex = 3;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = false;
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(222, 4);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(178, 68);
            this.powerGroupBox.TabIndex = 2;
            this.powerGroupBox.WithAC = false;
            this.powerGroupBox.WithBAT = false;
            this.powerGroupBox.WithBAT2 = true;
            this.powerGroupBox.WithCharger = true;
            this.powerGroupBox.WithDC = false;
            this.powerGroupBox.WithPSTN = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 2);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(211, 70);
            this.portGroupBox.TabIndex = 1;
            // 
            // AGMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMonitor);
            this.Name = "AGMonitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
