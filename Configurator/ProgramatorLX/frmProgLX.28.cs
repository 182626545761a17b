/*
 * Moves a GD30 configuration in both directions between a GD30Device parameter map and the
 * controls of this form. PopulateGUI_GD30 resets the form to defaults, then reads each parameter
 * the device holds into text boxes, spin boxes, check boxes, combo boxes and the phone and SMS
 * grid cells. CreateMemoryMapForGD30 does the reverse, building a new GD30Device from the current
 * control state with the same bit layouts and unit conversions, so a value written by one is read
 * back by the other. Two validators run before saving: one checks the older GD30 controls, the
 * other delegates to the GD30v2 user controls and stops at the first that fails. Loading keeps
 * _bLoading set while controls change and clears it, and unblocks the form, in its finally block.
 */
using Functions = Configurator.Functions;
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using Memory;
using ProgramatorLX.Localization;

namespace ProgramatorLX
{   
    public partial class frmProgLX : Form
    {       
        #region GD30v2 - params
                        
        /// <summary>
        /// Each parameter is applied only when device.GetParam reports it present, so any parameter
        /// the device lacks keeps the default set by ResetConfiguration. Errors are shown to the
        /// user rather than rethrown, and the form is unblocked and _bLoading cleared whether or
        /// not loading succeeded.
        /// </summary>
        private void PopulateGUI_GD30(GD30Device device)
        {
            // The controls of the newer generation read the device being edited from here.
            Memory.Device.ActiveInstance = device;
            try
            {
                // Stays true until the finally block, so handlers that check _bLoading can tell
                // control changes made while loading from user edits.
                _bLoading = true;
                // set defaults to fields to avoid reading values for not existed params
                this.ResetConfiguration(device.getDeviceType());

                // The helper receives a fresh parameter object, so the device is asked for the
                // value itself.
                PopulateGUI_setTxtBoxValue(device, new GD30_SERVICE_CODE(), this.txtGD30UserCode);
                GD30_PIN_CODE pCode = new GD30_PIN_CODE();
                // The short PIN wins only when it is present and non-empty; otherwise the long PIN
                // fills the same box. This mirrors CreateMemoryMapForGD30, which writes an empty
                // short PIN for PINs of 8 or more characters: saving "12345678" stores an empty
                // short PIN, so loading falls through to the long PIN and shows "12345678" again.
                if (device.GetParam(pCode) && pCode.Get() != null && pCode.Get().Length > 0)
                {
                    PopulateGUI_setTxtBoxValue(device, new GD30_PIN_CODE(), this.txtGD30PINCode);
                }
                else
                {
                    PopulateGUI_setTxtBoxValue(device, new GD30_PIN_CODE_LONG(), this.txtGD30PINCode);
                }

                // phones
                GD30_PHONE_MODE0 pm0 = new GD30_PHONE_MODE0();
                byte v;
                // Each of the nine phone rows has its own mode byte. Bit 1 drives the call column
                // (cell 2) and bit 2 the SMS column (cell 3). A value of 3 ticks both, 2 ticks
                // only SMS, and 0 clears both.
                if (device.GetParam(pm0))
                {
                    v = pm0.Get();
                    dgvGD30Phones.Rows[0].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[0].Cells[3].Value = !((v & 2) == 0); // sms
                }
                // Row index and parameter number match one to one (MODE1 to row 1, and so on), so
                // the grid must have at least nine rows or the Rows indexer throws and control
                // jumps to the catch block.
                GD30_PHONE_MODE1 pm1 = new GD30_PHONE_MODE1();
                if (device.GetParam(pm1))
                {
                    v = pm1.Get();
                    dgvGD30Phones.Rows[1].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[1].Cells[3].Value = !((v & 2) == 0); // sms
                }
                GD30_PHONE_MODE2 pm2 = new GD30_PHONE_MODE2();
                if (device.GetParam(pm2))
                {
                    v = pm2.Get();
                    dgvGD30Phones.Rows[2].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[2].Cells[3].Value = !((v & 2) == 0); // sms
                }
                GD30_PHONE_MODE3 pm3 = new GD30_PHONE_MODE3();
                if (device.GetParam(pm3))
                {
                    v = pm3.Get();
                    dgvGD30Phones.Rows[3].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[3].Cells[3].Value = !((v & 2) == 0); // sms
                }
                GD30_PHONE_MODE4 pm4 = new GD30_PHONE_MODE4();
                if (device.GetParam(pm4))
                {
                    v = pm4.Get();
                    dgvGD30Phones.Rows[4].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[4].Cells[3].Value = !((v & 2) == 0); // sms
                }
                GD30_PHONE_MODE5 pm5 = new GD30_PHONE_MODE5();
                if (device.GetParam(pm5))
                {
                    v = pm5.Get();
                    dgvGD30Phones.Rows[5].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[5].Cells[3].Value = !((v & 2) == 0); // sms
                }
                GD30_PHONE_MODE6 pm6 = new GD30_PHONE_MODE6();
                if (device.GetParam(pm6))
                {
                    v = pm6.Get();
                    dgvGD30Phones.Rows[6].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[6].Cells[3].Value = !((v & 2) == 0); // sms
                }
                GD30_PHONE_MODE7 pm7 = new GD30_PHONE_MODE7();
                if (device.GetParam(pm7))
                {
                    v = pm7.Get();
                    dgvGD30Phones.Rows[7].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[7].Cells[3].Value = !((v & 2) == 0); // sms
                }
                GD30_PHONE_MODE8 pm8 = new GD30_PHONE_MODE8();
                if (device.GetParam(pm8))
                {
                    v = pm8.Get();
                    dgvGD30Phones.Rows[8].Cells[2].Value = !((v & 1) == 0); // call
                    dgvGD30Phones.Rows[8].Cells[3].Value = !((v & 2) == 0); // sms
                }

                GD30_CONFIRMATION_KEY ck = new GD30_CONFIRMATION_KEY();
                // The stored key is used as a combo index only if it is within the list, so an
                // out-of-range byte leaves the default selection instead of throwing.
                if (device.GetParam(ck) && ck.Get() < this.cmbGD30MsgAckKey.Items.Count)
                {
                    this.cmbGD30MsgAckKey.SelectedIndex = ck.Get();
                }
                // The three delays go through the time helper, which converts the stored time into
                // seconds for the spin box; CreateMemoryMapForGD30 converts back with
                // SecondToTenMiliSecond.
                PopulateGUI_setNumericUpDownValue_TimeMS2S(
                    device,
                    new GD30_EXIT_TIMEOUT(),
                    this.nudGD30ArmDelay);
                PopulateGUI_setNumericUpDownValue_TimeMS2S(
                    device,
                    new GD30_ENTRY0_TIMEOUT(),
                    this.nudGD30DisarmDelay1);
                PopulateGUI_setNumericUpDownValue_TimeMS2S(
                    device,
                    new GD30_ENTRY1_TIMEOUT(),
                    this.nudGD30DisarmDelay2);
                // input type
                GD30_INPUTS_TYPE inpType = new GD30_INPUTS_TYPE();
                UInt32 v2;
                // Input types share one word. Value 2 belongs to input 1 and value 8 to input 2,
                // and a set bit selects combo index 0, a clear bit index 1. A stored 10 selects
                // index 0 for both; a stored 2 gives input 1 index 0 and input 2 index 1.
                if (device.GetParam(inpType))
                {
                    v2 = inpType.Get();
                    this.cmbGD30Input1Type.SelectedIndex = ((v2 & (UInt32)2) == (UInt32)2 ? 0 : 1);
                    this.cmbGD30Input2Type.SelectedIndex = ((v2 & (UInt32)8) == (UInt32)8 ? 0 : 1);
                }

                PopulateGUI_setNumericUpDownValue(device, new GD30_PHONE_CONNECTION_ATTEMPTS(), this.nudGD30DialAttempts);
                PopulateGUI_setNumericUpDownValue(device, new GD30_PHONE_MESSAGE_REPEATS(), this.nudGD30MsgRepeats);

                GD30_SMS_TEST_PERIOD smsTestPeriod = new GD30_SMS_TEST_PERIOD();
                if (device.GetParam(smsTestPeriod))
                {
                    // Zero means the periodic SMS test is off, so the checkbox follows the stored
                    // period and the time picker is set only for a non-zero period.
                    this.chkGD30SMSTest.Checked = smsTestPeriod.Get() != 0;
                    if (this.chkGD30SMSTest.Checked)
                    {
                        // The stored period is turned into seconds with TenMiliSecondToSecond and
                        // then into a TimeSpan for the picker; saving reverses this from
                        // TotalSeconds.
                        this.dtpGD30SMSTest.Value = TimeSpan.FromSeconds(
                            (double)Functions.TenMiliSecondToSecond(smsTestPeriod.Get()));
                    }
                }
                PopulateGUI_setTxtBoxValue(device, new GD30_TEST_PHONE_NUMBER(), txtGD30SMSNumber);
                PopulateGUI_setTxtBoxValue(device, new GD30_TEST_MESSAGE(), txtGD30SMSMessage);


                GD30_OUTPUT0_ENABLE_TIME out0time = new GD30_OUTPUT0_ENABLE_TIME();
                // A zero or missing enable time selects turning the output off after disarm. Only
                // a positive time is loaded into the spin box, with a second parameter object read
                // from the device.
                if (device.GetParam(out0time) && out0time.Get() > 0)
                {
                    PopulateGUI_setNumericUpDownValue_TimeMS2S(
                    device,
                    new GD30_OUTPUT0_ENABLE_TIME(),
                    this.nudGD30Output1EnableTime);
                }
                else
                {
                    this.rbtGD30TurnOffOut1AfterDisarm.Checked = true;
                }
                GD30_OUTPUT1_ENABLE_TIME out1time = new GD30_OUTPUT1_ENABLE_TIME();
                if (device.GetParam(out1time) && out1time.Get() > 0)
                {
                    PopulateGUI_setNumericUpDownValue_TimeMS2S(
                    device,
                    new GD30_OUTPUT1_ENABLE_TIME(),
                    this.nudGD30Output2EnableTime);
                }
                else
                {
                    this.rbtGD30TurnOffOut2AfterDisarm.Checked = true;
                }

                // Each output config uses value 1 for input 1, 2 for input 2 and 4 for tamper. A
                // stored 5 ticks the input 1 and tamper boxes and leaves input 2 clear.
                GD30_OUTPUT0_CONFIG out0cfg = new GD30_OUTPUT0_CONFIG();
                if (device.GetParam(out0cfg))
                {
                    v2 = out0cfg.Get();
                    this.chkGD30Output1EnableFromInp1.Checked = !((v2 & 1) == 0);
                    this.chkGD30Output1EnableFromInp2.Checked = !((v2 & 2) == 0);
                    this.chkGD30Output1EnableFromTamper.Checked = !((v2 & 4) == 0);
                }
                GD30_OUTPUT1_CONFIG out1cfg = new GD30_OUTPUT1_CONFIG();
                if (device.GetParam(out1cfg))
                {
                    v2 = out1cfg.Get();
                    this.chkGD30Output2EnableFromInp1.Checked = !((v2 & 1) == 0);
                    this.chkGD30Output2EnableFromInp2.Checked = !((v2 & 2) == 0);
                    this.chkGD30Output2EnableFromTamper.Checked = !((v2 & 4) == 0);
                }

                // Each phone row has an inputs word laid out like the output configs, mapped to
                // cells 4, 5 and 6: value 1, 2 and 4 respectively. A stored 6 ticks cells 5 and 6
                // only.
                GD30_PHONE_INPUTS0 pi0 = new GD30_PHONE_INPUTS0();
                if (device.GetParam(pi0))
                {
                    v2 = pi0.Get();
                    dgvGD30Phones.Rows[0].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[0].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[0].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS1 pi1 = new GD30_PHONE_INPUTS1();
                if (device.GetParam(pi1))
                {
                    v2 = pi1.Get();
                    dgvGD30Phones.Rows[1].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[1].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[1].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS2 pi2 = new GD30_PHONE_INPUTS2();
                if (device.GetParam(pi2))
                {
                    v2 = pi2.Get();
                    dgvGD30Phones.Rows[2].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[2].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[2].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS3 pi3 = new GD30_PHONE_INPUTS3();
                if (device.GetParam(pi3))
                {
                    v2 = pi3.Get();
                    dgvGD30Phones.Rows[3].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[3].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[3].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS4 pi4 = new GD30_PHONE_INPUTS4();
                if (device.GetParam(pi4))
                {
                    v2 = pi4.Get();
                    dgvGD30Phones.Rows[4].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[4].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[4].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS5 pi5 = new GD30_PHONE_INPUTS5();
                if (device.GetParam(pi5))
                {
                    v2 = pi5.Get();
                    dgvGD30Phones.Rows[5].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[5].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[5].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS6 pi6 = new GD30_PHONE_INPUTS6();
                if (device.GetParam(pi6))
                {
                    v2 = pi6.Get();
                    dgvGD30Phones.Rows[6].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[6].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[6].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS7 pi7 = new GD30_PHONE_INPUTS7();
                if (device.GetParam(pi7))
                {
                    v2 = pi7.Get();
                    dgvGD30Phones.Rows[7].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[7].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[7].Cells[6].Value = !((v2 & (UInt32)4) == 0);
                }
                GD30_PHONE_INPUTS8 pi8 = new GD30_PHONE_INPUTS8();
                if (device.GetParam(pi8))
                {
                    v2 = pi8.Get();
                    dgvGD30Phones.Rows[8].Cells[4].Value = !((v2 & (UInt32)1) == 0);
                    dgvGD30Phones.Rows[8].Cells[5].Value = !((v2 & (UInt32)2) == 0);
                    dgvGD30Phones.Rows[8].Cells[6].Value = !((v2 & (UInt32)4) == 0);

                }
                // Column 1 of each phone row holds that row's number; rows 0 to 8 pair with
                // PHONE_NUMBER0 to PHONE_NUMBER8.
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER0(), this.dgvGD30Phones.Rows[0].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER1(), this.dgvGD30Phones.Rows[1].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER2(), this.dgvGD30Phones.Rows[2].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER3(), this.dgvGD30Phones.Rows[3].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER4(), this.dgvGD30Phones.Rows[4].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER5(), this.dgvGD30Phones.Rows[5].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER6(), this.dgvGD30Phones.Rows[6].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER7(), this.dgvGD30Phones.Rows[7].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_PHONE_NUMBER8(), this.dgvGD30Phones.Rows[8].Cells[1]);

                // The SMS grid has one row per event text, in fixed order: input 1, input 2,
                // tamper.
                PopulateGUI_setDgvCellValue(device, new GD30_INPUT1_MESSAGE(), this.dgvGD30SMS.Rows[0].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_INPUT2_MESSAGE(), this.dgvGD30SMS.Rows[1].Cells[1]);
                PopulateGUI_setDgvCellValue(device, new GD30_TAMPER_MESSAGE(), this.dgvGD30SMS.Rows[2].Cells[1]);

            }
            catch (Exception ex)
            {
                // Only the exception text is shown. Controls set before the failure keep their new
                // values unless the reset below runs.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // CancelActions runs only while the main form is blocked, so other callers see a
                // partly filled form.
                if (this._bBlockMainForm) {
                    this.CancelActions(); // restore default configuration
                }
            }
            finally
            {                
                // Runs on success and on failure, so the form is never left blocked after an
                // error.
                this.BlockForm(false);
                _bLoading = false;
            }
        }

        /// <summary>
        /// Reports at most one problem per call: the else-if means that a bad user code hides a
        /// missing SMS number. On failure it also switches to the tab holding the offending
        /// control.
        /// </summary>
        private bool ValidateGD30DeviceWorkingMode()
        {
            bool ret = true;
            // The user code must be exactly 4 characters after trimming, so a longer code fails
            // here as well as a shorter one.
            if (txtGD30UserCode.Text.Trim().Length != 4)
            {
                Functions.ShowInfoMessage("Kod dostępu zbyt krótki", frmProgLX.ResourceConstans.Save);
                ret = false;
                tabControl.SelectedIndex = 0;
            } else if (chkGD30SMSTest.Checked && txtGD30SMSNumber.Text.Trim().Length == 0)
            {
                // A test SMS number is required only when the periodic test is enabled.
                Functions.ShowInfoMessage("Nie podano numeru telefonu", frmProgLX.ResourceConstans.Save);
                ret = false;
                tabControl.SelectedIndex = 1;
            }

            return ret;
        }

        private bool ValidateGD30v2DeviceWorkingMode()
        {
            // The && chain stops at the first control whose ValidateConfig returns false, so the
            // controls after it are not called at all. The order here decides which control is
            // checked first.
            bool ret = this.gd30v2Access1.ValidateConfig()
                && this.gd30v2Phones.ValidateConfig()
                && this.gd30v2InputsOutputs.ValidateConfig()
                && this.gd30v2SMS.ValidateConfig()
                && this.gd30v2Users.ValidateConfig()
                && this.gd30v2VoiceCalls.ValidateConfig();
            return ret;
        }

        /// <summary>
        /// create memory map for gd30 device
        /// </summary>
        /// <returns>memory map</returns>
        private GD30Device CreateMemoryMapForGD30()
        {
            // The new map holds only what is set below, and each value is taken from the controls
            // at the moment of the call, so validation should run first.
            GD30Device memoryMap = new GD30Device();
            // The device type is written into the map as its own parameter, taken from the map's
            // own getDeviceType.
            memoryMap.SetParam(new DEVICE_TYPE(memoryMap.getDeviceType()));

            memoryMap.SetParam(new GD30_SERVICE_CODE(this.txtGD30UserCode.Text));
            // PINs shorter than 8 characters go into the short slot; longer ones leave it empty.
            // The long slot always receives the full text, so both slots hold the PIN when it is
            // short, and PopulateGUI_GD30 can fall back to the long one.
            if (this.txtGD30PINCode.Text.Length < 8)
            {
                memoryMap.SetParam(new GD30_PIN_CODE(this.txtGD30PINCode.Text));
            }
            else
            {
                memoryMap.SetParam(new GD30_PIN_CODE(String.Empty));
            }
            memoryMap.SetParam(new GD30_PIN_CODE_LONG(this.txtGD30PINCode.Text));
            // These three parameters are always written with the same fixed value, whatever the
            // controls hold.
            memoryMap.SetParam(new GD30_VP_SMS_TESTS("255"));
            memoryMap.SetParam(new GD30_VP_USER("255"));
            memoryMap.SetParam(new GD30_VP_ANSWERS("255"));


            // true.Equals treats a null, unticked or non-boolean cell as false, so an empty grid
            // cell adds no bit. Call adds 1 and SMS adds 2: a row with both ticked stores 3, a row
            // with only SMS ticked stores 2.
            memoryMap.SetParam(new GD30_PHONE_MODE0(
                (Byte)((true.Equals(dgvGD30Phones.Rows[0].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[0].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE1(
                (Byte)((true.Equals(dgvGD30Phones.Rows[1].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[1].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE2(
                (Byte)((true.Equals(dgvGD30Phones.Rows[2].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[2].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE3(
                (Byte)((true.Equals(dgvGD30Phones.Rows[3].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[3].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE4(
                (Byte)((true.Equals(dgvGD30Phones.Rows[4].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[4].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE5(
                (Byte)((true.Equals(dgvGD30Phones.Rows[5].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[5].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE6(
                (Byte)((true.Equals(dgvGD30Phones.Rows[6].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[6].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE7(
                (Byte)((true.Equals(dgvGD30Phones.Rows[7].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[7].Cells[3].Value) ? 2 : 0))));
            memoryMap.SetParam(new GD30_PHONE_MODE8(
                (Byte)((true.Equals(dgvGD30Phones.Rows[8].Cells[2].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[8].Cells[3].Value) ? 2 : 0))));


            // The combo's selected index is stored as the key byte, matching the index check on
            // load.
            memoryMap.SetParam(new GD30_CONFIRMATION_KEY((Byte)this.cmbGD30MsgAckKey.SelectedIndex));
            // Spin box seconds are converted with SecondToTenMiliSecond before storing, the
            // reverse of the time helper used on load.
            memoryMap.SetParam(
                new GD30_EXIT_TIMEOUT(
                    Functions.SecondToTenMiliSecond(this.nudGD30ArmDelay.Value)));
            memoryMap.SetParam(
                new GD30_ENTRY0_TIMEOUT(
                    Functions.SecondToTenMiliSecond(this.nudGD30DisarmDelay1.Value)));
            memoryMap.SetParam(
                new GD30_ENTRY1_TIMEOUT(
                    Functions.SecondToTenMiliSecond(this.nudGD30DisarmDelay2.Value)));
            // Index 0 sets that input's bit and any other index leaves it clear. Input 1 at index
            // 0 and input 2 at index 1 gives 2; both at index 0 give 10.
            UInt32 v = (UInt32)(
                (this.cmbGD30Input1Type.SelectedIndex == 0 ? 2 : 0) |
                (this.cmbGD30Input2Type.SelectedIndex == 0 ? 8 : 0)
                );
            memoryMap.SetParam(new GD30_INPUTS_TYPE(v));
            
            // The decimal spin box values are cast straight to uint, so any fractional part is
            // dropped.
            memoryMap.SetParam(new GD30_PHONE_CONNECTION_ATTEMPTS((uint)this.nudGD30DialAttempts.Value));
            memoryMap.SetParam(new GD30_PHONE_MESSAGE_REPEATS((uint)this.nudGD30MsgRepeats.Value));
            // The picker's TotalSeconds goes through double and decimal into the same
            // seconds-to-stored-unit conversion as the delays.
            if (this.chkGD30SMSTest.Checked)
            {
                memoryMap.SetParam(new GD30_SMS_TEST_PERIOD(
                    Functions.SecondToTenMiliSecond((decimal)((double)this.dtpGD30SMSTest.Value.TotalSeconds))));
            }
            else
            {
                // Zero is written when the test is off; on load a zero period clears
                // chkGD30SMSTest.
                memoryMap.SetParam(new GD30_SMS_TEST_PERIOD((UInt32)0));
            }
            memoryMap.SetParam(new GD30_TEST_PHONE_NUMBER(this.txtGD30SMSNumber.Text));
            memoryMap.SetParam(new GD30_TEST_MESSAGE(this.txtGD30SMSMessage.Text));


            // The spin box time is stored only when the turn-off-after-time option is checked.
            // Otherwise 0 is written, which on load selects turning the output off after disarm.
            memoryMap.SetParam(new GD30_OUTPUT0_ENABLE_TIME(
                (UInt32)(this.rbtGD30TurnOffOut1AfterTime.Checked ? (int)Functions.SecondToTenMiliSecond(this.nudGD30Output1EnableTime.Value) : 0)));
            // Built with the same bit values that PopulateGUI_GD30 reads: input 1 adds 1, input 2
            // adds 2 and tamper adds 4, so all three ticked gives 7.
            memoryMap.SetParam(new GD30_OUTPUT0_CONFIG(
                (byte)(
                    (this.chkGD30Output1EnableFromInp1.Checked ? 1 : 0) |
                    (this.chkGD30Output1EnableFromInp2.Checked ? 2 : 0) |
                    (this.chkGD30Output1EnableFromTamper.Checked ? 4 : 0))));
            memoryMap.SetParam(new GD30_OUTPUT1_ENABLE_TIME(
                (UInt32)(this.rbtGD30TurnOffOut2AfterTime.Checked ? (int)Functions.SecondToTenMiliSecond(this.nudGD30Output2EnableTime.Value) : 0)));
            memoryMap.SetParam(new GD30_OUTPUT1_CONFIG(
                (byte)(
                    (this.chkGD30Output2EnableFromInp1.Checked ? 1 : 0) |
                    (this.chkGD30Output2EnableFromInp2.Checked ? 2 : 0) |
                    (this.chkGD30Output2EnableFromTamper.Checked ? 4 : 0))));

            // Cells 4, 5 and 6 add 1, 2 and 4 with the same null-tolerant true.Equals test as the
            // mode bytes. A row with only cells 4 and 6 ticked stores 5.
            memoryMap.SetParam(new GD30_PHONE_INPUTS0(
                (Byte)((true.Equals(dgvGD30Phones.Rows[0].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[0].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[0].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS1(
                (Byte)((true.Equals(dgvGD30Phones.Rows[1].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[1].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[1].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS2(
                (Byte)((true.Equals(dgvGD30Phones.Rows[2].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[2].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[2].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS3(
                (Byte)((true.Equals(dgvGD30Phones.Rows[3].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[3].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[3].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS4(
                (Byte)((true.Equals(dgvGD30Phones.Rows[4].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[4].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[4].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS5(
                (Byte)((true.Equals(dgvGD30Phones.Rows[5].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[5].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[5].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS6(
                (Byte)((true.Equals(dgvGD30Phones.Rows[6].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[6].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[6].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS7(
                (Byte)((true.Equals(dgvGD30Phones.Rows[7].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[7].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[7].Cells[6].Value) ? 4 : 0))));
            memoryMap.SetParam(new GD30_PHONE_INPUTS8(
                (Byte)((true.Equals(dgvGD30Phones.Rows[8].Cells[4].Value) ? 1 : 0) |
                (true.Equals(dgvGD30Phones.Rows[8].Cells[5].Value) ? 2 : 0) |
                (true.Equals(dgvGD30Phones.Rows[8].Cells[6].Value) ? 4 : 0))));
            // FormattedValue is the text the grid displays, so the cell's formatting decides what
            // is stored.
            memoryMap.SetParam(new GD30_PHONE_NUMBER0(this.dgvGD30Phones.Rows[0].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER1(this.dgvGD30Phones.Rows[1].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER2(this.dgvGD30Phones.Rows[2].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER3(this.dgvGD30Phones.Rows[3].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER4(this.dgvGD30Phones.Rows[4].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER5(this.dgvGD30Phones.Rows[5].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER6(this.dgvGD30Phones.Rows[6].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER7(this.dgvGD30Phones.Rows[7].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_PHONE_NUMBER8(this.dgvGD30Phones.Rows[8].Cells[1].FormattedValue.ToString()));
            // Row order must match the load: row 0 is input 1, row 1 input 2, and row 2 tamper.
            memoryMap.SetParam(new GD30_INPUT1_MESSAGE(this.dgvGD30SMS.Rows[0].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_INPUT2_MESSAGE(this.dgvGD30SMS.Rows[1].Cells[1].FormattedValue.ToString()));
            memoryMap.SetParam(new GD30_TAMPER_MESSAGE(this.dgvGD30SMS.Rows[2].Cells[1].FormattedValue.ToString()));

            // The map is returned as built; this method does not validate it or send it anywhere.
            return memoryMap;
        }

        #endregion
    }
}
