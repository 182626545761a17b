/*
 * Shows the live state of one device model in a panel of group-box controls, driven by the
 * MonitorFactory base through Prepare, Start, Display and SetLocale. Prepare puts the panel into
 * an idle look, with controls disabled and bars at their minimum, and Start enables the controls
 * again. Display is then called for each incoming MonitorEvent and branches on its runtime type.
 * Status snapshots set LEDs, inputs, outputs and voltage bars, description events fill the
 * identity fields, and discrete events change single keys, inputs, outputs or LEDs and mark each
 * one as set by an event. The getters hand each group box to the base so shared code can reach it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Configurator.Logic.Device;
using Configurator.Monitor;
using Configurator.Localization;
using Configurator.Resources;
using Configurator.Forms.Monitor.Controls;

namespace Configurator.Forms.Monitor
{
    /// <summary>
    /// Monitor view for this device. Every child control is created and placed in
    /// InitializeComponent and sits inside pMonitor.
    /// </summary>
    public class GD30Monitor : MonitorFactory
    {
        /// <summary>
        /// Designer component container released in Dispose. It stays null unless components are
        /// added to it, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Container panel the same size as the whole control. Every group box below is added to it
        /// rather than directly to this control.
        /// </summary>
        private System.Windows.Forms.Panel pMonitor;
        private PortGroupBox portGroupBox;
        private KeyboardGroupBox keyboardGroupBox;
        private InputsOutputsGroupBox inputsOutputsGroupBox;
        private DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private CommunicationGroupBox communicationGroupBox;
        private LogGroupBox logGroupBox;
        private PowerGroupBox powerGroupBox;
        /// <summary>
        /// Overlay panel that starts hidden. Display hides it again on every event, whatever the
        /// event type.
        /// </summary>
        private NoConnectionPanel noConnectionPanel;

        public GD30Monitor()
            : base()
        {
            // Creates and lays out every group box. The fields above stay null until this call
            // returns.
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Resets the view to an idle state. Start later re-enables the controls that this method
        /// disables.
        /// </summary>
        public override void Prepare()
        {
            // Disables the controls of the whole panel through the shared helper. Start makes the
            // matching call with true as the second argument.
            MonitorFunc.enabledAllControls(this, false, true, true, null);

            // Resetting to the bar's own Minimum, rather than to a literal, keeps the reset inside
            // whatever range the control defines.
            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;
            powerGroupBox.prgBattery2.Value = powerGroupBox.prgBattery2.Minimum;
            // The battery text shows the localized no-voltage string until a status event reports
            // a reading of at least 6 V.
            powerGroupBox.prgBattery2.Text = LocalResource.DMVoltageNone;

            KeyboardGroupBox box_k = keyboardGroupBox;

            // Fixed two-line text for the keypad display. Nothing in Display changes it.
            box_k.setTextOnDisplay("GD30", "© Copyright VALNOTEC");

            // Left-hand buttons are cleared with the LED helper and right-hand ones with the
            // keypad helper. These are the same two helpers Display later uses for LED events and
            // for key events.
            foreach (Button btnLeft in box_k.getLeftButtons())
            {
                MonitorFunc.setButtonLEDState(btnLeft, false);
            }
            foreach (Button btnRight in box_k.getRightButtons())
                MonitorFunc.setButtonStateGD30Keypad(btnRight, false);
        }

        /// <summary>
        /// Applies one device event to the panel. The type branches are exclusive, so an event type
        /// that matches none of them updates only the time and signal fields.
        /// </summary>
        public override void Display(MonitorEvent mevent)
        {
            KeyboardGroupBox box_k = keyboardGroupBox;
            InputsOutputsGroupBox box_i = inputsOutputsGroupBox;

            // Every event, whatever its type, hides the overlay and refreshes the inherited
            // last-event timestamp in UTC before any type-specific work.
            noConnectionPanel.Visible = false;
            _deviceMonitorLastEventDate = DateTime.UtcNow;

            DateTime eventDateTime = mevent.getDeviceTime();
            // Device time is shown to the second plus a two-digit hundredths part, so a hundredths
            // value of 2 becomes ".02".
            deviceDescriptionGroupBox.txtDeviceTime.Text = eventDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");

            // A signal value of 99 empties the bar. Other values scale linearly against 32: with a
            // Maximum of 100, a value of 16 gives 100*16/32 = 50. Multiplying before dividing
            // keeps integer precision.
            communicationGroupBox.prgGSMRange.Value = mevent.getSQ == 99 ? 0 : communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ / 32;
            // A bit error rate of 99 is shown as "--"; any other value is shown as its number.
            communicationGroupBox.txtGSMBER.Text = mevent.getBER == 99 ? "--" : mevent.getBER.ToString();

            // Single-status events carry 16-bit fields. The MultiStatus branch below repeats the
            // same decoding on wider fields and also updates the server status.
            if (mevent is MonitorEventStatus)
            {
                MonitorEventStatus mests = mevent as MonitorEventStatus;
                ushort inputs = mests.getInputs();
                ushort locks = mests.getLocks();
                ushort outputs = mests.getOutputs();
                ushort input_tampers = mests.getInputTampers();

                // Each LED uses a pair of lock bits. The higher bit of the pair selects blinking
                // and wins over the lower bit, which gives steady on or off. For example, locks =
                // 1 makes the arm LED steady on, and locks = 3 makes it blink.
                if ((locks & 2) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDArm);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDArm, (locks & 1) != 0);

                if ((locks & 8) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDConn);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDConn, (locks & 4) != 0);

                if ((locks & 32) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDBatt);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDBatt, (locks & 16) != 0);

                if ((locks & 128) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDPow);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDPow, (locks & 64) != 0);

                // A clear input bit passes true, the same value an input DISARM event passes in
                // the event branch. A clear tamper bit passes true as the third argument.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnIN1, (inputs & 1) == 0, (input_tampers & 1) == 0);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnIN2, (inputs & 2) == 0, (input_tampers & 2) == 0);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnINTMP, (inputs & 4) == 0, (input_tampers & 4) == 0);

                // Outputs have no tamper bits, so the third argument is fixed at true. A clear
                // output bit passes true, as an OUTPUT_OFF event does.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnOUT1, (outputs & 1) == 0, true);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnOUT2, (outputs & 2) == 0, true);

                // The device reports millivolts. The bar maps 8 V to 0 and 12 V to 100: 10500 mV
                // gives 10.5 V, and (int)(100*2.5/4) truncates 62.5 to 62.
                double batVoltage = (double)mests.getBatVoltage() / (double)1000.0;
                int batVoltageMapped = (int)(100 * (batVoltage - 8) / (12 - 8));
                // Clamps the mapped value into the bar's range, so readings below 8 V or above 12
                // V pin the bar at its ends.
                powerGroupBox.prgBattery2.Value = (batVoltageMapped < powerGroupBox.prgBattery2.Minimum) ? powerGroupBox.prgBattery2.Minimum : ((batVoltageMapped < powerGroupBox.prgBattery2.Maximum) ? batVoltageMapped : powerGroupBox.prgBattery2.Maximum);
                // Below 6 V the text reads as no voltage. The bar is already at its minimum for
                // anything under 8 V.
                powerGroupBox.prgBattery2.Text = (batVoltage < 6) ?
                    LocalResource.DMVoltageNone : MonitorFunc.showVoltage(batVoltage);

                // Uses the same millivolt conversion on an 11–14 V scale, so 12.5 V maps to
                // (int)(100*1.5/3) = 50.
                double acVoltage = (double)mests.getACVoltage() / (double)1000.0;
                int acVoltageMapped = (int)(100 * (acVoltage - 11) / (14 - 11));
                // Tests the bounds in the reverse order from the battery bar, with the same
                // clamping result.
                powerGroupBox.prgDC.Value = (acVoltageMapped < powerGroupBox.prgDC.Maximum) ? ((acVoltageMapped > powerGroupBox.prgDC.Minimum) ? acVoltageMapped : powerGroupBox.prgDC.Minimum) : powerGroupBox.prgDC.Maximum;

                // The battery button uses the same 6 V threshold as the text. The DC button tests
                // the unclamped mapped value above 10: 11.30 V maps to 10 and leaves it off, while
                // 11.40 V maps to 13 and turns it on.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnBAT2, (batVoltage >= 6));
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnDC, (acVoltageMapped > 10));
            }
            else if (mevent is MonitorEventMultiStatus)
            {
                MonitorEventMultiStatus mems = mevent as MonitorEventMultiStatus;
                uint inputs = mems.getInputs();
                uint locks = mems.getLocks();
                int outputs = mems.getOutputs();
                uint input_tampers = mems.getInputTampers();

                // Same bit layout as the single-status branch, tested with unsigned literals to
                // match the uint fields.
                if ((locks & 2u) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDArm);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDArm, (locks & 1u) != 0);

                if ((locks & 8u) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDConn);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDConn, (locks & 4u) != 0);

                if ((locks & 32u) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDBatt);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDBatt, (locks & 16u) != 0);

                if ((locks & 128u) != 0)
                    MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent(box_k.btnLEDPow);
                else
                    MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent(box_k.btnLEDPow, (locks & 64u) != 0);

                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnIN1, (inputs & 1u) == 0, (input_tampers & 1u) == 0);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnIN2, (inputs & 2u) == 0, (input_tampers & 2u) == 0);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnINTMP, (inputs & 4u) == 0, (input_tampers & 4u) == 0);

                // Outputs arrive as int in this event, so the masks here are signed literals.
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnOUT1, (outputs & 1) == 0, true);
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(box_i.btnOUT2, (outputs & 2) == 0, true);

                double batVoltage = (double)mems.getBatVoltage() / (double)1000.0;
                int batVoltageMapped = (int)(100 * (batVoltage - 8) / (12 - 8));
                powerGroupBox.prgBattery2.Value = (batVoltageMapped < powerGroupBox.prgBattery2.Minimum) ? powerGroupBox.prgBattery2.Minimum : ((batVoltageMapped < powerGroupBox.prgBattery2.Maximum) ? batVoltageMapped : powerGroupBox.prgBattery2.Maximum);
                powerGroupBox.prgBattery2.Text = (batVoltage < 6) ?
                    LocalResource.DMVoltageNone : MonitorFunc.showVoltage(batVoltage);

                double acVoltage = (double)mems.getACVoltage() / (double)1000.0;
                int acVoltageMapped = (int)(100 * (acVoltage - 11) / (14 - 11));
                powerGroupBox.prgDC.Value = (acVoltageMapped < powerGroupBox.prgDC.Maximum) ? ((acVoltageMapped > powerGroupBox.prgDC.Minimum) ? acVoltageMapped : powerGroupBox.prgDC.Minimum) : powerGroupBox.prgDC.Maximum;

                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnBAT2, (batVoltage >= 6));
                MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.btnDC, (acVoltageMapped > 10));

                // Only this branch updates the server indicator. Any non-zero connection value
                // counts as connected.
                communicationGroupBox.changeServerStatus(mems.getServerConn() != 0);
            }
            else if (mevent is MonitorEventDesc)
            {
                // Description events fill the identity fields only. The status, LED and voltage
                // controls are left untouched.
                MonitorEventDesc med = mevent as MonitorEventDesc;

                string productString = med.getProductID().ToString() + "/" + med.getProductVersion().ToString() + "/" + med.getSerialNo().ToString();

                // Firmware and board versions go through the same two conversions and are joined
                // as "firmware/board".
                deviceDescriptionGroupBox.txtFirmwareHardware.Text = DeviceVersion.ParseVersionNumber(Functions.GetFirmware(med.getFirmwareVersion())) + "/" + DeviceVersion.ParseVersionNumber(Functions.GetFirmware(med.getBoardVersion()));

                // The device type is recognized from the product ID, product version and soft
                // modules, with a fixed 0 as the last argument. It is shown together with the
                // serial number as "type/serial".
                DeviceType dt = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(med.getProductID(), med.getProductVersion(), med.getSoftModules(), 0);
                deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = dt.ToString() + "/" + med.getSerialNo().ToString();
            }
            else if (mevent is MonitorEventEvent)
            {
                // Each discrete event changes one control and then marks it as set by an event.
                // The status branches above update those same controls only through the
                // IfNotTriggeredByEvent helpers, which this mark is paired with.
                MonitorEventEvent.EVT_TYPE_GD30 evt_type = (mevent as MonitorEventEvent).getEvtTypeGD30();

                switch (evt_type)
                {
                    // Arming-state events return without touching any control. The arm LED is
                    // driven by its own LED events and by the status lock bits.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_ARMING:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_ARMED:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_DISARMED:
                        return;
                    // Each key event shows its key as pressed. Within this class, only Prepare
                    // calls the keypad helper with false.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_0:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB0, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB0, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_1:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB1, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB1, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_2:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB2, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB2, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_3:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB3, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB3, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_4:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB4, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB4, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_5:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB5, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB5, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_6:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB6, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB6, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_7:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB7, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB7, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_8:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB8, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB8, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_9:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKB9, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKB9, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_STAR:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKBStar, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKBStar, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_HASH:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKBHash, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKBHash, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_ARM:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKBArm, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKBArm, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_DISARM:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKBDisarm, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKBDisarm, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_SETUP:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKBSetup, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKBSetup, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_BUTTON_ESCAPE:
                        MonitorFunc.setButtonStateGD30Keypad(box_k.btnKBEscape, true);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnKBEscape, true);
                        break;
                    // ARM and DISARM share one case, and the state argument is true only for
                    // DISARM. This matches a clear input bit in status events.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_1_ARM:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_1_DISARM:
                        MonitorFunc.setButtonState(box_i.btnIN1, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_1_DISARM));
                        MonitorFunc.setButtonTriggeredByEvent(box_i.btnIN1, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_2_ARM:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_2_DISARM:
                        MonitorFunc.setButtonState(box_i.btnIN2, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_2_DISARM));
                        MonitorFunc.setButtonTriggeredByEvent(box_i.btnIN2, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_T_ARM:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_T_DISARM:
                        MonitorFunc.setButtonState(box_i.btnINTMP, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_INPUT_T_DISARM));
                        MonitorFunc.setButtonTriggeredByEvent(box_i.btnINTMP, true);
                        break;
                    // ON and OFF share one case, and OFF passes true, just as a clear output bit
                    // does in status events.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_1_ON:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_1_OFF:
                        MonitorFunc.setButtonState(box_i.btnOUT1, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_1_OFF));
                        MonitorFunc.setButtonTriggeredByEvent(box_i.btnOUT1, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_2_ON:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_2_OFF:
                        MonitorFunc.setButtonState(box_i.btnOUT2, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_OUTPUT_2_OFF));
                        MonitorFunc.setButtonTriggeredByEvent(box_i.btnOUT2, true);
                        break;
                    // For LEDs the polarity is the other way round: ON passes true, as a set lock
                    // bit does in status events.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_ON:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_OFF:
                        MonitorFunc.setButtonLEDState(box_k.btnLEDArm, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_ON));
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDArm, true);
                        break;
                    // Blink events carry no on/off value, so the blink helper takes only the
                    // button before the event mark is set.
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_ARMED_BLINK:
                        MonitorFunc.setButtonBlinkState(box_k.btnLEDArm);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDArm, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_ON:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_OFF:
                        MonitorFunc.setButtonLEDState(box_k.btnLEDBatt, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_ON));
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDBatt, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_BATT_BLINK:
                        MonitorFunc.setButtonBlinkState(box_k.btnLEDBatt);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDBatt, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_ON:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_OFF:
                        MonitorFunc.setButtonLEDState(box_k.btnLEDConn, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_ON));
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDConn, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_CONN_BLINK:
                        MonitorFunc.setButtonBlinkState(box_k.btnLEDConn);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDConn, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_ON:
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_OFF:
                        MonitorFunc.setButtonLEDState(box_k.btnLEDPow, (evt_type == MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_ON));
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDPow, true);
                        break;
                    case MonitorEventEvent.EVT_TYPE_GD30.EVENT_LED_POWER_BLINK:
                        MonitorFunc.setButtonBlinkState(box_k.btnLEDPow);
                        MonitorFunc.setButtonTriggeredByEvent(box_k.btnLEDPow, true);
                        break;
                }
            }
        }

        /// <summary>
        /// Puts the port box into its running state and re-enables the controls that Prepare
        /// disabled.
        /// </summary>
        public override void Start()
        {
            portGroupBox.setStartStopSettings(true);
            MonitorFunc.enabledAllControls(this, true, true, true, null);
        }

        /// <summary>
        /// Applies the current locale to this control's texts through the shared localization
        /// manager.
        /// </summary>
        public override void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Accessors that let the base class and shared helpers reach each group box of this
        /// layout.
        /// </summary>
        public override PortGroupBox getPortGroupBox() { return portGroupBox; }
        public override PowerGroupBox getPowerGroupBox() { return powerGroupBox; }
        public override CommunicationGroupBox getCommunicationGroupBox() { return communicationGroupBox; }
        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox() { return deviceDescriptionGroupBox; }
        public override KeyboardGroupBox getKeyboardGroupBox() { return keyboardGroupBox; }
        public override InputsOutputsGroupBox getInputsOutputsGroupBox() { return inputsOutputsGroupBox; }
        public override LogGroupBox getLogGroupBox() { return logGroupBox; }
        public override NoConnectionPanel getNoConnectionPanel() { return noConnectionPanel; }
        /// <summary>
        /// Disposes the designer components only on explicit disposal (disposing is true), then
        /// always defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            pMonitor = new System.Windows.Forms.Panel();
            this.noConnectionPanel = new Configurator.Forms.Monitor.Controls.NoConnectionPanel();
            this.powerGroupBox = new Configurator.Forms.Monitor.Controls.PowerGroupBox();
            this.logGroupBox = new Configurator.Forms.Monitor.Controls.LogGroupBox();
            this.communicationGroupBox = new Configurator.Forms.Monitor.Controls.CommunicationGroupBox();
            this.portGroupBox = new Configurator.Forms.Monitor.Controls.PortGroupBox();
            this.keyboardGroupBox = new Configurator.Forms.Monitor.Controls.KeyboardGroupBox();
            this.inputsOutputsGroupBox = new Configurator.Forms.Monitor.Controls.InputsOutputsGroupBox();
            this.deviceDescriptionGroupBox = new Configurator.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            pMonitor.SuspendLayout();
            this.SuspendLayout();
            //
            // pMonitor
            //
            pMonitor.Controls.Add(this.noConnectionPanel);
            pMonitor.Controls.Add(this.powerGroupBox);
            pMonitor.Controls.Add(this.logGroupBox);
            pMonitor.Controls.Add(this.communicationGroupBox);
            pMonitor.Controls.Add(this.portGroupBox);
            pMonitor.Controls.Add(this.keyboardGroupBox);
            pMonitor.Controls.Add(this.inputsOutputsGroupBox);
            pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            pMonitor.Location = new System.Drawing.Point(0, 0);
            pMonitor.Name = "pMonitor";
            pMonitor.Size = new System.Drawing.Size(620, 468);
            pMonitor.TabIndex = 0;
            // 
            // noConnectionPanel
            // 
            this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
            this.noConnectionPanel.Name = "noConnectionPanel";
            this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
            this.noConnectionPanel.TabIndex = 8;
            this.noConnectionPanel.Visible = false;
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(5, 132);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(130, 68);
            this.powerGroupBox.TabIndex = 4;
            this.powerGroupBox.WithAC = false;
            this.powerGroupBox.WithBAT = false;
            this.powerGroupBox.WithBAT2 = true;
            this.powerGroupBox.WithCharger = false;
            this.powerGroupBox.WithDC = true;
            this.powerGroupBox.WithPSTN = false;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 206);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(612, 259);
            this.logGroupBox.TabIndex = 7;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(141, 132);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(200, 68);
            this.communicationGroupBox.TabIndex = 5;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 4);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(222, 68);
            this.portGroupBox.TabIndex = 1;
            // 
            // keyboardGroupBox
            // 
            this.keyboardGroupBox.Location = new System.Drawing.Point(231, 4);
            this.keyboardGroupBox.Name = "keyboardGroupBox";
            this.keyboardGroupBox.Size = new System.Drawing.Size(386, 128);
            this.keyboardGroupBox.TabIndex = 2;
            // 
            // inputsOutputsGroupBox
            // 
            this.inputsOutputsGroupBox.Location = new System.Drawing.Point(5, 72);
            this.inputsOutputsGroupBox.Name = "inputsOutputsGroupBox";
            this.inputsOutputsGroupBox.Size = new System.Drawing.Size(222, 60);
            this.inputsOutputsGroupBox.TabIndex = 3;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(347, 132);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(270, 70);
            this.deviceDescriptionGroupBox.TabIndex = 6;
            this.deviceDescriptionGroupBox.WithTime = false;
            // 
            // GD30Monitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(pMonitor);
            this.Name = "GD30Monitor";
            this.Size = new System.Drawing.Size(620, 468);
            pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
