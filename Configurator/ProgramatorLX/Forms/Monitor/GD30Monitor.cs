/*
 * Shows a live picture of one monitored device by turning incoming monitor events into control
 * states on a fixed set of group boxes. Prepare resets the view and disables it, and Start enables
 * it and sets the port box to its start/stop state. Display is then called once per event: it
 * always refreshes the shared header fields (time, signal, error rate), then picks one branch by
 * event type. Periodic status frames set LEDs, inputs, outputs and power through the
 * IfNotTriggeredByEvent helpers, while discrete events set a control directly and mark it with
 * setButtonTriggeredByEvent, so MonitorFunc's per-button flag decides how the two sources
 * interact.
 */
using KeyboardGroupBox = Configurator.Forms.Monitor.Controls.KeyboardGroupBox;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

using ProgramatorLX.Devices;
using ProgramatorLX.Common;
using ProgramatorLX.Monitor;

using ProgramatorLX.Forms.Monitor.Controls;

namespace ProgramatorLX.Forms.Monitor
{
    public partial class GD30Monitor : MonitorFactory
    {
        /// <summary>
        /// Built from this control's runtime type in the constructor; not used by any method here.
        /// </summary>
        protected ComponentResourceManager resManager;
        /// <summary>
        /// Culture last applied to the view: the thread's UI culture at construction, later
        /// replaced by each SetLocale call.
        /// </summary>
        protected CultureInfo currentCul;

        public GD30Monitor()
        {
            // Must run first, because every line after it and every override below uses the child
            // controls it creates.
            InitializeComponent();

            resManager = new ComponentResourceManager(this.GetType());
            currentCul = Thread.CurrentThread.CurrentUICulture;
        }

        public override void Prepare()
        {
            // Disables the whole view until Start is called; the three flags are passed through to
            // MonitorFunc unchanged.
            MonitorFunc.enabledAllControls(this, false, true, true);
            
            // reset monitor interface
            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;
            // Resets the battery bar to its lowest value and shows the "no voltage" resource text
            // until the first status frame arrives.
            powerGroupBox.prgBattery2.Value = powerGroupBox.prgBattery2.Minimum;
            powerGroupBox.prgBattery2.Text = frmProgLX.ResourceConstans.DMVoltageNone;

            // Puts the two fixed idle lines on the simulated keypad display.
            keyboardGroupBox.setTextOnDisplay("GD30", "© Copyright VALNOTEC");
            // Left-side buttons are treated as LEDs and switched off; right-side buttons are the
            // keypad keys and are drawn released.
            foreach (Button btn in keyboardGroupBox.getLeftButtons()) MonitorFunc.setButtonLEDState(btn, false);
            foreach (Button btn in keyboardGroupBox.getRightButtons()) MonitorFunc.setButtonStateGD30Keypad(btn, false);
        }

