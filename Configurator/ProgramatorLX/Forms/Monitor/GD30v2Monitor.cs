/*
 * Shows the live state of a GD30.2 device in a panel of group boxes laid out by the designer part
 * of this class. Prepare resets the controls to a neutral, disabled state and Start enables them
 * again. Display takes each incoming MonitorEvent and branches on its runtime type. Status and
 * multi-status events redraw keypad LEDs, partitions, inputs, outputs and power from bit masks and
 * voltages. Description events fill in firmware and device type, and single events set one button
 * and mark it as triggered by an event, while the status path uses the IfNotTriggeredByEvent
 * variants of the same helpers. SetLocale passes a culture to the panel's children, and the
 * getters hand each group box to the MonitorFactory base.
 */
using KeyboardGroupBox = Configurator.Forms.Monitor.Controls.KeyboardGroupBox;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Management;

using ProgramatorLX.Common;
using ProgramatorLX.Monitor;
using ProgramatorLX.Forms.Monitor.Controls;

namespace ProgramatorLX.Forms.Monitor
{
    public partial class GD30v2Monitor : MonitorFactory, IControls
    {
        /// <summary>
        /// InitializeComponent must run first so the group boxes exist. The resource manager and
        /// culture fields are declared in the designer part, and the culture stays the thread's UI
        /// culture until SetLocale replaces it.
        /// </summary>
        public GD30v2Monitor() {
            InitializeComponent();
            this.resManager = new System.ComponentModel.ComponentResourceManager(this.GetType());
            this.currentCul = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Puts the controls into their idle look: all controls are disabled, the GSM and battery
        /// bars drop to their minimum, the battery text shows the resource "none" string, the
        /// keypad display gets the product text, two LEDs are relabelled, every left keypad LED is
        /// switched off and every right keypad button is reset.
        /// </summary>
        public override void Prepare()
        {
            MonitorFunc.enabledAllControls(this, false, true, true);

            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;
            
            powerGroupBox.prgBattery2.Value = powerGroupBox.prgBattery2.Minimum;
            powerGroupBox.prgBattery2.Text = frmProgLX.ResourceConstans.DMVoltageNone;

            keyboardGroupBox.setTextOnDisplay("GD30.2", "© Copyright VALNOTEC");
            keyboardGroupBox.btnLEDConn.Text = "SYSTEM";
            keyboardGroupBox.btnLEDBatt.Text = "READY";

            foreach (Button button in keyboardGroupBox.getLeftButtons())
                MonitorFunc.setButtonLEDState(button, false);

            foreach (Button button in keyboardGroupBox.getRightButtons())
                MonitorFunc.setButtonStateGD30Keypad(button, false);
        }

        /// <summary>
        /// Every event, whatever its type, hides the no-connection panel and stamps the UTC time of
        /// arrival before the type-specific branch runs.
        /// </summary>
        public override void Display(MonitorEvent mevent)
        {
            KeyboardGroupBox kb = this.keyboardGroupBox;
            this.getInputsOutputsGroupBox();

            this.noConnectionPanel.Visible = false;

            this._deviceMonitorLastEventDate = System.DateTime.UtcNow;

            // The hundredths are padded to two digits, so a time of 10:15:03 with 7 hundredths
            // shows as "...10:15:03.07".
            this.deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");

            // A signal quality of 99 is taken as unknown and gives an empty bar. Otherwise it is
            // scaled against 32 with integer division; with a Maximum of 100, SQ 16 gives
            // 100*16/32 = 50.
            this.communicationGroupBox.prgGSMRange.Value = (mevent.getSQ == 99 ? 0 : (this.communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ) / 32);
            // A bit error rate of 99 is likewise shown as "--" instead of a number.
            this.communicationGroupBox.txtGSMBER.Text = (mevent.getBER == 99 ? "--" : ((double)mevent.getBER).ToString());

            if (mevent is MonitorEventStatus)
            {
                MonitorEventStatus sevent = (MonitorEventStatus)mevent;

                // Each mask packs one item per bit, and a clear bit is passed to the helpers as
                // true.
                ushort inputs = sevent.getInputs();
                ushort locks = sevent.getLocks();
                ushort outputs = sevent.getOutputs();
                ushort partitions = sevent.getPartitions();

                /* zobrazeni ledek klavesnice */
                if ((locks & 2) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDArm);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDArm, ((locks & 1) == 0 ? false : true));

                // Each LED reads a pair of lock bits: the higher bit makes it blink, otherwise the
                // lower bit turns it on or off. For example locks = 6 makes Arm blink (bit 2 set)
                // and turns Conn on steadily (bit 8 clear, bit 4 set).
                if ((locks & 8) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDConn);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDConn, ((locks & 4) == 0 ? false : true));

                if ((locks & 32) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDBatt);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDBatt, ((locks & 16) == 0 ? false : true));

