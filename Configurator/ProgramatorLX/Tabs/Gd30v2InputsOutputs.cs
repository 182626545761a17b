/*
 * Binds a GD30v2 device's input, partition, analog-threshold and output-join parameters to the
 * controls that InitializeComponent builds, in both directions. InitTab loads fixed defaults.
 * PopulateGUI reads each parameter from a Device with GetParam and decodes its bit fields or
 * scaled integers into controls. CreateMemory encodes the controls back with SetParam, using the
 * inverse bit layouts and scale factors. The controls are the only state the three paths share, so
 * a value survives a round trip only while each encode helper mirrors its decode helper. Event
 * handlers enable or disable dependent controls and keep the analog unit in the label texts in
 * step with the selected mode.
 */
using IConfigurationTab = Configurator.Tabs.IConfigurationTab;
using Functions = Configurator.Functions;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ProgramatorLX.Localization;
using Memory;

namespace ProgramatorLX.Tabs
{
    public partial class Gd30v2InputsOutputs : UserControl, IConfigurationTab
    {
        public Gd30v2InputsOutputs()
        {
            // Every control the other members touch is created here, so this must run before
            // InitTab, PopulateGUI or CreateMemory.
            InitializeComponent();
        }

        public bool ValidateConfig()
        {
            // No cross-field checks are done for this tab; any combination of control values is
            // accepted.
            return true;
        }

        public void InitLocale(CultureInfo cu)
        {
            // The whole control is re-localized first; controls that carry item lists are then
            // passed one by one with a resource manager for this type.
            LocalizationUtils.ApplyResources(this, cu);

            // GetType() is the runtime type, so the resources are looked up under the same type
            // name the designer code uses when the control is not subclassed.
            ComponentResourceManager res = new ComponentResourceManager(GetType());
            LocalizationUtils.ApplyResourcesInternal(res, cblGdPart1Inputs, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cblGdPart2Inputs, cu);
            LocalizationUtils.ApplyResourcesInternal(res, clbGdJoinOutput1, cu);
            LocalizationUtils.ApplyResourcesInternal(res, clbGdJoinOutput2, cu);
            LocalizationUtils.ApplyResourcesInternal(res, clbGdJoinOutput3, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input1Type, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input2Type, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input3Type, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input4Type, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input5Type, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input6Type, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input7Type, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input8Type, cu);

            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input1DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input2DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input3DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input4DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input5DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input6DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input7DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(res, cmbGd30v2Input8DelayType, cu);

            LocalizationUtils.ApplyResourcesInternal(res, cmbGdAnalogInputMode, cu);
            // The unit suffix on the threshold labels depends on the current mode, so it is
            // appended again after the label texts have been reapplied.
            RefreshAnagloInputsUnit();
        }