        /// <summary>
        /// Applies one event to the view; must run on the UI thread because it writes control
        /// properties directly.
        /// </summary>
        public override void Display(MonitorEvent mevent)
        {
            // Short local aliases for the two boxes used most in the branches below.
            KeyboardGroupBox kbGroupBox = keyboardGroupBox;
            InputsOutputsGroupBox ioGroupBox = inputsOutputsGroupBox;

            // Any event, of any type, proves the link is alive, so the no-connection overlay is
            // hidden first.
            noConnectionPanel.Visible = false; //HIDE NO CONNECTION PANEL ON EVENT!

            // Stamped in UTC on every event before any branch, so the timestamp is updated even
            // for types with no branch here.
            _deviceMonitorLastEventDate = DateTime.UtcNow; //ALWAYS FOR EVENTS!

            // Device time to the second plus hundredths padded to two digits, so a hundredths
            // value of 7 shows as ".07".
            deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");
            // 99 is treated as "no reading" and gives an empty bar. Otherwise the reading is
            // scaled to the bar's range with integer math, multiplying before dividing to keep
            // precision: with Maximum 100 and a reading of 16 the bar shows 100*16/32 = 50.
            communicationGroupBox.prgGSMRange.Value = (mevent.getSQ == 99 ? 0 : (communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ / 32) );
            // The same 99 value means "no reading" for the error rate and is shown as "--".
            communicationGroupBox.txtGSMBER.Text = (mevent.getBER == 99 ? "--" : mevent.getBER.ToString());

            // Type checks run in this order and only the first match is applied, so a type
            // matching two of them is handled by the earlier branch.
            if (mevent is MonitorEventStatus)
            {
                // Status frame with 16-bit masks. The MultiStatus branch below repeats this logic
                // with wider masks, so a change here must be made there too.
                MonitorEventStatus statEvent = mevent as MonitorEventStatus;

                ushort inputs = statEvent.getInputs();
                // Each LED uses a pair of bits in this mask: the higher bit means blink and takes
                // priority, and the lower bit means steady on or off.
                ushort locks = statEvent.getLocks();
                ushort outputs = statEvent.getOutputs();
                ushort tampers = statEvent.getInputTampers();

                // LEDS
                if ((locks & 2) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDArm);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDArm, (locks & 1) != 0);
                // Bits 8/4 drive the connection LED in the same blink-then-steady way.
                if ((locks & 8) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDConn);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDConn, (locks & 4) != 0);
                // Bits 32/16 drive the battery LED.
                if ((locks & 32) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDBatt);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDBatt, (locks & 16) != 0);
                // Bits 128/64 drive the power LED.
                if ((locks & 128) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDPow);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDPow, (locks & 64) != 0);
                
                // INPUTS
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnIN1, ((inputs & 1) == 0) , ((tampers & 1) == 0));
                // A cleared bit passes true as the state argument; the tamper bit is handled the
                // same way for the second flag.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnIN2, ((inputs & 2) == 0), ((tampers & 2) == 0));
                // The tamper input uses bit 4 of both the input and tamper masks.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnINTMP, ((inputs & 4) == 0), ((tampers & 4) == 0));

                // OUTPUTS
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnOUT1, ((outputs & 1) == 0), true);
                // Outputs have no tamper line, so the second flag is always true.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnOUT2, ((outputs & 2) == 0), true);

                // POWER
                double batteryVoltage = statEvent.getBatVoltage() / 1000.0;
                // Maps 8 V to 0 and 12 V to 100 on the bar: 10.5 V gives (int)(100*2.5/4) = 62.
                // Below 8 V the result is negative and is clamped on the next line.
                int valueBatteryBar = (int) (100 * (batteryVoltage - 8) / 4);
                // Clamps into the bar's own Minimum..Maximum, so values outside 8–12 V pin the bar
                // at an end instead of being assigned out of range.
                powerGroupBox.prgBattery2.Value = valueBatteryBar < powerGroupBox.prgBattery2.Minimum ? powerGroupBox.prgBattery2.Minimum : valueBatteryBar < powerGroupBox.prgBattery2.Maximum ? valueBatteryBar : powerGroupBox.prgBattery2.Maximum;
                // Below 6 V the battery is shown as absent; between 6 and 8 V the voltage text is
                // shown while the bar stays at its minimum.
                powerGroupBox.prgBattery2.Text = (batteryVoltage >= 6 ? MonitorFunc.showVoltage(batteryVoltage) : "None");
                
                // External supply voltage, sent in millivolts like the battery voltage.
                double externalPowerVoltage = statEvent.getACVoltage() / 1000.0;
                // Maps 11 V to 0 and 14 V to 100: 12.5 V gives 50.
                int valueExternalPowerBar = (int)(100 * (externalPowerVoltage - 11) / 3);
                // Same clamping as the battery bar, with the comparisons written in the opposite
                // order.
                powerGroupBox.prgDC.Value = valueExternalPowerBar < powerGroupBox.prgDC.Maximum ? valueExternalPowerBar > powerGroupBox.prgDC.Minimum ? valueExternalPowerBar : powerGroupBox.prgDC.Minimum : powerGroupBox.prgDC.Maximum;

                // The battery indicator uses the same 6 V threshold as the "None" text above.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnBAT2, batteryVoltage >= 6);
                // The supply counts as present only when the bar value exceeds 10, which needs
                // about 11.33 V or more, since (int) truncates.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnDC, valueExternalPowerBar > 10);
            }
            else if (mevent is MonitorEventMultiStatus)
            {
                // Same decoding as the Status branch, with 32-bit masks and one extra field for
                // server connection state.
                MonitorEventMultiStatus statEvent = mevent as MonitorEventMultiStatus;

                // Only the low 8 lock bits and 3 input/tamper bits are read, so the higher bits of
                // these wider masks are ignored.
                uint inputs = statEvent.getInputs();
                uint locks = statEvent.getLocks();
                int outputs = statEvent.getOutputs();
                uint tampers = statEvent.getInputTampers();

                // LEDS
                if ((locks & 2u) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDArm);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDArm, (locks & 1u) != 0);
                // Same blink-over-steady bit pairs as in the Status branch.
                if ((locks & 8u) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDConn);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDConn, (locks & 4u) != 0);
                // Battery LED pair, as above.
                if ((locks & 32u) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDBatt);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDBatt, (locks & 16u) != 0);
                // Power LED pair, as above.
                if ((locks & 128u) != 0) MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(kbGroupBox.btnLEDPow);
                else MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(kbGroupBox.btnLEDPow, (locks & 64u) != 0);
                
                // INPUTS
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnIN1, ((inputs & 1u) == 0), ((tampers & 1u) == 0));
                // Cleared bit gives true, matching the Status branch.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnIN2, ((inputs & 2u) == 0), ((tampers & 2u) == 0));
                // Tamper input from bit 4.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnINTMP, ((inputs & 4u) == 0), ((tampers & 4u) == 0));

                // OUTPUTS
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnOUT1, ((outputs & 1) == 0), true);
                // Outputs arrive as a signed int here, but only bits 1 and 2 are tested, so the
                // sign makes no difference.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(ioGroupBox.btnOUT2, ((outputs & 2) == 0), true);

                // POWER
                double batteryVoltage = statEvent.getBatVoltage() / 1000.0;
                // Same 8–12 V battery scale as the Status branch.
                int valueBatteryBar = (int)(100 * (batteryVoltage - 8) / 4);
                // Clamped to the bar's range.
                powerGroupBox.prgBattery2.Value = valueBatteryBar < powerGroupBox.prgBattery2.Minimum ? powerGroupBox.prgBattery2.Minimum : valueBatteryBar < powerGroupBox.prgBattery2.Maximum ? valueBatteryBar : powerGroupBox.prgBattery2.Maximum;
                // Same 6 V "None" cutoff.
                powerGroupBox.prgBattery2.Text = (batteryVoltage >= 6 ? MonitorFunc.showVoltage(batteryVoltage) : "None");

                // Supply voltage in millivolts.
                double externalPowerVoltage = statEvent.getACVoltage() / 1000.0;
                // Same 11–14 V supply scale.
                int valueExternalPowerBar = (int)(100 * (externalPowerVoltage - 11) / 3);
                // Clamped to the bar's range.
                powerGroupBox.prgDC.Value = valueExternalPowerBar < powerGroupBox.prgDC.Maximum ? valueExternalPowerBar > powerGroupBox.prgDC.Minimum ? valueExternalPowerBar : powerGroupBox.prgDC.Minimum : powerGroupBox.prgDC.Maximum;

                // Same thresholds as the Status branch.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnBAT2, batteryVoltage >= 6);
                // Supply shown present above a bar value of 10.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnDC, valueExternalPowerBar > 10);

                // Any non-zero value counts as connected; only this frame type updates the server
                // indicator.
                communicationGroupBox.changeServerStatus(statEvent.getServerConn() != 0);
            }
            else if (mevent is MonitorEventDesc)
            {
                // Description frame: fills the firmware/hardware and type/serial fields and leaves
                // every other control alone.
                MonitorEventDesc descEvent = mevent as MonitorEventDesc;

                // Both versions go through the same two-step formatting and are joined as
                // "firmware/board".
                deviceDescriptionGroupBox.txtFirmwareHardware.Text = frmProgLX.parseVersionNumber(RSSnap.GetFirmware(descEvent.getFirmwareVersion())) + "/" +
                                                                     frmProgLX.parseVersionNumber(RSSnap.GetFirmware(descEvent.getBoardVersion()));

                // Product ID, product version and soft modules are cast to int for the lookup; the
                // last argument is passed as a fixed "0".
                ENDeviceType devType = Memory.LxDevice.getDeviceTypeUsingProdIDAndProdVer((int)descEvent.getProductID(), (int)descEvent.getProductVersion(), (int)descEvent.getSoftModules(),"0");

                // Shown as the enum name of the device type, then "/" and the serial number.
                deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = devType.ToString() + "/" + descEvent.getSerialNo().ToString();
            }
            else if (mevent is MonitorEventEvent)
            {
                // Discrete event: exactly one control is changed. Enum values with no case here
                // fall out of the switch with no effect, because there is no default.
                MonitorEventEvent evtEvent = mevent as MonitorEventEvent;
                // Decoded with the type-specific accessor, so the cases below use that accessor's
                // enum.
                MonitorEventEvent.EVT_TYPE_GD30 evtType = evtEvent.getEvtTypeGD30();

                switch (evtType)
                {
                    // STATE
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_ARMING:
                    // Arming-state events are accepted but change nothing on screen.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_ARMED:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_DISARMED:
                        // Ends the no-op state cases.
                        break;

                    // KEYPAD BUTTONS
                    #region Keypad buttons
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_0:
                        // Each key event draws its key as pressed and then flags it as
                        // event-driven, so MonitorFunc can tell it apart from status-driven
                        // updates.
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB0, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB0, true);
                        break;
                    // Same pressed-and-flag pair for key 1.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_1:
                        // Draw key 1 pressed.
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB1, true);
                        // Flag key 1 as event-driven.
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB1, true);
                        // Done with key 1.
                        break;
                    // Same pattern for key 2.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_2:
                        // Draw key 2 pressed.
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB2, true);
                        // Flag key 2.
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB2, true);
                        // Done with key 2.
                        break;
                    // Same pattern for key 3.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_3:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB3, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB3, true);
                        break;
                    // Same pattern for key 4.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_4:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB4, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB4, true);
                        break;
                    // Same pattern for key 5.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_5:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB5, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB5, true);
                        break;
                    // Same pattern for key 6.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_6:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB6, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB6, true);
                        break;
                    // Same pattern for key 7.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_7:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB7, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB7, true);
                        break;
                    // Same pattern for key 8.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_8:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB8, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB8, true);
                        break;
                    // Same pattern for key 9.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_9:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKB9, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKB9, true);
                        break;
                    // Star key, same pattern.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_STAR:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKBStar, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKBStar, true);
                        break;
                    // Hash key, same pattern.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_HASH:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKBHash, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKBHash, true);
                        break;
                    // Arm key, same pattern.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_ARM:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKBArm, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKBArm, true);
                        break;
                    // Disarm key, same pattern.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_DISARM:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKBDisarm, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKBDisarm, true);
                        break;
                    // Setup key, same pattern.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_SETUP:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKBSetup, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKBSetup, true);
                        break;
                    // Escape key, same pattern.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_ESCAPE:
                        MonitorFunc.setButtonStateGD30Keypad(kbGroupBox.btnKBEscape, true);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnKBEscape, true);
                        break;
                    #endregion

                    // INPUTS
                    #region INPUTS
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_1_ARM:
                    // Both events of a pair share one body; the state argument is true only for
                    // the DISARM event, so EVENT_INPUT_1_ARM passes false.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_1_DISARM:
                        // Unlike status frames, this call sets the state directly rather than
                        // through the IfNotTriggeredByEvent helper.
                        MonitorFunc.setButtonState(ioGroupBox.btnIN1, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_1_DISARM));
                        // Flags input 1 as event-driven after its state is set.
                        MonitorFunc.setButtonTriggeredByEvent(ioGroupBox.btnIN1, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_2_ARM:
                    // Same pairing for input 2: true only for DISARM.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_2_DISARM:
                        MonitorFunc.setButtonState(ioGroupBox.btnIN2, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_2_DISARM));
                        MonitorFunc.setButtonTriggeredByEvent(ioGroupBox.btnIN2, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_T_ARM:
                    // Same pairing for the tamper input.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_T_DISARM:
                        MonitorFunc.setButtonState(ioGroupBox.btnINTMP, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_T_DISARM));
                        MonitorFunc.setButtonTriggeredByEvent(ioGroupBox.btnINTMP, true);
                        break;
                    #endregion

                    // OUTPUTS
                    #region OUTPUTS
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_1_ON:
                    // The state argument is true for the OFF event and false for ON, matching the
                    // cleared-bit-gives-true rule in the status branches.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_1_OFF:
                        MonitorFunc.setButtonState(ioGroupBox.btnOUT1, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_1_OFF));
                        MonitorFunc.setButtonTriggeredByEvent(ioGroupBox.btnOUT1, true);
                        break;

                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_2_ON:
                    // Same OFF-gives-true rule for output 2.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_2_OFF:
                        MonitorFunc.setButtonState(ioGroupBox.btnOUT2, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_2_OFF));
                        MonitorFunc.setButtonTriggeredByEvent(ioGroupBox.btnOUT2, true);
                        break;
                    #endregion

                    // LEDS
                    #region EVENT LEDS
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_ON:
                    // For LEDs the rule is the other way round: true means lit, so the ON event
                    // passes true.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_OFF:
                        MonitorFunc.setButtonLEDState(kbGroupBox.btnLEDArm, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_ON));
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDArm, true);
                        break;

                    // Blink has its own event and helper instead of a state flag.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_BLINK:
                        MonitorFunc.setButtonBlinkState(kbGroupBox.btnLEDArm);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDArm, true);
                        break;

                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_ON:
                    // Battery LED: true only for the ON event.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_OFF:
                        MonitorFunc.setButtonLEDState(kbGroupBox.btnLEDBatt, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_ON));
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDBatt, true);
                        break;

                    // Battery LED blink.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_BLINK:
                        MonitorFunc.setButtonBlinkState(kbGroupBox.btnLEDBatt);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDBatt, true);
                        break;

                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_ON:
                    // Connection LED: true only for the ON event.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_OFF:
                        MonitorFunc.setButtonLEDState(kbGroupBox.btnLEDConn, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_ON));
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDConn, true);
                        break;

                    // Connection LED blink.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_BLINK:
                        MonitorFunc.setButtonBlinkState(kbGroupBox.btnLEDConn);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDConn, true);
                        break;

                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_ON:
                    // Power LED: true only for the ON event.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_OFF:
                        MonitorFunc.setButtonLEDState(kbGroupBox.btnLEDPow, (evtType == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_ON));
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDPow, true);
                        break;

                    // Power LED blink.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_BLINK:
                        MonitorFunc.setButtonBlinkState(kbGroupBox.btnLEDPow);
                        MonitorFunc.setButtonTriggeredByEvent(kbGroupBox.btnLEDPow, true);
                        break;
                    #endregion
                }
            }
        }

        /// <summary>
        /// Sets the port box to its start/stop state and re-enables the controls that Prepare
        /// disabled.
        /// </summary>
        public override void Start()
        {
            portGroupBox.setStartStopSettings(true);
            MonitorFunc.enabledAllControls(this, true, true, true);
        }

        /// <summary>
        /// Stores the culture, then asks each direct child of pMonitor that implements IControls to
        /// relabel itself; children that don't implement it and deeper nested controls are not
        /// visited here.
        /// </summary>
        public override void SetLocale(CultureInfo cul)
        {
            currentCul = cul;

            // Layout is suspended so the relabelling of all boxes is laid out once, when layout
            // resumes.
            this.SuspendLayout();
            
            foreach (Object control in pMonitor.Controls)
            {
                if (control is IControls)
                    (control as IControls).SetLocale(cul);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Accessors required by the base class, each returning the child control created in
        /// InitializeComponent, so shared code can reach the boxes without knowing this layout.
        /// </summary>
        public override PortGroupBox getPortGroupBox() { return portGroupBox; }
        public override PowerGroupBox getPowerGroupBox() { return powerGroupBox; }
        public override CommunicationGroupBox getCommunicationGroupBox() { return communicationGroupBox; }
        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox() { return deviceDescriptionGroupBox; }
        public override KeyboardGroupBox getKeyboardGroupBox() { return keyboardGroupBox; }
        public override InputsOutputsGroupBox getInputsOutputsGroupBox() { return inputsOutputsGroupBox; }
        public override LogGroupBox getLogGroupBox() { return logGroupBox; }
        public override NoConnectionPanel getNoConnectionPanel() { return noConnectionPanel; }
    }
}