                if ((locks & 128) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDPow);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDPow, ((locks & 64) == 0 ? false : true));
            

                /* zobrazeni stavu oddeleni */
                for (int i = 1, j = 1; i <= 2; i *= 2, j++)
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(zonesGroupBox.getButton(j), (partitions & i) == 0);

                /* zobrazeni stavu vstupu */
                int idx = 0;
                Button inp;

                // Walks input buttons from index 0 until getInputButton returns null, doubling the
                // bit mask each step, so button 0 reads bit value 1 and button 3 reads bit value
                // 8. The partition loop above maps bits 1 and 2 to zone buttons 1 and 2, and the
                // output loop below maps bits 1, 2, 4 and 8 to output buttons 0 to 3.
                for (int i = 1; (inp = MonitorFunc.getInputButton(this, (idx++))) != null; i *= 2)
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(inp, (inputs & i) == 0);

                /* zobrazeni stavu vystupu */
                for (int i = 1, j = 0; i <= 8; i *= 2, j++)
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(outsGroupBox.getButton(j), (outputs & i) == 0);

                /* zobrazeni napajeni */

                double batValue = sevent.getBatVoltage() / 1000.0;
                // Millivolts become volts, and 8 V to 12 V maps onto 0 to 100; 11000 mV gives
                // 100*(11-8)/4 = 75. Voltages under 8 V give negative values.
                int batTemp = (int)(100.0 * (batValue - 8.0) / 4.0);
                // Clamps the computed value into the bar's Minimum..Maximum range before assigning
                // it.
                powerGroupBox.prgBattery2.Value = (batTemp < powerGroupBox.prgBattery2.Minimum ? powerGroupBox.prgBattery2.Minimum : (batTemp < powerGroupBox.prgBattery2.Maximum ? batTemp : powerGroupBox.prgBattery2.Maximum));
                // Below 6 V the bar shows the "none" text instead of a voltage.
                powerGroupBox.prgBattery2.Text = (batValue < 6.0 ? frmProgLX.ResourceConstans.DMVoltageNone : MonitorFunc.showVoltage(batValue));
                
                double dcValue = sevent.getACVoltage() / 1000.0;
                // The value from getACVoltage drives the DC bar, with 11 V to 16 V mapped onto 0
                // to 100; 13.5 V gives 100*2.5/5 = 50.
                int dcTemp = (int)(100.0 * (dcValue - 11.0) / 5.0);
                powerGroupBox.prgDC.Value = (dcTemp < powerGroupBox.prgDC.Maximum ? (dcTemp > powerGroupBox.prgDC.Minimum ? dcTemp : powerGroupBox.prgDC.Minimum) : powerGroupBox.prgDC.Maximum);