        public void InitTab(Configurator.Logic.Device.IDeviceModel deviceModel = null)
        {
            // inputs
            cmbGd30v2Input1Type.SelectedIndex = 1;
            // Setting SelectedIndex changes the selection only; nothing is written to a device
            // until CreateMemory runs.
            cmbGd30v2Input2Type.SelectedIndex = 1;
            cmbGd30v2Input3Type.SelectedIndex = 1;
            cmbGd30v2Input4Type.SelectedIndex = 1;
            cmbGd30v2Input5Type.SelectedIndex = 1;
            cmbGd30v2Input6Type.SelectedIndex = 1;
            cmbGd30v2Input7Type.SelectedIndex = 1;
            cmbGd30v2Input8Type.SelectedIndex = 1;

            // 400 lies inside the designer range of 250 to 12750. CreateMemory stores it as 40
            // because it divides by 10.
            nbGd30v2Input1Sn.Value = 400;
            nbGd30v2Input2Sn.Value = 400;
            nbGd30v2Input3Sn.Value = 400;
            nbGd30v2Input4Sn.Value = 400;
            nbGd30v2Input5Sn.Value = 400;
            nbGd30v2Input6Sn.Value = 400;
            nbGd30v2Input7Sn.Value = 400;
            nbGd30v2Input8Sn.Value = 400;

            // Selecting index 0 fires SelectedIndexChanged, which disables the matching delay box,
            // because only index 1 enables it.
            cmbGd30v2Input1DelayType.SelectedIndex = 0;
            cmbGd30v2Input2DelayType.SelectedIndex = 0;
            cmbGd30v2Input3DelayType.SelectedIndex = 0;
            cmbGd30v2Input4DelayType.SelectedIndex = 0;
            cmbGd30v2Input5DelayType.SelectedIndex = 0;
            cmbGd30v2Input6DelayType.SelectedIndex = 0;
            cmbGd30v2Input7DelayType.SelectedIndex = 0;
            cmbGd30v2Input8DelayType.SelectedIndex = 0;

            // 1 is the designer minimum of the delay boxes, so this value is always accepted.
            numGd30v2Input1Delay.Value = 1;
            numGd30v2Input2Delay.Value = 1;
            numGd30v2Input3Delay.Value = 1;
            numGd30v2Input4Delay.Value = 1;
            numGd30v2Input5Delay.Value = 1;
            numGd30v2Input6Delay.Value = 1;
            numGd30v2Input7Delay.Value = 1;
            numGd30v2Input8Delay.Value = 1;

            // part
            PrepareTab_Clear(cblGdPart1Inputs);
            // Both partitions start with no inputs checked, so the masks CreateMemory builds from
            // them are 0 until the user checks items.
            PrepareTab_Clear(cblGdPart2Inputs);
            numGd30v2Part1OutputTime.Value = 30;
            numGd30v2Part2OutputTime.Value = 30;

            // analog inputs
            cmbGdAnalogInputMode.SelectedIndex = 0; // [V]
            // With 2 thresholds, only Th1 and Th2 take part. The Th3 and Th4 values of 13 and size
            // 0 match the filler that CreateMemoryGdThreshold writes for unused slots.
            numAnalogInput1ThNum.Value = 2;
            numGdAnalogInput1Th1.Value = 0;
            numGdAnalogInput1Th2.Value = 9;
            numGdAnalogInput1Th3.Value = 13;
            numGdAnalogInput1Th4.Value = 13;
            cmbAnalogInput1Th1.SelectedIndex = 0;
            cmbAnalogInput1Th2.SelectedIndex = 1;
            cmbAnalogInput1Th3.SelectedIndex = 0;
            cmbAnalogInput1Th4.SelectedIndex = 0;
            // Sizes are stored as ranges ×1,000,000. A non-zero size on an active threshold
            // matters, because PopulateGUI_GdDecodeThreshold stops counting thresholds at the
            // first zero range after the first slot.
            numGdAnalogInput1Th1Size.Value = 5;
            numGdAnalogInput1Th2Size.Value = 4;
            numGdAnalogInput1Th3Size.Value = 0;
            numGdAnalogInput1Th4Size.Value = 0;
            numGdAnalogInput2Th1.Value = 0;
            numGdAnalogInput2Th2.Value = 9;
            numGdAnalogInput2Th3.Value = 13;
            numGdAnalogInput2Th4.Value = 13;
            cmbAnalogInput2Th1.SelectedIndex = 0;
            cmbAnalogInput2Th2.SelectedIndex = 1;
            cmbAnalogInput2Th3.SelectedIndex = 0;
            cmbAnalogInput2Th4.SelectedIndex = 0;
            numGdAnalogInput2Th1Size.Value = 5;
            numGdAnalogInput2Th2Size.Value = 4;
            numGdAnalogInput2Th3Size.Value = 0;
            numGdAnalogInput2Th4Size.Value = 0;

            // Output
            numGdJoinOutput1Wait.Value = 0;
            numGdJoinOutput2Wait.Value = 0;
            numGdJoinOutput3Wait.Value = 0;

            // Checking the plain radio clears its partner, because both share one container. Only
            // the plain radio's CheckedChanged handler updates the wait box.
            rbGdJoinOutput1.Checked = true;
            rbGdJoinOutput1Wait.Checked = false;
            // Set explicitly, because CheckedChanged does not fire when the radio was already
            // checked, and then the handler would not run.
            numGdJoinOutput1Wait.Enabled = false;

            rbGdJoinOutput2.Checked = true;
            rbGdJoinOutput2Wait.Checked = false;
            numGdJoinOutput2Wait.Enabled = false;

            rbGdJoinOutput3.Checked = true;
            rbGdJoinOutput3Wait.Checked = false;
            numGdJoinOutput3Wait.Enabled = false;

            // Called directly because the ThNum assignments above raise ValueChanged only when the
            // value actually changes.
            EnableDisableAnalogInputs();
        }

        private void PrepareTab_Clear(CheckedListBox cbl)
        {
            // Unchecks each item by index; an empty list leaves the loop without any iteration.
            for (int i = 0; i < cbl.Items.Count; i++)
                cbl.SetItemChecked(i, false);
        }

