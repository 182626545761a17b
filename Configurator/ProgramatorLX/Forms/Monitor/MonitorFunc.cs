/*
 * Static helpers for the monitor screen. They find input buttons and labels in a MonitorFactory's
 * one or two input group boxes, enable or disable its group boxes together, split off a test
 * panel, convert raw readings into voltages by device type, and colour buttons to show states.
 * setButtonTriggeredByEvent stores a UTC stamp in a button's Tag. For one second after that, the
 * setters whose names end in IfNotTriggeredByEvent leave the button as it is, so a colour set for
 * an event survives state updates that arrive within that second. Every colour setter ignores a
 * null button.
 */
namespace ProgramatorLX.Forms.Monitor
{
    using ProgramatorLX.Common;
    using ProgramatorLX.Forms;
    using ProgramatorLX.Forms.Monitor.Controls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class MonitorFunc
    {
        /// <summary>
        /// True only while Tag holds a DateTime at most one second old. Stamped at T, a call at
        /// T+0.7 s compares T+1 s with now, gets &gt;= 0 and reports triggered; at T+1.2 s it
        /// reports not triggered. A Tag that is not a DateTime never counts as triggered.
        /// </summary>
        private static bool isButtonTriggeredByEvent(Button btn) =>
            btn.Tag is DateTime && (((DateTime) btn.Tag).AddSeconds(1.0).CompareTo(DateTime.UtcNow) >= 0);

        /// <summary>
        /// Maps a global input index to its button. Index 0 always goes to the first box's button
        /// 0, even when 0 lies outside that box's range. Otherwise the first box's [StartIndex,
        /// StartIndex+InputsCount) range is checked, then the optional second box's. For example, a
        /// first box with StartIndex 1 and 8 inputs covers 1..8, so index 9 goes to the second box,
        /// or null is returned. The first box must exist.
        /// </summary>
        public static Button getInputButton(MonitorFactory monitor, int index)
        {
            InputsGroupBox firstInputsGroupBox = monitor.getFirstInputsGroupBox();
            InputsGroupBox secondInputsGroupBox = monitor.getSecondInputsGroupBox();
            if (index == 0)
            {
                return firstInputsGroupBox.getButton(0);
            }
            if ((index >= firstInputsGroupBox.StartIndex) && (index < (firstInputsGroupBox.StartIndex + firstInputsGroupBox.InputsCount)))
            {
                return firstInputsGroupBox.getButton(index);
            }
            if ((secondInputsGroupBox != null) && ((index >= secondInputsGroupBox.StartIndex) && (index < (secondInputsGroupBox.StartIndex + secondInputsGroupBox.InputsCount))))
            {
                return secondInputsGroupBox.getButton(index);
            }
            return null;
        }

        /// <summary>
        /// Same range lookup as getInputButton but without the index-0 case, so index 0 yields a
        /// label only if it lies inside a box's range; null when no box covers the index.
        /// </summary>
        public static Label getInputLabel(MonitorFactory monitor, int index)
        {
            InputsGroupBox firstInputsGroupBox = monitor.getFirstInputsGroupBox();
            InputsGroupBox secondInputsGroupBox = monitor.getSecondInputsGroupBox();
            if ((index >= firstInputsGroupBox.StartIndex) && (index < (firstInputsGroupBox.StartIndex + firstInputsGroupBox.InputsCount)))
            {
                return firstInputsGroupBox.getLabel(index);
            }
            if ((secondInputsGroupBox != null) && ((index >= secondInputsGroupBox.StartIndex) && (index < (secondInputsGroupBox.StartIndex + secondInputsGroupBox.InputsCount))))
            {
                return secondInputsGroupBox.getLabel(index);
            }
            return null;
        }

        /// <summary>
        /// Sets Enabled on each group box the monitor returns, skipping null ones. withoutLog and
        /// withoutPort leave the log and port boxes in whatever state they already have instead of
        /// setting them either way.
        /// </summary>
        public static void enabledAllControls(MonitorFactory monitor, bool enabled, bool withoutLog, bool withoutPort)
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
            if ((monitor.getLogGroupBox() != null) && !withoutLog)
            {
                monitor.getLogGroupBox().Enabled = enabled;
            }
            if (monitor.getOutsGroupBox() != null)
            {
                monitor.getOutsGroupBox().Enabled = enabled;
            }
            if ((monitor.getPortGroupBox() != null) && !withoutPort)
            {
                monitor.getPortGroupBox().Enabled = enabled;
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

        /// <summary>
        /// Puts a TestGroupBox over the right half of the log group box and narrows the log box to
        /// the left half. Location and size are read before the log box shrinks. Halving is
        /// integer, so a width of 301 gives x = 150, both boxes end up 150 wide, and one pixel is
        /// dropped. The log group box must exist.
        /// </summary>
        public static void addTestControl(MonitorFactory monitor, Panel pMonitor)
        {
            TestGroupBox box = new TestGroupBox();
            int x = monitor.getLogGroupBox().Width / 2;
            box.Location = new Point(monitor.getLogGroupBox().Location.X + x, monitor.getLogGroupBox().Location.Y);
            box.Name = "testGroupBox";
            box.Size = new Size(x, monitor.getLogGroupBox().Height);
            box.TabIndex = 11;
            box.setParent(monitor);
            monitor.getLogGroupBox().Width = x;
            pMonitor.Controls.Add(box);
        }

        /// <summary>
        /// Depends on the DeviceType of the configuration held in MonitorFactory.frm. For the
        /// listed types the value is divided by 1000 (12500 gives 12.5). Others are scaled as
        /// value*3.3*10.4/2.2/1024: 512 gives 1689.6, 17571.84, 7987.2 and then 7.8.
        /// </summary>
        public static double getBatVoltage(ushort value) => 
            ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.CPX200N) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.CPX200NB) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.CPX200NW) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.CPX200NWB) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.CPX220NWB) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX2NB) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX1NB) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.PX200NB) || ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.EPX400) || (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX20B)))))))))) ? (value / 1000.0) : ((((value * 3.3) * 10.4) / 2.2) / 1024.0);

        /// <summary>
        /// The test is inverted: listed types return the raw value unchanged, and every other type
        /// is converted. The list is getBatVoltage's without LX20B, so LX20B readings are
        /// converted. Conversion is value*3.3*62.8/6.8/1024 minus 10, truncated to int, then
        /// *100/0x19 (25) in integer arithmetic. For example, 400 gives about 11.905, then 1.905,
        /// 1, 100 and 4; a value of 0 gives -10 and so -40.
        /// </summary>
        public static int calculateACVoltage(ushort value) => 
            ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.CPX200N) && ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.CPX200NB) && ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.CPX200NW) && ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.CPX200NWB) && ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.CPX220NWB) && ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.LX2NB) && ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.LX1NB) && ((MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.PX200NB) && (MonitorFactory.frm._lxConfiguration.DeviceType != ENDeviceType.EPX400))))))))) ? ((((int) (((((value * 3.3) * 62.8) / 6.8) / 1024.0) - 10.0)) * 100) / 0x19) : value;

        /// <summary>
        /// Passes tmp = true, so a false state shows red.
        /// </summary>
        public static void setButtonStateIfNotTriggeredByEvent(Button btn, bool state)
        {
            setButtonStateIfNotTriggeredByEvent(btn, state, true);
        }

        /// <summary>
        /// Skipped inside the event window. Green with black text only when both state and tmp are
        /// true; otherwise white text on red if tmp is true, or on Gainsboro if tmp is false,
        /// whatever state is. The three-argument setButtonState maps tmp the other way round.
        /// </summary>
        public static void setButtonStateIfNotTriggeredByEvent(Button btn, bool state, bool tmp)
        {
            if ((btn != null) && !isButtonTriggeredByEvent(btn))
            {
                if (state && tmp)
                {
                    btn.BackColor = Color.LawnGreen;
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
        /// Honours the event window: green when on, light gray when off, black text in both cases.
        /// </summary>
        public static void setButtonLEDStateIfNotTriggeredByEvent(Button btn, bool state)
        {
            if ((btn != null) && !isButtonTriggeredByEvent(btn))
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
        /// Orange with black text, skipped inside the event window.
        /// </summary>
        public static void setButtonLEDBlinkIfNotTriggeredByEvent(Button btn)
        {
            if ((btn != null) && !isButtonTriggeredByEvent(btn))
            {
                btn.BackColor = Color.Orange;
                btn.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Stamps the current UTC time into Tag, which opens the window checked by
        /// isButtonTriggeredByEvent. false clears Tag, so the guarded setters apply again at once.
        /// Anything else kept in Tag is overwritten.
        /// </summary>
        public static void setButtonTriggeredByEvent(Button btn, bool triggered)
        {
            if (btn != null)
            {
                btn.Tag = triggered ? (object) DateTime.UtcNow : null;
            }
        }

        /// <summary>
        /// Keypad colours, applied regardless of the event window: olive when pressed, pale
        /// goldenrod when released.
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
        /// Green when on, Gainsboro when off, black text, applied without the event-window check.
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

        /// <summary>
        /// Same colours as setButtonLEDStateIfNotTriggeredByEvent, but applied even inside the
        /// event window.
        /// </summary>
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
        /// Unguarded: a true state gives green; a false state gives Gainsboro when tmp is true and
        /// red when tmp is false, the reverse of the guarded three-argument form.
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

        /// <summary>
        /// Green for true, white on red for false, applied even inside the event window.
        /// </summary>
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
        /// Orange when locked, green when not, applied unconditionally;
        /// setButtonInputLockedIfNotTriggeredByEvent uses the same colours but respects the window.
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

        public static void setButtonInputLockedIfNotTriggeredByEvent(Button btn, bool lockState)
        {
            if ((btn != null) && !isButtonTriggeredByEvent(btn))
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
        /// One decimal place in the current culture: 7.8 gives "7.8V" and 12 gives "12.0V".
        /// </summary>
        public static string showVoltage(double voltage) => 
            string.Format("{0:0.0}", voltage) + "V";

        /// <summary>
        /// Up to two decimals with trailing zeros dropped: 12 gives "12V" and 7.25 gives "7.25V".
        /// </summary>
        public static string showVoltage2Digits(double voltage) => 
            string.Format("{0:0.##}", voltage) + "V";
    }
}