                // The BAT2 button passes true from 6 V upward. The DC button passes true when
                // dcTemp is above 10, which needs at least 11.55 V (100*0.55/5 = 11).
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnBAT2, batValue >= 6.0);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnDC, dcTemp > 10);
            }
            else if (mevent is MonitorEventMultiStatus)
            {
                // Same decoding as the status branch, but the masks arrive as wider uint and int
                // values. The loops read the same bit positions.
                MonitorEventMultiStatus mevent2 = (MonitorEventMultiStatus)mevent;

                uint inputs = mevent2.getInputs();
                uint locks = mevent2.getLocks();
                int outputs = mevent2.getOutputs();
                uint partitions = mevent2.getPartitions();

                /* zobrazeni ledek klavesnice */
                if ((locks & 2) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDArm);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDArm, ((locks & 1) == 0 ? false : true));

                if ((locks & 8) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDConn);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDConn, ((locks & 4) == 0 ? false : true));

                if ((locks & 32) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDBatt);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDBatt, ((locks & 16) == 0 ? false : true));

                if ((locks & 128) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kb.btnLEDPow);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kb.btnLEDPow, ((locks & 64) == 0 ? false : true));


                /* zobrazeni stavu oddeleni */
                for (int i = 1, j = 1; i <= 2; i *= 2, j++)
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(zonesGroupBox.getButton(j), (partitions & i) == 0);

                /* zobrazeni stavu vstupu */
                int idx = 0;
                Button inp;

                for (int i = 1; (inp = MonitorFunc.getInputButton(this, (idx++))) != null; i *= 2)
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(inp, (inputs & i) == 0);

                /* zobrazeni stavu vystupu */
                for (int i = 1, j = 0; i <= 8; i *= 2, j++)
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(outsGroupBox.getButton(j), (outputs & i) == 0);

                /* zobrazeni napajeni */

                double batValue = mevent2.getBatVoltage() / 1000.0;
                int batTemp = (int)(100.0 * (batValue - 8.0) / 4.0);
                powerGroupBox.prgBattery2.Value = (batTemp < powerGroupBox.prgBattery2.Minimum ? powerGroupBox.prgBattery2.Minimum : (batTemp < powerGroupBox.prgBattery2.Maximum ? batTemp : powerGroupBox.prgBattery2.Maximum));
                powerGroupBox.prgBattery2.Text = (batValue < 6.0 ? frmProgLX.ResourceConstans.DMVoltageNone : MonitorFunc.showVoltage(batValue));

                double dcValue = mevent2.getACVoltage() / 1000.0;
                int dcTemp = (int)(100.0 * (dcValue - 11.0) / 5.0);
                powerGroupBox.prgDC.Value = (dcTemp < powerGroupBox.prgDC.Maximum ? (dcTemp > powerGroupBox.prgDC.Minimum ? dcTemp : powerGroupBox.prgDC.Minimum) : powerGroupBox.prgDC.Maximum);
                
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnBAT2, batValue >= 6.0);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnDC, dcTemp > 10);
            }
            else if (mevent is MonitorEventDesc)
            {
                MonitorEventDesc d = (MonitorEventDesc)mevent;
                string s = String.Concat(
                    d.getProductID().ToString(), "/", d.getProductVersion().ToString(), "/", d.getSerialNo().ToString()
                );
                // Firmware and board versions each go through RSSnap.GetFirmware and
                // parseVersionNumber, and the two results are joined with "/".
                this.deviceDescriptionGroupBox.txtFirmwareHardware.Text = 
                        frmProgLX.parseVersionNumber(RSSnap.GetFirmware(d.getFirmwareVersion())) + "/" +
                        frmProgLX.parseVersionNumber(RSSnap.GetFirmware(d.getBoardVersion()));
                // The device type is resolved from product ID, product version and soft modules,
                // then shown together with the serial number.
                ENDeviceType devtype = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer(
                            (int)d.getProductID(), (int)d.getProductVersion(), (int)d.getSoftModules(), "0"
                );
                this.deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = devtype.ToString() + "/" + d.getSerialNo().ToString();
            }
            else if (mevent is MonitorEventEvent)
            {
                MonitorEventEvent evt = (MonitorEventEvent)mevent;
                MonitorEventEvent.EVT_TYPE evtType = evt.getEvtType();

                switch (evtType)
                {
                    case MonitorEventEvent.EVT_TYPE.INPUT_ON:
                    case MonitorEventEvent.EVT_TYPE.INPUT_OFF:
                    case MonitorEventEvent.EVT_TYPE.INPUT_TAMPER:
                    case MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE:

                        // Input event numbers use the same zero-based index as the input loop in
                        // the status branches.
                        Button btn = MonitorFunc.getInputButton(this, evt.getEvtNum());

                        if (btn != null)
                        {
                            // The second argument is true for INPUT_OFF and TAMPER_RESTORE, and
                            // the third is true for both tamper types, so a tamper restore passes
                            // true for both.
                            MonitorFunc.setButtonState(
                                btn, 
                                evtType == MonitorEventEvent.EVT_TYPE.INPUT_OFF || evtType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE,
                                evtType == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER || evtType == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE);
                            // Marking the button lets later status updates go through the
                            // IfNotTriggeredByEvent helpers for it.
                            MonitorFunc.setButtonTriggeredByEvent(btn, true);
                        }

                        break;

                    case MonitorEventEvent.EVT_TYPE.OUTPUT_ON:
                    case MonitorEventEvent.EVT_TYPE.OUTPUT_OFF:

                        // Output numbers are used directly as the zero-based button index,
                        // matching the output loop.
                        btn = outsGroupBox.getButton(evt.getEvtNum());

                        if (btn != null) {
                            MonitorFunc.setButtonState(btn, evtType == MonitorEventEvent.EVT_TYPE.OUTPUT_ON);
                            MonitorFunc.setButtonTriggeredByEvent(btn, true);
                        }

                        break;
                        
                    case MonitorEventEvent.EVT_TYPE.ZONE_ARM:
                    case MonitorEventEvent.EVT_TYPE.ZONE_DISARM:

                        // Zone numbers are shifted by one because zone buttons are addressed from
                        // 1, as in the partition loop.
                        btn = zonesGroupBox.getButton(evt.getEvtNum() + 1);

                        if (btn != null) {
                            MonitorFunc.setButtonState(btn, evtType == MonitorEventEvent.EVT_TYPE.ZONE_ARM);
                            MonitorFunc.setButtonTriggeredByEvent(btn, true);
                        }

                        break;

                    case MonitorEventEvent.EVT_TYPE.MALFUNCTION_ON:
                    case MonitorEventEvent.EVT_TYPE.MALFUNCTION_OFF:

                        // Only malfunction 0 (power LED) and 1 (battery LED) have an LED. Any
                        // other number sets btn to null and the event is ignored.
                        switch (evt.getEvtNum())
                        {
                            case 0: btn = kb.btnLEDPow; break;
                            case 1: btn = kb.btnLEDBatt; break;
                            default: btn = null; break;
                        }

                        if (btn != null)
                        {
                            MonitorFunc.setButtonLEDState(btn, evtType == MonitorEventEvent.EVT_TYPE.MALFUNCTION_ON);
                            MonitorFunc.setButtonTriggeredByEvent(btn, true);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Sets the port box's start/stop state to true, then enables all controls that Prepare
        /// disabled.
        /// </summary>
        public override void Start()
        {
            this.portGroupBox.setStartStopSettings(true);
            MonitorFunc.enabledAllControls(this, true, true, true);
        }

        /// <summary>
        /// The culture is stored first. Layout is suspended while each direct child of pMonitor
        /// that implements IControls relocalises, then resumed once at the end.
        /// </summary>
        public override void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            this.SuspendLayout();

            foreach (Object o in this.pMonitor.Controls) {
                if (o is IControls) {
                    (o as IControls).SetLocale(cul);
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Each getter returns the instance created in InitializeComponent, so the base class works
        /// on the same controls this form displays.
        /// </summary>
        public override PortGroupBox getPortGroupBox() { return this.portGroupBox; }
        public override PowerGroupBox getPowerGroupBox() { return this.powerGroupBox; }
        public override CommunicationGroupBox getCommunicationGroupBox() { return this.communicationGroupBox; }
        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox() { return this.deviceDescriptionGroupBox; }
        public override KeyboardGroupBox getKeyboardGroupBox() { return this.keyboardGroupBox; }
        public override ZonesGroupBox getZonesGroupBox() { return this.zonesGroupBox; }
        public override InputsGroupBox getFirstInputsGroupBox() { return this.inputsFirstGroupBox; }
        public override OutsGroupBox getOutsGroupBox() { return this.outsGroupBox; }
        public override LogGroupBox getLogGroupBox() { return this.logGroupBox; }

        public override NoConnectionPanel getNoConnectionPanel() { return this.noConnectionPanel;  }
    }
}