        /// <summary>
        /// Most helpers change controls only when device.GetParam succeeds, so parameters the
        /// device lacks keep the values InitTab or an earlier call left behind.
        /// </summary>
        public void PopulateGUI(Device device)
        {
            // Inputs
            PopulateGUI_GdSetInputType(device, new GD30V2_INPUT_MODE(),
                new ComboBox[] {
                    cmbGd30v2Input1Type,
                    cmbGd30v2Input2Type,
                    cmbGd30v2Input3Type,
                    cmbGd30v2Input4Type,
                    cmbGd30v2Input5Type,
                    cmbGd30v2Input6Type,
                    cmbGd30v2Input7Type,
                    cmbGd30v2Input8Type
                });

            PopulateGUI_GdSetInputSensitivity(device, new GD30V2_INPUT_SENSE(),
                new NumericUpDown[] {
                    nbGd30v2Input1Sn,
                    nbGd30v2Input2Sn,
                    nbGd30v2Input3Sn,
                    nbGd30v2Input4Sn,
                    nbGd30v2Input5Sn,
                    nbGd30v2Input6Sn,
                    nbGd30v2Input7Sn,
                    nbGd30v2Input8Sn
                });

            PopulateGUI_GdSetInputDelay(device, new GD30V2_INPUT_OPTION(), new GD30V2_INPUT_DELAY(),
                new ComboBox[] {
                    cmbGd30v2Input1DelayType,
                    cmbGd30v2Input2DelayType,
                    cmbGd30v2Input3DelayType,
                    cmbGd30v2Input4DelayType,
                    cmbGd30v2Input5DelayType,
                    cmbGd30v2Input6DelayType,
                    cmbGd30v2Input7DelayType,
                    cmbGd30v2Input8DelayType
                },
                new NumericUpDown[] {
                    numGd30v2Input1Delay,
                    numGd30v2Input2Delay,
                    numGd30v2Input3Delay,
                    numGd30v2Input4Delay,
                    numGd30v2Input5Delay,
                    numGd30v2Input6Delay,
                    numGd30v2Input7Delay,
                    numGd30v2Input8Delay

                });

            // Part
            PopulateGUI_GdSetPart(device, new GD30V2_PARTITION1_INPUTS(0), cblGdPart1Inputs);
            // Bit i of each partition DWord maps to item i of its checked list.
            PopulateGUI_GdSetPart(device, new GD30V2_PARTITION2_INPUTS(0), cblGdPart2Inputs);
            // The 0.01 factor pairs with the ×100 applied when CreateMemory writes these exit
            // times; for example, a stored 3000 pairs with a displayed 30.
            UITools.PopulateGUI_setNumericUpDownValueMulByFactor(device, new GD30V2_PARTITION1_EXIT_TIME(0), numGd30v2Part1OutputTime, 0.01);
            UITools.PopulateGUI_setNumericUpDownValueMulByFactor(device, new GD30V2_PARTITION2_EXIT_TIME(0), numGd30v2Part2OutputTime, 0.01);

            // Analog InputS
            GD30V2_INPUT_OPTION mode = new GD30V2_INPUT_OPTION();
            // The analog mode is read from bits 2–3 of option entry 0. The delay bits of the same
            // entry use the 0xC0 mask, so the two fields do not overlap.
            if (device.GetParam(mode))
            {
                // 0x4 selects index 0, 0x8 index 1 and 0xC index 2. A value of 0 leaves the mode
                // combo as it was.
                uint bf = mode[0] & 0xC;
                // Analog input 2 thresholds are decoded only in mode 0x4, which is the mode whose
                // combo index keeps groupBox19 enabled in RefreshAnagloInputsUnit.
                if (bf == 0x4)
                {
                    cmbGdAnalogInputMode.SelectedIndex = 0;
                    PopulateGUI_GdDecodeThreshold(device,
                        new GD30V2_INPUT_ANALOG2_THRESHOLD(), new GD30V2_INPUT_ANALOG2_STATE(), new GD30V2_INPUT_ANALOG2_RANGE(),
                        numAnalogInput2ThNum,
                       new NumericUpDown[] { numGdAnalogInput2Th1, numGdAnalogInput2Th2, numGdAnalogInput2Th3, numGdAnalogInput2Th4 },
                       new ComboBox[] { cmbAnalogInput2Th1, cmbAnalogInput2Th2, cmbAnalogInput2Th3, cmbAnalogInput2Th4 },
                       new NumericUpDown[] { numGdAnalogInput2Th1Size, numGdAnalogInput2Th2Size, numGdAnalogInput2Th3Size, numGdAnalogInput2Th4Size });
                }
                else if (bf == 0x8)
                {
                    cmbGdAnalogInputMode.SelectedIndex = 1;
                }
                else if (bf == 0xC)
                {
                    cmbGdAnalogInputMode.SelectedIndex = 2;
                }

                // Parse analog1 treshold
                PopulateGUI_GdDecodeThreshold(device,
                    new GD30V2_INPUT_ANALOG1_THRESHOLD(), new GD30V2_INPUT_ANALOG1_STATE(), new GD30V2_INPUT_ANALOG1_RANGE(),
                    numAnalogInput1ThNum,
                   new NumericUpDown[] { numGdAnalogInput1Th1, numGdAnalogInput1Th2, numGdAnalogInput1Th3, numGdAnalogInput1Th4 },
                   new ComboBox[] { cmbAnalogInput1Th1, cmbAnalogInput1Th2, cmbAnalogInput1Th3, cmbAnalogInput1Th4 },
                   new NumericUpDown[] { numGdAnalogInput1Th1Size, numGdAnalogInput1Th2Size, numGdAnalogInput1Th3Size, numGdAnalogInput1Th4Size });
            }

            // Output
            PopulateGUI_GdOutputJoins(device, new GD30V2_OUTPUT_CONFIG(0), new GD30V2_OUTPUT_ENABLE_TIME((60)),
                clbGdJoinOutput1, rbGdJoinOutput1, rbGdJoinOutput1Wait, numGdJoinOutput1Wait);

            // Outputs 2 and 3 use the same bit layout as output 1, each with its own config and
            // enable-time parameters.
            PopulateGUI_GdOutputJoins(device, new GD30V2_OUTPUT2_CONFIG(0), new GD30V2_OUTPUT2_ENABLE_TIME((60)),
                clbGdJoinOutput2, rbGdJoinOutput2, rbGdJoinOutput2Wait, numGdJoinOutput2Wait);

            PopulateGUI_GdOutputJoins(device, new GD30V2_OUTPUT3_CONFIG(0), new GD30V2_OUTPUT3_ENABLE_TIME((60)),
                clbGdJoinOutput3, rbGdJoinOutput3, rbGdJoinOutput3Wait, numGdJoinOutput3Wait);

            // Re-run because the decoded threshold counts may change which Th3 and Th4 controls
            // should be enabled.
            EnableDisableAnalogInputs();
        }

