/*
 * Maps a device's system option parameters onto checkboxes and numeric fields, and writes them
 * back. InitTab must run first: it stores the device model whose capability flags (Has) nearly
 * every method reads, and sets which controls are visible. PopulateGUI decodes the
 * CPX_SYSTEM_OPTIONS bitmask and several separate parameters (communication lock, history clearing
 * delay, code length, wireless loss timeouts) into the controls. CreateMemory rebuilds the same
 * parameters from the controls, writing zero bits for options the model lacks. The shared counter
 * doValidateTimeouts stops the repeat-timeout change handler from running while code itself writes
 * that field.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Configurator.Localization;
using Configurator.Logic.Common;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory.Parameters.CPX;
using Configurator.Resources;
using Configurator.Logic.Device.Memory;
using Device = Memory.Device;

namespace Configurator.Tabs.Cpx
{
    public partial class SystemOptions : UserControl, IConfigurationTab, ILocalizableControl
    {
        /// <summary>
        /// Set by InitTab; until then it is null and any method reading Has would throw.
        /// </summary>
        private IDeviceModel _DeviceModel;
        /// <summary>
        /// One hour is 3600 s × 100 hundredths = 360000; used to turn the repeat-timeout limits,
        /// kept in 10 ms units, into hours.
        /// </summary>
        private readonly UInt32 hourInCentiSeconds = 360000;
        /// <summary>
        /// Last accepted access code length; nrUpDownAccessCodeLength_ValueChanged restores it when
        /// the validator rejects a new value.
        /// </summary>
        private int codeLength;

        public int CodeLength
        {
            get { return codeLength; }
            set { codeLength = value; }
        }

        private Func<int, bool> validateCodeLength;
        /// <summary>
        /// False until SetCodeLengthValidation is called, so before that every length is accepted
        /// and validateCodeLength is never invoked.
        /// </summary>
        private bool doValidate;

        /// <summary>
        /// Nonzero while this class writes nudTimeLossWirelessRepeat itself; the ValueChanged
        /// handler then skips clamping. A counter is used so increments and decrements pair up
        /// around each write.
        /// </summary>
        private int doValidateTimeouts;

        #region Init

        public SystemOptions()
        {
            InitializeComponent();
        }

        public void InitTab(IDeviceModel deviceModel)
        {
            _DeviceModel = deviceModel;
            chkHistory.Checked = false;
            chkIgnoreAts.Checked = false;
            chkAlarmAuth.Checked = false;
            chkInterlockingDisplay.Checked = false;
            chkTempKeyboardLock.Checked = false;
            chkUserDuressCode.Checked = false;
            chkShowPartitionArmingMode.Checked = false;
            chkAlarmHistoryNotification.Checked = false;
            SetOptionsForDevice();
        }

        /// <summary>
        /// Only changes visibility and enabled state; the loaded values come later from
        /// PopulateGUI.
        /// </summary>
        public void SetOptionsForDevice()
        {
            chkAlarmAuth.Visible = _DeviceModel.Has.AlarmAuth;
            chkInterlockingDisplay.Visible = _DeviceModel.Has.InterlockingDisplay;
            chkTempKeyboardLock.Visible = _DeviceModel.Has.TempKeyboardLock;
            chkUserDuressCode.Visible = _DeviceModel.Has.UserDuressCode;

            chkShowPartitionArmingMode.Enabled = true;
            // Both branches of the setup method leave the box checked: enabled when the model has
            // the feature, locked when it does not.
            chkShowPartitionModeSetup(_DeviceModel.Has.ShowPartitionArmingMode);

            chkPremisesLock.Visible = _DeviceModel.Has.PremisesLock;
            chkDefaultsRestoralLock.Visible = _DeviceModel.Has.DefaultsRestoralLock;
            chkQuickArming.Visible = _DeviceModel.Has.QuickArming;
            chkCommunicationLock.Visible = _DeviceModel.Has.CommunicationLock;

            lblAccessCodeLength.Visible = _DeviceModel.Has.AccessCodeLength;
            nrUpDownAccessCodeLength.Visible = _DeviceModel.Has.AccessCodeLength;

            // One flag shows or hides all six wireless loss-timeout controls together.
            Boolean has = _DeviceModel.Has.WirelessDevicesAndIsBDevice;
            lblTimeLossWireless.Visible = has;
            nudTimeLossWireless.Visible = has;
            lblTimeLossWirelessHour.Visible = has;
            chkTimeLossWirelessRepeat.Visible = has;
            nudTimeLossWirelessRepeat.Visible = has;
            lblTimeLossWirelessRepeatHour.Visible = has;
            chkArmingImpossibleOnFailure.Visible = _DeviceModel.Has.PreventArming;
        }

        /// <summary>
        /// When the installer code is in use the communication lock box is read-only.
        /// </summary>
        public void SetOptionsForUserType(bool installerCodeUsed)
        {
            chkCommunicationLock.Enabled = !installerCodeUsed;
        }

        public void InitLocale(CultureInfo cu)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The two texts are assigned after LocalizationManager runs so these LocalResource strings
        /// replace whatever it set.
        /// </summary>
        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
            chkDefaultsRestoralLock.Text = LocalResource.DefaultsRestoralLock;
            chkCommunicationLock.Text = LocalResource.CommunicationLock;
        }

        /// <summary>
        /// Each parameter object is built with 0 and then filled by GetParam; the system options
        /// word is read once and tested bit by bit below.
        /// </summary>
        public void PopulateGUI(Memory.Device device)
        {
            var opts = new CPX_SYSTEM_OPTIONS(0);
            device.GetParam(opts);
            var commLock = new CPX_COMMUNICATION_LOCK(0);
            device.GetParam(commLock);
            var historyClearingDelay = new ALARM_HISTORY_CLEARING_DELAY(0);
            device.GetParam(historyClearingDelay);

            UInt32 value = opts.Get();
            chkHistory.Checked = (value & CPX_SYSTEM_OPTIONS.SHOW_FAILURES_HISTORY_MSK) != 0;
            
            Functions.GetBitParam(device, new OPT_IGNORE_ATS(false), ref chkIgnoreAts);
            // Options the model lacks are shown unchecked whatever their bit holds, which matches
            // CreateMemory writing 0 for them.
            chkAlarmAuth.Checked = _DeviceModel.Has.AlarmAuth && ((value & CPX_SYSTEM_OPTIONS.ALARM_ACCES_AUTH_MSK) != 0);
            chkInterlockingDisplay.Checked = _DeviceModel.Has.InterlockingDisplay && ((value & CPX_SYSTEM_OPTIONS.INTERLOCKING_DISPLAY_MSK) != 0);
            chkTempKeyboardLock.Checked = _DeviceModel.Has.TempKeyboardLock && ((value & CPX_SYSTEM_OPTIONS.TEMP_KEYB_LOCK_MSK) != 0);
            chkUserDuressCode.Checked = _DeviceModel.Has.UserDuressCode && ((value & CPX_SYSTEM_OPTIONS.DURESS_ENABLED) != 0);
            // On models without the feature the bit is ignored and the box stays checked.
            chkShowPartitionModeSetup((value & CPX_SYSTEM_OPTIONS.SHOW_PARTITION_ARM_MODE) != 0);
            if (_DeviceModel.Has.DefaultsRestoralLock)
            {
                chkDefaultsRestoralLock.Checked = ((value & CPX_SYSTEM_OPTIONS.DEFAULTS_RESTORAL_LOCK) != 0);
            }
            if (_DeviceModel.Has.QuickArming)
            {
                chkQuickArming.Checked = ((value & CPX_SYSTEM_OPTIONS.QUICK_ARMING) != 0);
            }
            if (_DeviceModel.Has.PremisesLock)
            {
                chkPremisesLock.Checked = ((value & CPX_SYSTEM_OPTIONS.PREMISES_LOCK) != 0);
            }
            // Not gated by a capability flag, unlike the neighbouring options.
            chkConfirmArmingOnFailure.Checked = ((value & CPX_SYSTEM_OPTIONS.ARM_PREVENTION_ON_FAILURE_MSK) != 0);
            chkArmingImpossibleOnFailure.Checked = _DeviceModel.Has.PreventArming && ((value & CPX_SYSTEM_OPTIONS.ARM_IMPOSSIBLE_ON_FAILURE) != 0);
            if (_DeviceModel.Has.CommunicationLock)
            {
                // Any nonzero lock value counts as locked.
                chkCommunicationLock.Checked = commLock.Get() > 0;
            }
            if (_DeviceModel.Has.AccessCodeLength)
            {
                // Setting the control inside PopulateAccessCodeLength raises ValueChanged, which
                // may run the validator; the returned value is what the control ends on, and that
                // becomes the rollback baseline.
                codeLength = PopulateAccessCodeLength(device);
            }
            chkAlarmHistoryNotification.Visible = _DeviceModel.Has.AlarmHistoryNotification;
            panelHistoryNotification.Visible = _DeviceModel.Has.AlarmHistoryNotification;
            if (_DeviceModel.Has.AlarmHistoryNotification)
            {
                chkAlarmHistoryNotification.Checked = ((value & CPX_SYSTEM_OPTIONS.ALARM_HISTORY_CLEARING) != 0);
                panelHistoryNotification.Enabled = chkAlarmHistoryNotification.Checked;
                // NumericUpDown.Value throws when set outside Minimum..Maximum; in that case the
                // designer default of 60 seconds is used.
                try
                {
                    numUpDownHistoryNotification.Value = Functions.TenMiliSecondToSecond(historyClearingDelay.Get());
                }
                catch
                {
                    numUpDownHistoryNotification.Value = 60;
                }
            }
            // Checks the device type through DeviceHas rather than _DeviceModel, the same test
            // CreateMemoryWirelessInputLossTimeouts uses.
            if (DeviceHas.WirelessDevicesAndIsBDevice(device.getDeviceType()))
            {
                PopulateWirelessInputLossTimeouts(device);
            }
        }

        /// <summary>
        /// allowZero is true when loading, where 0 hours means repeat is off, and false for user
        /// edits, where the value is clamped. Loading: 0 → field reset to the default, disabled and
        /// unchecked; a nonzero value in range → kept, enabled and checked; nonzero out of range →
        /// default, enabled and checked. With allowZero false the if branch is always taken, so the
        /// else branch only runs for a loaded 0.
        /// </summary>
        private void InitDetectorLossRepeatTimeout(Boolean allowZero)
        {
            UInt32 valueComputed = (UInt32)nudTimeLossWirelessRepeat.Value;
            if (valueComputed > 0 | !allowZero)
            {
                var maxInHours = CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT.MAX / hourInCentiSeconds;
                var minInHours = CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT.MIN / hourInCentiSeconds;
                if (allowZero)
                {
                    // A nonzero loaded value outside the limits is replaced by the parameter's
                    // default rather than clamped.
                    if ((valueComputed < minInHours || valueComputed > maxInHours) && valueComputed != 0)
                    {
                        valueComputed = CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT.DEFAULT / hourInCentiSeconds;
                    }
                }
                else
                {
                    // User edits are clamped, e.g. stepping to 0 (the designer Minimum) is raised
                    // to minInHours; enabled state is left alone.
                    if (valueComputed < minInHours)
                    {
                        valueComputed = minInHours;
                    }
                    if (valueComputed > maxInHours)
                    {
                        valueComputed = maxInHours;
                    }
                }
                // Writing Value raises ValueChanged; the counter stops
                // ValidateDetectorLossRepeatTimeout from clamping again in the middle of this
                // write.
                doValidateTimeouts++;
                nudTimeLossWirelessRepeat.Value = valueComputed;
                doValidateTimeouts--;
                if (allowZero)
                {
                    nudTimeLossWirelessRepeat.Enabled = true;
                    lblTimeLossWirelessRepeatHour.Enabled = true;
                    chkTimeLossWirelessRepeat.Checked = true;
                    return;
                }
            }
            else
            {
                if (allowZero && valueComputed == 0)
                {
                    doValidateTimeouts++;
                    nudTimeLossWirelessRepeat.Value = CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT.DEFAULT / hourInCentiSeconds;
                    doValidateTimeouts--;
                }
                nudTimeLossWirelessRepeat.Enabled = false;
                lblTimeLossWirelessRepeatHour.Enabled = false;
                chkTimeLossWirelessRepeat.Checked = false;
            }
        }

        /// <summary>
        /// Runs on every change of the repeat field except writes made by this class while the
        /// counter is raised.
        /// </summary>
        private void ValidateDetectorLossRepeatTimeout(object sender, EventArgs e)
        {
            if (doValidateTimeouts == 0)
            {
                InitDetectorLossRepeatTimeout(false);
            }
        }

        /// <summary>
        /// CreateMemoryWirelessInputLossTimeouts writes 0 hours when this box is unchecked, so the
        /// disabled field's value is not saved.
        /// </summary>
        private void chkTimeLossWirelessRepeat_CheckedChanged(object sender, EventArgs e)
        {
            nudTimeLossWirelessRepeat.Enabled = chkTimeLossWirelessRepeat.Checked;
            lblTimeLossWirelessRepeatHour.Enabled = chkTimeLossWirelessRepeat.Checked;
        }

        /// <summary>
        /// From this call on, every change of the code length field is checked by the given
        /// predicate.
        /// </summary>
        public void SetCodeLengthValidation(Func<int, bool> validateCodeLength)
        {
            this.validateCodeLength = validateCodeLength;
            doValidate = true;
        }

        /// <summary>
        /// Returns the minimum (4) without reading when the device type lacks the parameter; a
        /// stored value outside 4..7 makes the Value setter throw and the minimum is used.
        /// </summary>
        private int PopulateAccessCodeLength(Device device)
        {
            if (!DeviceHas.AccessCodeLength(device.getDeviceType()))
            {
                return (int)nrUpDownAccessCodeLength.Minimum;
            }
            CPX_USER_CODE_LENGTH accessCodeLenParam = new CPX_USER_CODE_LENGTH(0);
            device.GetParam(accessCodeLenParam);
            try
            {
                nrUpDownAccessCodeLength.Value = accessCodeLenParam.Get();
            }
            catch
            {
                nrUpDownAccessCodeLength.Value = nrUpDownAccessCodeLength.Minimum;
            }
            return (int)nrUpDownAccessCodeLength.Value;
        }

        /// <summary>
        /// The main timeout outside 2..24 hours becomes 6, inside the field's designer limits so
        /// setting Value cannot throw. For the repeat timeout, UInt32.MaxValue is read as 0 hours,
        /// and InitDetectorLossRepeatTimeout(true) then decides the checkbox and enabled state.
        /// </summary>
        private void PopulateWirelessInputLossTimeouts(Device device)
        {
            TenMiliSeconds timeoutWireless = new TenMiliSeconds(0);
            CPX_WIRELESS_INPUT_LOSS_TIMEOUT wirelessTimeout = new CPX_WIRELESS_INPUT_LOSS_TIMEOUT(0);
            device.GetParam(wirelessTimeout, ref timeoutWireless);
            UInt32 hours = (UInt32)timeoutWireless.ToHours();
            if (hours < 2 || hours > 24)
            {
                hours = 6;
            }
            nudTimeLossWireless.Value = hours;

            TenMiliSeconds timeoutWirelessRepeat = new TenMiliSeconds(0);
            CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT wirelessTimeoutRepeat = new CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT(0);
            device.GetParam(wirelessTimeoutRepeat, ref timeoutWirelessRepeat);
            hours = (timeoutWirelessRepeat.Value == UInt32.MaxValue ? 0 : (UInt32)timeoutWirelessRepeat.ToHours());
            doValidateTimeouts++;
            Functions.SafeSetNumericUpDown(nudTimeLossWirelessRepeat, hours);
            doValidateTimeouts--;

            InitDetectorLossRepeatTimeout(true);
        }

        /// <summary>
        /// When rejected, the previous length is put back, which raises ValueChanged again with
        /// that length.
        /// </summary>
        private void nrUpDownAccessCodeLength_ValueChanged(object sender, EventArgs e)
        {
            int len = (int)nrUpDownAccessCodeLength.Value;

            if (!doValidate || validateCodeLength(len))
            {
                codeLength = len;
            }
            else
            {
                MessageBox.Show(LocalResource.badCodeLength, LocalResource.error);
                nrUpDownAccessCodeLength.Value = codeLength;
            }
        }

        #endregion

        #region Create

        /// <summary>
        /// Builds the options word by OR-ing one mask per checked box; for example, with only
        /// history and premises lock checked on a model that has PremisesLock, the word is
        /// SHOW_FAILURES_HISTORY_MSK | PREMISES_LOCK. Options gated by Has write 0 when the model
        /// lacks them; confirm arming and show partition mode are not gated.
        /// </summary>
        public void CreateMemory(Memory.Device device)
        {
            var type = device.getDeviceType();
            var value = new CPX_SYSTEM_OPTIONS((uint)((chkHistory.Checked ? CPX_SYSTEM_OPTIONS.SHOW_FAILURES_HISTORY_MSK : 0)
                | (chkConfirmArmingOnFailure.Checked ? CPX_SYSTEM_OPTIONS.ARM_PREVENTION_ON_FAILURE_MSK : 0)
                | (chkAlarmAuth.Checked && _DeviceModel.Has.AlarmAuth ? CPX_SYSTEM_OPTIONS.ALARM_ACCES_AUTH_MSK : 0)
                | (chkInterlockingDisplay.Checked && _DeviceModel.Has.InterlockingDisplay ? CPX_SYSTEM_OPTIONS.INTERLOCKING_DISPLAY_MSK : 0)
                | (chkTempKeyboardLock.Checked && _DeviceModel.Has.TempKeyboardLock ? CPX_SYSTEM_OPTIONS.TEMP_KEYB_LOCK_MSK : 0)
                | (chkUserDuressCode.Checked && _DeviceModel.Has.UserDuressCode ? CPX_SYSTEM_OPTIONS.DURESS_ENABLED : 0)
                | (chkShowPartitionArmingMode.Checked ? CPX_SYSTEM_OPTIONS.SHOW_PARTITION_ARM_MODE : 0)
                | (chkDefaultsRestoralLock.Checked && _DeviceModel.Has.DefaultsRestoralLock ? CPX_SYSTEM_OPTIONS.DEFAULTS_RESTORAL_LOCK : 0)
                | (chkQuickArming.Checked && _DeviceModel.Has.QuickArming ? CPX_SYSTEM_OPTIONS.QUICK_ARMING : 0)
                | (chkPremisesLock.Checked && _DeviceModel.Has.PremisesLock ? CPX_SYSTEM_OPTIONS.PREMISES_LOCK : 0)
                | (chkAlarmHistoryNotification.Checked && _DeviceModel.Has.AlarmHistoryNotification ? CPX_SYSTEM_OPTIONS.ALARM_HISTORY_CLEARING : 0)
                | (chkArmingImpossibleOnFailure.Checked && _DeviceModel.Has.PreventArming ? CPX_SYSTEM_OPTIONS.ARM_IMPOSSIBLE_ON_FAILURE : 0)
                ));
            device.SetParam(value);

            device.SetParam(new OPT_IGNORE_ATS(chkIgnoreAts.Checked));
            if (_DeviceModel.Has.CommunicationLock)
            {
                device.SetParam(new CPX_COMMUNICATION_LOCK((byte)(chkCommunicationLock.Checked ? 1 : 0)));
            }
            if (_DeviceModel.Has.AlarmHistoryNotification)
            {
                // The delay in seconds is converted back to 10 ms units, the unit PopulateGUI
                // converts from.
                device.SetParam(new ALARM_HISTORY_CLEARING_DELAY(Functions.SecondToTenMiliSecond(numUpDownHistoryNotification.Value)));
            }
            CreateMemoryAccessCodeLength(device);
            CreateMemoryWirelessInputLossTimeouts(device);
        }

        /// <summary>
        /// Skipped for device types without wireless detectors; both timeouts are stored in 10 ms
        /// units converted from hours.
        /// </summary>
        private void CreateMemoryWirelessInputLossTimeouts(Device device)
        {
            if (DeviceHas.WirelessDevicesAndIsBDevice(device.getDeviceType()))
            {
                TenMiliSeconds timeoutWireless = new TenMiliSeconds();
                timeoutWireless.FromHours(nudTimeLossWireless.Value);
                device.SetParam(new CPX_WIRELESS_INPUT_LOSS_TIMEOUT(timeoutWireless.Value));

                TenMiliSeconds timeoutWirelessRepeat = new TenMiliSeconds();
                timeoutWirelessRepeat.FromHours(chkTimeLossWirelessRepeat.Checked ? nudTimeLossWirelessRepeat.Value : 0);
                device.SetParam(new CPX_WIRELESS_INPUT_LOSS_REPEAT_TIMEOUT(timeoutWirelessRepeat.Value));
            }
        }

        private void CreateMemoryAccessCodeLength(Device device)
        {
            if (!DeviceHas.AccessCodeLength(device.getDeviceType()))
            {
                return;
            }
            // Stored as a single byte; the field's 4..7 range fits.
            device.SetParam(new CPX_USER_CODE_LENGTH((byte)nrUpDownAccessCodeLength.Value));
        }

        /// <summary>
        /// No checks are made; the tab always reports a valid configuration.
        /// </summary>
        public bool ValidateConfig()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// On models with the feature, hiding interlocking states disables and clears the show
        /// partition mode option; unchecking re-enables it but leaves it unchecked.
        /// </summary>
        private void chkInterlockingDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (_DeviceModel.Has.ShowPartitionArmingMode)
            {
                chkShowPartitionArmingMode.Enabled = !chkInterlockingDisplay.Checked;
                chkShowPartitionArmingMode.Checked = chkShowPartitionArmingMode.Enabled ? chkShowPartitionArmingMode.Checked : false;
            }
        }

        /// <summary>
        /// On models without the feature the box is forced checked and disabled, so CreateMemory
        /// always sets SHOW_PARTITION_ARM_MODE for them.
        /// </summary>
        private void chkShowPartitionModeSetup(bool isChecked)
        {
            if (_DeviceModel.Has.ShowPartitionArmingMode)
            {
                chkShowPartitionArmingMode.Checked = isChecked;
                chkShowPartitionArmingMode.Enabled = true;
            }
            else
            {
                chkShowPartitionArmingMode.Checked = true;
                chkShowPartitionArmingMode.Enabled = false;
            }
        }

        /// <summary>
        /// The delay panel is only editable while clearing is turned on; PopulateGUI sets the same
        /// state when loading.
        /// </summary>
        private void chkAlarmHistoryNotification_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox chk = sender as CheckBox;
                panelHistoryNotification.Enabled = chk.Checked;
            }
        }

        private void nrUpDownAccessCodeLength_Leave(object sender, EventArgs e)
        {
            Functions.SetMinimumIfEmpty(sender);
        }

        private void numUpDownHistoryNotification_Leave(object sender, EventArgs e)
        {
            Functions.SetMinimumIfEmpty(sender);
        }
    }
}
