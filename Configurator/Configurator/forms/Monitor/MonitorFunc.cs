/*
 * Static helpers shared by the monitor views. They find input buttons and labels across the two
 * inputs boxes, enable or disable every group box, split the log area to add a test box, colour
 * buttons for states, and convert raw readings to volts. An event-driven update stamps a button's
 * Tag with the UTC time, and the IfNotTriggeredByEvent setters skip buttons stamped less than one
 * second ago, so a polled state does not at once overwrite an event's colour. The voltage helpers
 * read the device type through MonitorFactory.frm.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Configurator.Forms.Monitor.Controls;
using Configurator.Forms.Monitor;
using Configurator.Logic.Device;

namespace Configurator.Forms.Monitor
{
    /// <summary>
    /// Holds no state; every helper is static and works on buttons or a monitor passed in.
    /// </summary>
    class MonitorFunc
    {
        /// <summary>
        /// A Tag that is null or not a DateTime counts as not triggered; a stamp at time T protects
        /// the button until T plus one second.
        /// </summary>
        static bool isButtonTriggeredByEvent(Button btn)
        {
            var triggerTime = btn.Tag as DateTime?;

            if (triggerTime != null)
            {
                var time = (DateTime)triggerTime;
                time = time.AddSeconds(1);
                return time.CompareTo(DateTime.UtcNow) >= 0;
            }
            return false;
        }

        /// <summary>
        /// Index 0 always maps to the first box's button 0. Other indexes go to whichever box
        /// covers the range from StartIndex up to, but not including, StartIndex plus InputsCount.
        /// With StartIndex 1 and 8 inputs that is 1 to 8. Out-of-range indexes give null, which
        /// every setter below ignores. The first box must exist.
        /// </summary>
        public static Button getInputButton(MonitorFactory monitor, int index)
        {
            InputsGroupBox first = monitor.getFirstInputsGroupBox();
            InputsGroupBox second = monitor.getSecondInputsGroupBox();

            if (index == 0)
            {
                return first.getButton(0);
            }
            if (index >= first.StartIndex && index < first.StartIndex + first.InputsCount)
            {
                return first.getButton(index);
            }
            if (second != null && index >= second.StartIndex && index < second.StartIndex + second.InputsCount)
            {
                return second.getButton(index);
            }
            return null;
        }

        /// <summary>
        /// Same range lookup as getInputButton but without the index-0 shortcut, so index 0
        /// resolves only if a box's range includes it.
        /// </summary>
        public static Label getInputLabel(MonitorFactory monitor, int index)
        {
            InputsGroupBox first = monitor.getFirstInputsGroupBox();
            InputsGroupBox second = monitor.getSecondInputsGroupBox();

            if (index >= first.StartIndex && index < first.StartIndex + first.InputsCount)
            {
                return first.getLabel(index);
            }
            if (second != null && index >= second.StartIndex && index < second.StartIndex + second.InputsCount)
            {
                return second.getLabel(index);
            }
            return null;
        }
        
        /// <summary>
        /// Sets Enabled on every group box the view has, except that the log and port boxes can be
        /// left as they are. The test box and the no-connection panel are not touched.
        /// </summary>
        public static void enabledAllControls(MonitorFactory monitor, bool enabled, bool withoutLog, bool withoutPort, Configurator.Logic.Device.IDeviceModel deviceModel = null)
        {
            if (monitor.getArmingGroupBox() != null)
            {
                monitor.getArmingGroupBox().Enabled = enabled;
            }
            if (monitor.getButtonsSensorsGroupBox() != null)
            {
                monitor.getButtonsSensorsGroupBox().Enabled = enabled;
            }
            if (monitor.getCommunicationGroupBox() != null)
            {
                monitor.getCommunicationGroupBox().Enabled = enabled;
            }
            if (monitor.getDeviceDescriptionGroupBox() != null)
            {
                monitor.getDeviceDescriptionGroupBox().Enabled = enabled;
            }
            if (monitor.getGSMModemGroupBox() != null)
            {
                monitor.getGSMModemGroupBox().Enabled = enabled;
            }
            if (monitor.getFirstInputsGroupBox() != null)
            {
                monitor.getFirstInputsGroupBox().Enabled = enabled;
            }
            if (monitor.getSecondInputsGroupBox() != null)
            {
                monitor.getSecondInputsGroupBox().Enabled = enabled;
            }
            if (monitor.getInputsOutputsGroupBox() != null)
            {
                monitor.getInputsOutputsGroupBox().Enabled = enabled;
            }
            if (monitor.getKeyboardGroupBox() != null)
            {
                monitor.getKeyboardGroupBox().Enabled = enabled;
            }
            if (monitor.getLogGroupBox() != null && !withoutLog)
            {
                monitor.getLogGroupBox().Enabled = enabled;
            }
            if (monitor.getOutsGroupBox() != null)
            {
                monitor.getOutsGroupBox().Enabled = enabled;
            }
            if (monitor.getPortGroupBox() != null && !withoutPort)
            {
                monitor.getPortGroupBox().Enabled = enabled;
            }
            // Runs whenever the view has a port box, whether or not it is excluded, and with a
            // null model when none is given.
            if (monitor.getPortGroupBox() != null)
            {
                monitor.getPortGroupBox().PrepareForDevice(deviceModel);
            }
            if (monitor.getPowerGroupBox() != null)
            {
                monitor.getPowerGroupBox().Enabled = enabled;
            }
            if (monitor.getZonesGroupBox() != null)
            {
                monitor.getZonesGroupBox().Enabled = enabled;
            }
        }

        public static void addTestControl(MonitorFactory monitor, Panel pMonitor)
        {
            TestGroupBox testGroupBox = new TestGroupBox();
            // Splits the log area in two: the test box takes the right half at the same height. A
            // log box 600 wide at X 10 gives a test box at X 310, and both end up 300 wide; an odd
            // width loses one pixel.
            int new_x = monitor.getLogGroupBox().Width / 2;
            testGroupBox.Location = new Point(monitor.getLogGroupBox().Location.X + new_x, monitor.getLogGroupBox().Location.Y);
            testGroupBox.Name = "testGroupBox";
            testGroupBox.Size = new Size(new_x, monitor.getLogGroupBox().Height);
            testGroupBox.TabIndex = 11;
            // The box is added to the panel rather than the monitor, so setParent is what gives it
            // the monitor.
            testGroupBox.setParent(monitor);
            monitor.getLogGroupBox().Width = new_x;
            pMonitor.Controls.Add(testGroupBox);
        }

        /// <summary>
        /// Passes tmp as true, giving green for on and red for off.
        /// </summary>
        public static void setButtonStateIfNotTriggeredByEvent(Button btn, bool state)
        {
            setButtonStateIfNotTriggeredByEvent(btn, state, true);
        }

        /// <summary>
        /// With tmp true: green with black text when state is true, red with white text when it is
        /// false. With tmp false the state is ignored and the button turns grey with white text.
        /// </summary>
        public static void setButtonStateIfNotTriggeredByEvent(Button btn, bool state, bool tmp)
        {
            if (btn != null && !isButtonTriggeredByEvent(btn))
            {
                if (state && tmp)
                {
                    btn.BackColor = tmp ? Color.LawnGreen : Color.Gainsboro;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = tmp ? Color.Red : Color.Gainsboro;
                    btn.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// LED style: green when on, light grey when off, black text either way.
        /// </summary>
        public static void setButtonLEDStateIfNotTriggeredByEvent(Button btn, bool state)
        {
            if (btn != null && !isButtonTriggeredByEvent(btn))
            {
                if (state)
                {
                    btn.BackColor = Color.LawnGreen;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = Color.LightGray;
                    btn.ForeColor = Color.Black;
                }
            }
        }

        public static void setButtonLEDBlinkIfNotTriggeredByEvent(Button btn)
        {
            if (btn != null && !isButtonTriggeredByEvent(btn))
            {
                btn.BackColor = Color.Orange;
                btn.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// True stamps the current UTC time and blocks the IfNotTriggeredByEvent setters for one
        /// second; false clears the stamp so the next polled update applies at once.
        /// </summary>
        public static void setButtonTriggeredByEvent(Button btn, bool triggered)
        {
            if (btn != null)
            {                
                if (!triggered)
                {
                    btn.Tag = null;
                }
                else
                {
                    btn.Tag = DateTime.UtcNow;
                }
            }
        }
        /// <summary>
        /// Keypad style that ignores event stamps: olive when pressed, pale goldenrod when
        /// released.
        /// </summary>
        public static void setButtonStateGD30Keypad(Button btn, bool pressed)
        {
            if (btn != null)
            {
                if (pressed)
                {
                    btn.BackColor = Color.Olive;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = Color.PaleGoldenrod;
                    btn.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Ignores event stamps: green when on, grey when off.
        /// </summary>
        public static void setButtonStateGray(Button btn, bool state)
        {
            if (btn != null)
            {
                if (state)
                {
                    btn.BackColor = Color.LawnGreen;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = Color.Gainsboro;
                    btn.ForeColor = Color.Black;
                }
            }
        }

        public static void setButtonLEDState(Button btn, bool state)
        {
            if (btn != null)
            {
                if (state)
                {
                    btn.BackColor = Color.LawnGreen;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = Color.LightGray;
                    btn.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Off shows grey when tmp is true and red when tmp is false, with white text in both
        /// cases; on is green with black text.
        /// </summary>
        public static void setButtonState(Button btn, bool state, bool tmp)
        {
            if (btn != null)
            {
                if (state)
                {
                    btn.BackColor = Color.LawnGreen;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = tmp ? Color.Gainsboro : Color.Red;
                    btn.ForeColor = Color.White;
                }
            }
        }

        public static void setButtonBlinkState(Button btn)
        {
            if (btn != null)
            {
                btn.BackColor = Color.Orange;
                btn.ForeColor = Color.Black;
            }
        }

        public static void setButtonState(Button btn, bool state)
        {
            if (btn != null)
            {
                if (state)
                {
                    btn.BackColor = Color.LawnGreen;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = Color.Red;
                    btn.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Ignores event stamps: orange when locked, green when unlocked.
        /// </summary>
        public static void setButtonLock(Button btn, bool lockState)
        {
            if (btn != null)
            {
                if (lockState)
                {
                    btn.BackColor = Color.Orange;
                    btn.ForeColor = Color.Black;
                }
                else
                {
                    btn.BackColor = Color.LawnGreen;
                    btn.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Same colours as setButtonLock, but skipped while an event stamp is fresh.
        /// </summary>
        public static void setButtonInputLockedIfNotTriggeredByEvent(Button btn, bool lockState)
        {
            if (btn != null && !isButtonTriggeredByEvent(btn))
            {
                if (lockState)
                {
                    btn.BackColor = Color.Orange;
                    btn.ForeColor = Color.Black;
                }

                else
                {
                    btn.BackColor = Color.LawnGreen;
                    btn.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// This and the next three border setters differ only in colour: yellow for service, orange
        /// for malfunction, red for both, black for neither. FlatAppearance takes effect only when
        /// the button's FlatStyle is Flat.
        /// </summary>
        public static void setButtonServiceState(Button btn)
        {
            if (btn != null)
            {
                btn.FlatAppearance.BorderColor = Color.Yellow;
                btn.FlatAppearance.BorderSize = 1;
            }
        }

        public static void setButtonMalfunctionState(Button btn)
        {
            if (btn != null)
            {
                btn.FlatAppearance.BorderColor = Color.Orange;
                btn.FlatAppearance.BorderSize = 1;
            }
        }

        public static void setButtonMalfunctionAndServiceState(Button btn)
        {
            if (btn != null)
            {
                btn.FlatAppearance.BorderColor = Color.Red;
                btn.FlatAppearance.BorderSize = 1;
            }
        }

        public static void setButtonNoMalfunctionAndServiceState(Button btn)
        {
            if (btn != null)
            {
                btn.FlatAppearance.BorderColor = Color.Black;
                btn.FlatAppearance.BorderSize = 1;
            }
        }

        /// <summary>
        /// The listed types report millivolts, so 12600 gives 12.6. Any other type is scaled by 3.3
        /// × 10.4 / 2.2 / 1024, about 0.01523 per count, so 800 gives about 12.19.
        /// </summary>
        public static double getBatVoltage(UInt16 value)
        {
            switch (MonitorFactory.frm._lxConfiguration.DeviceType)
            {
                case DeviceType.GD_48:
                case DeviceType.GD_48_SMART:
                case DeviceType.GD_464:
                case DeviceType.GD_464_SMART:
                case DeviceType.GD_464_PLUS:
                case DeviceType.GD_464_PLUS_SMART:
                case DeviceType.iqHOMEsmart:
                case DeviceType.iqHUB2:
                case DeviceType.iqSMART:
                case DeviceType.iqSMART2:
                case DeviceType.iqHUB:
                case DeviceType.iqHOMEplus:
                case DeviceType.iqHOMEplusSmart:
                    return value / 1000.0;
                default:
                    return (value * 3.3 * 10.399999999999999 / 2.2) / 1024.0;
            }
        }

        /// <summary>
        /// The listed types pass the value through unchanged. For other types the cast truncates
        /// before the multiply by 100 and divide by 25, so results come in steps of 4. Value 600
        /// gives 17.857 − 10 = 7.857, which truncates to 7 and then becomes 28; value 0 gives −40.
        /// </summary>
        public static int calculateACVoltage(UInt16 value)
        {
            //(3.3 * 62.8 / 6.8) * value / 1024d - 10d
            switch (MonitorFactory.frm._lxConfiguration.DeviceType)
            {
                case DeviceType.GD_48:
                case DeviceType.GD_48_SMART:
                case DeviceType.GD_464:
                case DeviceType.GD_464_SMART:
                case DeviceType.GD_464_PLUS:
                case DeviceType.GD_464_PLUS_SMART:
                case DeviceType.iqSMART:
                case DeviceType.iqSMART2:
                case DeviceType.iqHOMEsmart:
                case DeviceType.iqHUB2:
                case DeviceType.iqHUB:
                case DeviceType.iqHOMEplus:
                case DeviceType.iqHOMEplusSmart:
                    return value;
                default:
                    return (int)((value * 3.3 * 62.8) / 6.8 / 1024.0 - 10.0) * 100 / 25;
            }
        }

        /// <summary>
        /// One decimal place, using the current culture's decimal separator: 12.19 gives "12.2V".
        /// </summary>
        public static string showVoltage(double voltage)
        {
            return String.Format("{0:0.0}", voltage) + "V";
        }

        /// <summary>
        /// Up to two decimals with trailing zeros dropped: 12.5 gives "12.5V" and 12 gives "12V".
        /// </summary>
        public static string showVoltage2Digits(double voltage)
        {
            return String.Format("{0:0.##}", voltage) + "V";
        }
    }
}