        /// <summary>
        /// Decodes one analog input's thresholds, but only when all three parameters are read.
        /// Threshold and range values are stored ×1,000,000, and the state bytes are combo indices.
        /// </summary>
        private void PopulateGUI_GdDecodeThreshold(Device device,
                       Memory.IntArrayParam prmThreshold, DtaParam prmState, Memory.IntArrayParam prmRange,
                       NumericUpDown num, NumericUpDown[] numTh, ComboBox[] comboBox, NumericUpDown[] numRange)
        {
            // If any one of the three reads fails, nothing is changed, so the controls keep their
            // previous thresholds.
            if (device.GetParam(prmThreshold) && device.GetParam(prmState)  && device.GetParam(prmRange))
            {
                // The count starts at 1 and index 0 is never tested, so the result is 1 to 5. For
                // example, ranges {5000000, 4000000, 0, …} stop at index 2, which gives a count of
                // 2.
                int th_cnt = 1;
                for (; th_cnt < 5; th_cnt++ )
                {
                    if (prmRange[th_cnt] == 0)
                        break;                                      // treshold had 0 range, break
                }
                // The threshold count is shown through the UITools helper and not assigned
                // directly.
                UITools.PopulateGUI_setNumericUpDownValue(th_cnt, num);

                for (int i = 0; i < numTh.Length; i++)              // for all thesholds (4 max)
                {                                                   // count ranges
                    if (i < th_cnt)                                 // set values
                    {
                        // Scales the stored integers back down; for example, 9000000 becomes 9.000
                        // and 4000000 becomes a size of 4.
                        numTh[i].Value = (decimal)prmThreshold[i] / 1000000;
                        numRange[i].Value = (decimal)prmRange[i] / 1000000;
                        // The stored state byte is used directly as the combo index, so it must be
                        // below the item count of 3.
                        comboBox[i].SelectedIndex = prmState.Value[i];
                    }
                    else                                            // reset values
                    {
                        // Unused slots are reset to the same values CreateMemoryGdThreshold writes
                        // for them (threshold 13, size 0). Their state combos are left as they
                        // were.
                        numTh[i].Value = 13;
                        numRange[i].Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Inverse of CreateMemoryGdPartMask: bit i of the DWord checks item i. For example, 0x05
        /// checks items 0 and 2, and clears all the others.
        /// </summary>
        private void PopulateGUI_GdSetPart(Device device, DWordParam prm, CheckedListBox cbl)
        {
            if (device.GetParam(prm))
            {
                // The item count sets how many low bits are read; the designer gives each
                // partition list 8 items, so bits 0–7 are read.
                int itemsCnt = cbl.Items.Count;
                uint orBase = 0x01;
                uint value = prm.Get();

                for (int i = 0; i < itemsCnt; i++)
                {
                    cbl.SetItemChecked(i, (value & orBase) == orBase);
                    orBase <<= 1;
                }
            }
        }

        /// <summary>
        /// Decodes one output's join mask into its 11-item list and chooses between the immediate
        /// radio and the wait radio from the enable time.
        /// </summary>
        private void PopulateGUI_GdOutputJoins(Device device, DWordParam prmOutputConfig, DWordParam prmOutputEnableTime,
                                              CheckedListBox clbGdJoinOutput,
                                              RadioButton rbGdJoinOutput, RadioButton rbGdJoinOutputWait, NumericUpDown numGdJoinOutputWait)
        {
            if (device.GetParam(prmOutputConfig))
            {
                uint val = prmOutputConfig.Get();

                // Items 0–7 map to bits 1–8 (0x2 to 0x100), items 8–9 to bits 24–25, and item 10
                // to bit 0. For example, 0x01000003 checks items 0, 8 and 10.
                uint orBase = 0x0002;
                for (int i = 0; i < 8; i++)
                {
                    clbGdJoinOutput.SetItemChecked(i, (val & orBase) == orBase);
                    orBase <<= 1;
                }

                orBase = 0x01000000;
                for (int i = 8; i < 10; i++)
                {
                    clbGdJoinOutput.SetItemChecked(i, (val & orBase) == orBase);
                    orBase <<= 1;
                }

                clbGdJoinOutput.SetItemChecked(10, (val & 0x01) == 0x01);
            }
            // A stored enable time greater than 0 means "wait". A time of 0, or a failed read,
            // selects the plain radio and zeroes the wait box.
            if (device.GetParam(prmOutputEnableTime) && prmOutputEnableTime.Get() > 0)
            {
                // The number box is filled by the UITools helper, which reverses the
                // Functions.SecondToTenMiliSecond conversion that CreateMemoryGdOutputJoins
                // applies.
                ProgramatorLX.Tabs.UITools.PopulateGUI_setNumericUpDownValue_TimeMS2S(device, prmOutputEnableTime, numGdJoinOutputWait);
                rbGdJoinOutputWait.Checked = true;
                rbGdJoinOutput.Checked = false;
            }
            else
            {
                numGdJoinOutputWait.Value = 0;
                rbGdJoinOutputWait.Checked = false;
                rbGdJoinOutput.Checked = true;
            }
        }

        /// <summary>
        /// Reads the mode of each of the 8 inputs as text and selects the combo item with that
        /// exact text.
        /// </summary>
        private void PopulateGUI_GdSetInputType(Device device, GD30V2_INPUT_MODE prm, ComboBox[] cmb)
        {
            if (device.GetParam(prm))
            {
                for (int i = 0; i < cmb.Length; i++)
                {
                    // The match is by text, so the strings from GetModeText must equal the combo
                    // item strings. If no item matches, IndexOf returns -1 and the selection is
                    // cleared.
                    int index = cmb[i].Items.IndexOf(prm.GetModeText(i));
                    cmb[i].SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// The device stores sensitivity divided by 10; for example, a stored 40 shows as 400.
        /// </summary>
        private void PopulateGUI_GdSetInputSensitivity(Device device, GD30V2_INPUT_SENSE prm, NumericUpDown[] num)
        {
            if (device.GetParam(prm))
            {
                for (int i = 0; i < num.Length; i++)
                {
                    // The result must fall inside the designer range of 250 to 12750, which
                    // corresponds to stored values of 25 to 1275.
                    num[i].Value = prm[i] * 10;
                }
            }
        }

        /// <summary>
        /// Bits 6–7 of each input option entry select the delay type. The delay value is read only
        /// for the user-defined type.
        /// </summary>
        private void PopulateGUI_GdSetInputDelay(Device device, GD30V2_INPUT_OPTION prm, GD30V2_INPUT_DELAY prmDelay, ComboBox[] cmbGd30v2InputDelayType, NumericUpDown[] nums)
        {
            if (device.GetParam(prm) && device.GetParam(prmDelay))
            {
                for (int i = 0; i < cmbGd30v2InputDelayType.Length; i++)
                {
                    // 0x40 selects index 0 and 0x80 index 1. 0xC0 selects index 2. 0x00 leaves the
                    // combo unchanged.
                    uint num = prm[i] & 0xC0;
                    if (num == 0x40)
                    {
                        cmbGd30v2InputDelayType[i].SelectedIndex = 0;
                    }
                    else if (num == 0x80)
                    {
                        cmbGd30v2InputDelayType[i].SelectedIndex = 1;
                        // Stored in hundredths; for example, 500 shows as 5, which CreateMemory
                        // turns back into 500 with its ×100.
                        nums[i].Value = (decimal)prmDelay[i] / 100;
                    }
                    else if (num == 0xC0)
                    {
                        cmbGd30v2InputDelayType[i].SelectedIndex = 2;
                    }
                }
            }
        }

        /// <summary>
        /// Encodes every control group and hands each parameter to device.SetParam. Option and
        /// delay are written together because they are built in one loop.
        /// </summary>
        public void CreateMemory(Device device)
        {
            device.SetParam(
                CreateMemoryGdInputType(
                    new ComboBox[] {
                    cmbGd30v2Input1Type,
                    cmbGd30v2Input2Type,
                    cmbGd30v2Input3Type,
                    cmbGd30v2Input4Type,
                    cmbGd30v2Input5Type,
                    cmbGd30v2Input6Type,
                    cmbGd30v2Input7Type,
                    cmbGd30v2Input8Type
                })
            );

            device.SetParam(
              CreateMemoryGdInputSensitivity(
                  new NumericUpDown[] {
                    nbGd30v2Input1Sn,
                    nbGd30v2Input2Sn,
                    nbGd30v2Input3Sn,
                    nbGd30v2Input4Sn,
                    nbGd30v2Input5Sn,
                    nbGd30v2Input6Sn,
                    nbGd30v2Input7Sn,
                    nbGd30v2Input8Sn
                  })
                );

            device.SetParam(
                CreateMemoryGdPartMask(new GD30V2_PARTITION1_INPUTS(0), cblGdPart1Inputs)
            );

            device.SetParam(
                CreateMemoryGdPartMask(new GD30V2_PARTITION2_INPUTS(0), cblGdPart2Inputs)
            );

            // The cast binds before the multiplication, so any fraction is dropped first; for
            // example, 30 becomes 3000.
            device.SetParam(
                new GD30V2_PARTITION1_EXIT_TIME((uint)numGd30v2Part1OutputTime.Value * 100)
            );

            device.SetParam(
                new GD30V2_PARTITION2_EXIT_TIME((uint)numGd30v2Part2OutputTime.Value * 100)
            );

            GD30V2_INPUT_OPTION mode = new GD30V2_INPUT_OPTION();
            GD30V2_INPUT_DELAY inputDelay = new GD30V2_INPUT_DELAY();
            // Stays 0x0 when no mode is selected (index -1), so no analog mode bits are written.
            uint inputAnalogMode = 0x0;
            {
                int index = cmbGdAnalogInputMode.SelectedIndex;
                switch (index)
                {
                    case 0: inputAnalogMode = 0x4; break;
                    case 1: inputAnalogMode = 0x8; break;
                    case 2: inputAnalogMode = 0xC; break;
                }
            }

            {
                ComboBox[] cmbGd30v2InputDelayType = new ComboBox[]{
                    cmbGd30v2Input1DelayType,
                    cmbGd30v2Input2DelayType,
                    cmbGd30v2Input3DelayType,
                    cmbGd30v2Input4DelayType,
                    cmbGd30v2Input5DelayType,
                    cmbGd30v2Input6DelayType,
                    cmbGd30v2Input7DelayType,
                    cmbGd30v2Input8DelayType};

                NumericUpDown[] nums = new NumericUpDown[] {
                    numGd30v2Input1Delay,
                    numGd30v2Input2Delay,
                    numGd30v2Input3Delay,
                    numGd30v2Input4Delay,
                    numGd30v2Input5Delay,
                    numGd30v2Input6Delay,
                    numGd30v2Input7Delay,
                    numGd30v2Input8Delay};

                uint[] input_mode = new uint[cmbGd30v2InputDelayType.Length];
                uint[] input_delay = new uint[cmbGd30v2InputDelayType.Length];

                for (int i = 0; i < cmbGd30v2InputDelayType.Length; i++)
                {
                    uint td = 0x00;
                    // Index 0 gives 0x40, index 1 gives 0x80, and index 2 gives 0xC0, which are
                    // the same patterns PopulateGUI_GdSetInputDelay decodes. A delay is stored
                    // only for index 1.
                    if (cmbGd30v2InputDelayType[i].SelectedIndex == 0)       // None
                    {
                        td = 0x40;
                        input_delay[i] = 0;
                    }
                    else if (cmbGd30v2InputDelayType[i].SelectedIndex == 1)       // User-defined
                    {
                        td = 0x80;
                        // The delay is scaled to hundredths and truncated by the uint cast; for
                        // example, 2.5 becomes 250 and 600 becomes 60000.
                        input_delay[i] = (uint)(nums[i].Value * 100);
                    }
                    else if (cmbGd30v2InputDelayType[i].SelectedIndex == 2)
                    {
                        td = 0xC0;
                        input_delay[i] = 0;
                    }

                    // Only entries 0 and 1 carry the analog mode bits. For example, a user-defined
                    // delay in mode index 1 gives 0x80 | 0x8 = 0x88. PopulateGUI reads the mode
                    // back from entry 0.
                    if (i == 0 || i == 1)                                // analog in
                        input_mode[i] = td | inputAnalogMode;           // Analog input mode flags
                    else
                        input_mode[i] = td;
                }

                // Both arrays hold one value per input, so each parameter is prepared with 8
                // entries.
                mode.Prepare(input_mode);
                inputDelay.Prepare(input_delay);
            }
            device.SetParam(mode);
            device.SetParam(inputDelay);

            CreateMemoryGdThreshold(device,
                new GD30V2_INPUT_ANALOG1_THRESHOLD(), new GD30V2_INPUT_ANALOG1_STATE(), new GD30V2_INPUT_ANALOG1_RANGE(),
                numAnalogInput1ThNum,
                new NumericUpDown[] { numGdAnalogInput1Th1, numGdAnalogInput1Th2, numGdAnalogInput1Th3, numGdAnalogInput1Th4 },
                new ComboBox[] { cmbAnalogInput1Th1, cmbAnalogInput1Th2, cmbAnalogInput1Th3, cmbAnalogInput1Th4 },
                new NumericUpDown[] { numGdAnalogInput1Th1Size, numGdAnalogInput1Th2Size, numGdAnalogInput1Th3Size, numGdAnalogInput1Th4Size });

            CreateMemoryGdThreshold(device,
                new GD30V2_INPUT_ANALOG2_THRESHOLD(), new GD30V2_INPUT_ANALOG2_STATE(), new GD30V2_INPUT_ANALOG2_RANGE(),
                numAnalogInput2ThNum,
                new NumericUpDown[] { numGdAnalogInput2Th1, numGdAnalogInput2Th2, numGdAnalogInput2Th3, numGdAnalogInput2Th4 },
                new ComboBox[] { cmbAnalogInput2Th1, cmbAnalogInput2Th2, cmbAnalogInput2Th3, cmbAnalogInput2Th4 },
                new NumericUpDown[] { numGdAnalogInput2Th1Size, numGdAnalogInput2Th2Size, numGdAnalogInput2Th3Size, numGdAnalogInput2Th4Size });

            // The 60 passed to each enable-time constructor is always replaced, because
            // CreateMemoryGdOutputJoins calls Set in both branches before writing.
            CreateMemoryGdOutputJoins(device, new GD30V2_OUTPUT_CONFIG(0x00), new GD30V2_OUTPUT_ENABLE_TIME((60)),
                clbGdJoinOutput1, rbGdJoinOutput1, rbGdJoinOutput1Wait, numGdJoinOutput1Wait);

            CreateMemoryGdOutputJoins(device, new GD30V2_OUTPUT2_CONFIG(0x00), new GD30V2_OUTPUT2_ENABLE_TIME((60)),
                clbGdJoinOutput2, rbGdJoinOutput2, rbGdJoinOutput2Wait, numGdJoinOutput2Wait);

            CreateMemoryGdOutputJoins(device, new GD30V2_OUTPUT3_CONFIG(0x00), new GD30V2_OUTPUT3_ENABLE_TIME((60)),
                clbGdJoinOutput3, rbGdJoinOutput3, rbGdJoinOutput3Wait, numGdJoinOutput3Wait);
        }

        /// <summary>
        /// Each combo must have a selection, because indexing Items with -1 would throw. InitTab
        /// gives every input index 1.
        /// </summary>
        private DtaParam CreateMemoryGdInputType(ComboBox[] comboBox)
        {
            GD30V2_INPUT_MODE prmGd3v2InputType = new GD30V2_INPUT_MODE();
            // Sizes the parameter to one mode per combo before any SetModeText call.
            prmGd3v2InputType.Prepare(comboBox.Length);
            for (int i = 0; i < comboBox.Length; i++)
            {
                ComboBox cbxItemRet = comboBox[i];
                string txtOptionRet = cbxItemRet.Items[cbxItemRet.SelectedIndex].ToString();
                prmGd3v2InputType.SetModeText(i, txtOptionRet);
            }
            return prmGd3v2InputType;
        }

        /// <summary>
        /// Packs the checked items into a DWord, with item i as bit i; for example, checks on items
        /// 0 and 2 give 0x05. The passed parameter is set and returned.
        /// </summary>
        private DWordParam CreateMemoryGdPartMask(DWordParam prm, CheckedListBox cbl)
        {
            CheckedListBox.ObjectCollection ecc = cbl.Items;

            uint flagsMaskRet = 0x0000;

            uint orBase = 0x01;
            for (int i = 0; i < ecc.Count; i++)
            {
                if (cbl.GetItemChecked(i))
                    flagsMaskRet |= orBase;
                orBase <<= 1;
            }

            prm.Set((uint)flagsMaskRet);
            return prm;
        }

        /// <summary>
        /// Divides each value by 10 with integer division; for example, 400 becomes 40 and 405
        /// becomes 40.
        /// </summary>
        private DtaParam CreateMemoryGdInputSensitivity(NumericUpDown[] numericUpDown)
        {
            GD30V2_INPUT_SENSE prmGd3v2Input = new GD30V2_INPUT_SENSE();

            uint[] inputSnRet = new uint[numericUpDown.Length];

            for (int i = 0; i < numericUpDown.Length; i++)
                inputSnRet[i] = (uint)numericUpDown[i].Value / 10;

            prmGd3v2Input.Prepare(inputSnRet);
            return prmGd3v2Input;
        }

        /// <summary>
        /// Mirrors PopulateGUI_GdOutputJoins: it expects 11 list items and uses the same bit
        /// positions, then writes the config before the enable time.
        /// </summary>
        private void CreateMemoryGdOutputJoins(Device deviceRet, DWordParam gD30V2_OUTPUT_CONFIG, DWordParam gD30V2_OUTPUT_ENABLE_TIME,
                                              CheckedListBox clbGdJoinOutput,
                                              RadioButton rbGdJoinOutput, RadioButton rbGdJoinOutputWait, NumericUpDown numGdJoinOutputWait)
        {
            uint outputConfig = 0x00;

            uint orBase = 0x0002;
            for (int i = 0; i < 8; i++)
            {
                if (clbGdJoinOutput.GetItemChecked(i))
                    outputConfig |= orBase;
                orBase <<= 1;
            }

            orBase = 0x01000000;
            for (int i = 8; i < 10; i++)
            {
                if (clbGdJoinOutput.GetItemChecked(i))
                    outputConfig |= orBase;
                orBase <<= 1;
            }

            // Item 10 takes bit 0, which is below the bits 1–8 used by the first 8 items.
            if (clbGdJoinOutput.GetItemChecked(10))
                outputConfig |= 0x01;
            gD30V2_OUTPUT_CONFIG.Set(outputConfig);

            // A time is stored only when the wait radio is checked. Otherwise 0 is written, which
            // PopulateGUI reads back as the immediate option.
            if (rbGdJoinOutputWait.Checked)
                gD30V2_OUTPUT_ENABLE_TIME.Set(Functions.SecondToTenMiliSecond(numGdJoinOutputWait.Value));
            else
                gD30V2_OUTPUT_ENABLE_TIME.Set(0);

            deviceRet.SetParam(gD30V2_OUTPUT_CONFIG);
            deviceRet.SetParam(gD30V2_OUTPUT_ENABLE_TIME);
        }

        /// <summary>
        /// Writes five slots of thresholds, ranges and states, one more than the number of
        /// controls. The count box allows at most 4, so the last slot is always filler.
        /// </summary>
        private void CreateMemoryGdThreshold(Device deviceRet, Memory.IntArrayParam prmThreshold, DtaParam prmState, Memory.IntArrayParam prmRange,
                                             NumericUpDown num, NumericUpDown[] numTh, ComboBox[] cbStates, NumericUpDown[] numRange)
        {
            uint[] thresholds_1 = new uint[numTh.Length + 1];                // 4 is max count
            uint[] ranges_1 = new uint[numRange.Length + 1];                // 4 is max count
            byte[] state_1 = new byte[cbStates.Length + 1];                // 4 is max count

            // The count box allows 2 to 4, so slots cnt_th through 4 get the filler values.
            int cnt_th = (int)num.Value;
            for (int i = 0; i < 5; i++)
            {
                if (i < cnt_th)
                {
                    // Scales to millionths; for example, 9.5 becomes 9500000. Values with 3
                    // decimal places multiply to whole numbers, so Math.Round does not move them.
                    thresholds_1[i] = (uint)Math.Round(numTh[i].Value * 1000000);
                    ranges_1[i] = (uint)Math.Round(numRange[i].Value * 1000000);
                    state_1[i] = (byte)cbStates[i].SelectedIndex;
                }
                else
                {
                    // The filler matches the reset values in PopulateGUI_GdDecodeThreshold. The
                    // zero range marks where the active thresholds end, because the decoder counts
                    // up to the first zero range after slot 0.
                    thresholds_1[i] = 13000000;
                    ranges_1[i] = 0;
                    state_1[i] = 0;
                }
            }

            prmThreshold.Prepare(thresholds_1);
            prmRange.Prepare(ranges_1);
            prmState.Prepare(state_1);

            // The parameters are written in the order threshold, range, state. All three were
            // prepared from arrays of the same length.
            deviceRet.SetParam(prmThreshold);
            deviceRet.SetParam(prmRange);
            deviceRet.SetParam(prmState);
        }

        /// <summary>
        /// The handler is attached only to the plain radio, but its partner always flips with it,
        /// so each change of choice reaches this code.
        /// </summary>
        private void rbGdJoinOutput1_CheckedChanged(object sender, EventArgs e)
        {
            numGdJoinOutput1Wait.Enabled = rbGdJoinOutput1Wait.Checked;
        }

        private void rbGdJoinOutput2_CheckedChanged(object sender, EventArgs e)
        {
            numGdJoinOutput2Wait.Enabled = rbGdJoinOutput2Wait.Checked;
        }

        private void rbGdJoinOutput3_CheckedChanged(object sender, EventArgs e)
        {
            numGdJoinOutput3Wait.Enabled = rbGdJoinOutput3Wait.Checked;
        }

        private void cmbGd30v2Input1DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The delay box is usable only for index 1, the one type whose value CreateMemory
            // stores.
            numGd30v2Input1Delay.Enabled = cmbGd30v2Input1DelayType.SelectedIndex == 1;
        }

        private void cmbGd30v2Input2DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numGd30v2Input2Delay.Enabled = cmbGd30v2Input2DelayType.SelectedIndex == 1;
        }

        private void cmbGd30v2Input3DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numGd30v2Input3Delay.Enabled = cmbGd30v2Input3DelayType.SelectedIndex == 1;
        }

        private void cmbGd30v2Input4DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numGd30v2Input4Delay.Enabled = cmbGd30v2Input4DelayType.SelectedIndex == 1;
        }

        private void cmbGd30v2Input5DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numGd30v2Input5Delay.Enabled = cmbGd30v2Input5DelayType.SelectedIndex == 1;
        }

        private void cmbGd30v2Input6DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numGd30v2Input6Delay.Enabled = cmbGd30v2Input6DelayType.SelectedIndex == 1;
        }

        private void cmbGd30v2Input7DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numGd30v2Input7Delay.Enabled = cmbGd30v2Input7DelayType.SelectedIndex == 1;
        }

        private void cmbGd30v2Input8DelayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            numGd30v2Input8Delay.Enabled = cmbGd30v2Input8DelayType.SelectedIndex == 1;
        }

        /// <summary>
        /// Shared by the ThNum controls of both analog inputs, so any count change re-evaluates all
        /// four optional rows.
        /// </summary>
        private void numAnalogInputThNum_ValueChanged(object sender, EventArgs e)
        {
            EnableDisableAnalogInputs();
        }

        private void EnableDisableAnalogInputs()
        {
            // Th1 and Th2 rows are never disabled, because the count box minimum is 2. Th3 needs a
            // count of at least 3, and Th4 needs a count of 4.
            bool enbAnalogInput1Th3 = numAnalogInput1ThNum.Value > 2;

            numGdAnalogInput1Th3.Enabled = enbAnalogInput1Th3;
            cmbAnalogInput1Th3.Enabled = enbAnalogInput1Th3;
            numGdAnalogInput1Th3Size.Enabled = enbAnalogInput1Th3;

            bool enbAnalogInput1Th4 = numAnalogInput1ThNum.Value > 3;

            numGdAnalogInput1Th4.Enabled = enbAnalogInput1Th4;
            cmbAnalogInput1Th4.Enabled = enbAnalogInput1Th4;
            numGdAnalogInput1Th4Size.Enabled = enbAnalogInput1Th4;

            bool enbAnalogInput2Th3 = numAnalogInput2ThNum.Value > 2;

            numGdAnalogInput2Th3.Enabled = enbAnalogInput2Th3;
            cmbAnalogInput2Th3.Enabled = enbAnalogInput2Th3;
            numGdAnalogInput2Th3Size.Enabled = enbAnalogInput2Th3;

            bool enbAnalogInput2Th4 = numAnalogInput2ThNum.Value > 3;

            numGdAnalogInput2Th4.Enabled = enbAnalogInput2Th4;
            cmbAnalogInput2Th4.Enabled = enbAnalogInput2Th4;
            numGdAnalogInput2Th4Size.Enabled = enbAnalogInput2Th4;
        }

        private void cmbGdAnalogInputMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the mode updates the label units and whether the second analog input can be
            // used.
            RefreshAnagloInputsUnit();
        }

        private void RefreshAnagloInputsUnit()
        {
            // Index 0 and index -1 show V, index 1 shows °C, and index 2 shows °F.
            string unit = "V";
            if (cmbGdAnalogInputMode.SelectedIndex == 1) unit = "°C";
            if (cmbGdAnalogInputMode.SelectedIndex == 2) unit = "°F";

            replaceUnit(lbThLv1, unit);
            replaceUnit(lbThLv2, unit);
            replaceUnit(label54, unit);
            replaceUnit(label58, unit);

            // Analog in 2 is available if mode is Voltage
            groupBox19.Enabled = cmbGdAnalogInputMode.SelectedIndex <= 0;
        }

        /// <summary>
        /// Drops everything from the last '[' and appends the new unit in brackets. For example,
        /// "Level [V]" becomes "Level [°C]", and a text with no bracket such as "Level" becomes
        /// "Level[V]".
        /// </summary>
        private void replaceUnit(Label label, string unit)
        {
            string text = label.Text;
            int idx = text.LastIndexOf('[');
            if (idx >= 0)
                text = text.Substring(0, idx);
            label.Text = text + "[" + unit + "]";
        }
    }
}
