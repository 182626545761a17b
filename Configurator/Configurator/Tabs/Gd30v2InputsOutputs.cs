/*
 * Provides the GD30v2 settings tab: one control that holds eight digital inputs, two partitions,
 * two analog inputs and three output joins. InitTab loads fixed defaults, and PopulateGUI
 * overwrites them from a device memory image. Each value is read with device.GetParam, and a read
 * that fails leaves the matching controls unchanged. Raw register values are turned into control
 * state through bit masks, scale factors and text lookups. InitLocale translates the control and
 * its item lists, and the constructor must run first because InitializeComponent creates every
 * control the other methods touch.
 */
using Configurator.Localization;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.GD30v2;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Resources;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Memory = Configurator.Logic.Device.Memory.Memory;

namespace Configurator.Tabs
{
    /// <summary>
    /// Pestaña para configurar centrales GD30v2
    /// </summary>
    public partial class Gd30v2InputsOutputs : UserControl, IConfigurationTab
    {
        /// <summary>
        /// Designer container for the components this control owns; InitializeComponent fills it.
        /// </summary>
        private IContainer components;
        private TabControl tabGD30v2InOutControl;
        private TabPage tabGd30v2Input;
        private Panel panel10;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label41;
        private Label label42;
        /// <summary>
        /// Per-input type selectors; PopulateGUI passes them in input order, so array index i is
        /// input i+1.
        /// </summary>
        private ComboBox cmbGd30v2Input1Type;
        private ComboBox cmbGd30v2Input2Type;
        private ComboBox cmbGd30v2Input3Type;
        private ComboBox cmbGd30v2Input4Type;
        private ComboBox cmbGd30v2Input5Type;
        private ComboBox cmbGd30v2Input6Type;
        private ComboBox cmbGd30v2Input7Type;
        private ComboBox cmbGd30v2Input8Type;
        /// <summary>
        /// Per-input sensitivity; it shows the raw device value times 10, with 400 as the InitTab
        /// default.
        /// </summary>
        private NumericUpDown nbGd30v2Input1Sn;
        private NumericUpDown nbGd30v2Input2Sn;
        private NumericUpDown nbGd30v2Input3Sn;
        private NumericUpDown nbGd30v2Input4Sn;
        private NumericUpDown nbGd30v2Input5Sn;
        private NumericUpDown nbGd30v2Input6Sn;
        private NumericUpDown nbGd30v2Input7Sn;
        private NumericUpDown nbGd30v2Input8Sn;
        private TabPage tabGd30v2Zone;
        private Panel panel11;
        private TableLayoutPanel tableLayoutPanel8;
        private GroupBox groupBox16;
        private Panel panel12;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label44;
        private Label label46;
        /// <summary>
        /// Partition 1 output time; InitTab sets 30, and PopulateGUI loads it with a factor of
        /// 0.01.
        /// </summary>
        private NumericUpDown numGd30v2Part1OutputTime;
        private TableLayoutPanel tableLayoutPanel12;
        /// <summary>
        /// Item i mirrors bit i of the partition 1 inputs register, with bit 0 as the lowest.
        /// </summary>
        private CheckedListBox cblGdPart1Inputs;
        private GroupBox groupBox17;
        private Panel panel13;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel22;
        private CheckedListBox cblGdPart2Inputs;
        private Label label49;
        private Label label47;
        private NumericUpDown numGd30v2Part2OutputTime;
        private TabPage tabGd30v2AnalogInput;
        private Panel panel14;
        private Panel panel16;
        private TableLayoutPanel tableLayoutPanel11;
        private GroupBox groupBox18;
        private Label label51;
        private Label lbThLv1;
        private Label label53;
        private Label label54;
        /// <summary>
        /// Number of active thresholds for analog input 1, found from the first zero range entry
        /// when the device is read.
        /// </summary>
        private NumericUpDown numAnalogInput1ThNum;
        private NumericUpDown numGdAnalogInput1Th1;
        private NumericUpDown numGdAnalogInput1Th2;
        private NumericUpDown numGdAnalogInput1Th3;
        private NumericUpDown numGdAnalogInput1Th4;
        private ComboBox cmbAnalogInput1Th1;
        private ComboBox cmbAnalogInput1Th2;
        private ComboBox cmbAnalogInput1Th3;
        private ComboBox cmbAnalogInput1Th4;
        private NumericUpDown numGdAnalogInput1Th1Size;
        private NumericUpDown numGdAnalogInput1Th2Size;
        private NumericUpDown numGdAnalogInput1Th3Size;
        private NumericUpDown numGdAnalogInput1Th4Size;
        private GroupBox groupBox19;
        private Panel panel15;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label55;
        private Label lbThLv2;
        private Label label57;
        private Label label58;
        private NumericUpDown numAnalogInput2ThNum;
        private NumericUpDown numGdAnalogInput2Th1;
        private NumericUpDown numGdAnalogInput2Th2;
        private NumericUpDown numGdAnalogInput2Th3;
        private NumericUpDown numGdAnalogInput2Th4;
        private NumericUpDown numGdAnalogInput2Th1Size;
        private NumericUpDown numGdAnalogInput2Th2Size;
        private NumericUpDown numGdAnalogInput2Th3Size;
        private NumericUpDown numGdAnalogInput2Th4Size;
        private ComboBox cmbAnalogInput2Th1;
        private ComboBox cmbAnalogInput2Th2;
        private ComboBox cmbAnalogInput2Th3;
        private ComboBox cmbAnalogInput2Th4;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label50;
        /// <summary>
        /// Index 0, 1 or 2 stands for mode bits 0x4, 0x8 or 0xC of the first input option word.
        /// </summary>
        private ComboBox cmbGdAnalogInputMode;
        private TabPage tabGd30v2Output;
        private TableLayoutPanel tableLayoutPanel14;
        private GroupBox groupBox20;
        private TableLayoutPanel tableLayoutPanel15;
        private Label label59;
        /// <summary>
        /// Items 0 to 7 mirror config bits 1 to 8, items 8 and 9 mirror bits 24 and 25, and item 10
        /// mirrors bit 0; the list needs at least 11 items.
        /// </summary>
        private CheckedListBox clbGdJoinOutput1;
        private GroupBox groupBox22;
        private TableLayoutPanel tableLayoutPanel17;
        private RadioButton rbGdJoinOutput1;
        private RadioButton rbGdJoinOutput1Wait;
        private FlowLayoutPanel flowLayoutPanel3;
        /// <summary>
        /// Output 1 wait time; it is enabled only when the wait radio option is chosen, and InitTab
        /// sets it to 0.
        /// </summary>
        private NumericUpDown numGdJoinOutput1Wait;
        private Label lbGdJoinOutput1Wait;
        private Label lbGdJoinOutput1Wait2;
        private GroupBox groupBox21;
        private TableLayoutPanel tableLayoutPanel16;
        private Label label60;
        private CheckedListBox clbGdJoinOutput2;
        private GroupBox groupBox23;
        private TableLayoutPanel tableLayoutPanel18;
        private RadioButton rbGdJoinOutput2;
        private RadioButton rbGdJoinOutput2Wait;
        private FlowLayoutPanel flowLayoutPanel4;
        private NumericUpDown numGdJoinOutput2Wait;
        private Label lbGdJoinOutput2Wait;
        private Label lbGdJoinOutput2Wait2;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Per-input delay type, paired by index with the delay value boxes below; both are filled
        /// together from the input option and delay parameters.
        /// </summary>
        private ComboBox cmbGd30v2Input1DelayType;
        private ComboBox cmbGd30v2Input2DelayType;
        private ComboBox cmbGd30v2Input3DelayType;
        private ComboBox cmbGd30v2Input4DelayType;
        private ComboBox cmbGd30v2Input5DelayType;
        private ComboBox cmbGd30v2Input6DelayType;
        private ComboBox cmbGd30v2Input7DelayType;
        private ComboBox cmbGd30v2Input8DelayType;
        private NumericUpDown numGd30v2Input1Delay;
        private NumericUpDown numGd30v2Input2Delay;
        private NumericUpDown numGd30v2Input3Delay;
        private NumericUpDown numGd30v2Input4Delay;
        private NumericUpDown numGd30v2Input5Delay;
        private NumericUpDown numGd30v2Input6Delay;
        private NumericUpDown numGd30v2Input7Delay;
        private NumericUpDown numGd30v2Input8Delay;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private CheckedListBox clbGdJoinOutput3;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private RadioButton rbGdJoinOutput3;
        private RadioButton rbGdJoinOutput3Wait;
        private FlowLayoutPanel flowLayoutPanel1;
        private NumericUpDown numGdJoinOutput3Wait;
        private Label lbGdJoinOutput3Wait;
        private Label lbGdJoinOutput3Wait2;

        /// <summary>
        /// Constructor
        /// </summary>
        public Gd30v2InputsOutputs()
        {
            // Must come first, because every field used by InitLocale, InitTab and PopulateGUI is
            // created here.
            InitializeComponent();
        }

        /// <summary>
        /// Comprobar configuración
        /// </summary>
        /// <returns></returns>
        public bool ValidateConfig()
        {
            // No rule is checked on this tab, so any combination of control values is accepted.
            return true;
        }

        /// <summary>
        /// Applies the culture cu to the whole control, then again to each list whose items are
        /// translated text, and finally refreshes the analog unit labels so they follow the new
        /// culture.
        /// </summary>
        public void InitLocale(CultureInfo cu)
        {
            // This pass covers the control tree in general; the item lists of the check lists and
            // combo boxes need the separate pass below.
            LocalizationUtils.ApplyResources(this, cu);

            // The resource manager is built from this control's type, so it reads the resources
            // that belong to this tab.
            OtherDefaultCultureComponentResourceManager rm = new OtherDefaultCultureComponentResourceManager(GetType());
            LocalizationUtils.ApplyResourcesInternal(rm, this.cblGdPart1Inputs, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cblGdPart2Inputs, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.clbGdJoinOutput1, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.clbGdJoinOutput2, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.clbGdJoinOutput3, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input1Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input2Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input3Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input4Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input5Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input6Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input7Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input8Type, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input1DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input2DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input3DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input4DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input5DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input6DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input7DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGd30v2Input8DelayType, cu);
            LocalizationUtils.ApplyResourcesInternal(rm, this.cmbGdAnalogInputMode, cu);

            // Runs last so the unit text is set after all other translated text has been applied.
            RefreshAnagloInputsUnit();
        }

        /// <summary>
        /// Resets every control to its default value, so a new configuration starts from known
        /// values before any device data is loaded.
        /// </summary>
        public void InitTab(IDeviceModel deviceModel = null)
        {
            // Default values
            this.cmbGd30v2Input1Type.SelectedIndex = 1;
            this.cmbGd30v2Input2Type.SelectedIndex = 1;
            this.cmbGd30v2Input3Type.SelectedIndex = 1;
            this.cmbGd30v2Input4Type.SelectedIndex = 1;
            this.cmbGd30v2Input5Type.SelectedIndex = 1;
            this.cmbGd30v2Input6Type.SelectedIndex = 1;
            this.cmbGd30v2Input7Type.SelectedIndex = 1;
            this.cmbGd30v2Input8Type.SelectedIndex = 1;
            // 400 on screen equals a raw sensitivity of 40, because PopulateGUI multiplies the raw
            // value by 10.
            this.nbGd30v2Input1Sn.Value = 400;
            this.nbGd30v2Input2Sn.Value = 400;
            this.nbGd30v2Input3Sn.Value = 400;
            this.nbGd30v2Input4Sn.Value = 400;
            this.nbGd30v2Input5Sn.Value = 400;
            this.nbGd30v2Input6Sn.Value = 400;
            this.nbGd30v2Input7Sn.Value = 400;
            this.nbGd30v2Input8Sn.Value = 400;
            this.cmbGd30v2Input1DelayType.SelectedIndex = 0;
            this.cmbGd30v2Input2DelayType.SelectedIndex = 0;
            this.cmbGd30v2Input3DelayType.SelectedIndex = 0;
            this.cmbGd30v2Input4DelayType.SelectedIndex = 0;
            this.cmbGd30v2Input5DelayType.SelectedIndex = 0;
            this.cmbGd30v2Input6DelayType.SelectedIndex = 0;
            this.cmbGd30v2Input7DelayType.SelectedIndex = 0;
            this.cmbGd30v2Input8DelayType.SelectedIndex = 0;
            // Each input starts with delay type 0 and a delay value of 1.
            this.numGd30v2Input1Delay.Value = 1m;
            this.numGd30v2Input2Delay.Value = 1m;
            this.numGd30v2Input3Delay.Value = 1m;
            this.numGd30v2Input4Delay.Value = 1m;
            this.numGd30v2Input5Delay.Value = 1m;
            this.numGd30v2Input6Delay.Value = 1m;
            this.numGd30v2Input7Delay.Value = 1m;
            this.numGd30v2Input8Delay.Value = 1m;
            // Unchecks every partition input, so no input belongs to either partition by default.
            PrepareTab_Clear(cblGdPart1Inputs);
            PrepareTab_Clear(cblGdPart2Inputs);
            numGd30v2Part1OutputTime.Value = 30m;
            numGd30v2Part2OutputTime.Value = 30m;
            this.cmbGdAnalogInputMode.SelectedIndex = 0;
            // Two active thresholds: slot 1 (0, state 0, size 5) and slot 2 (9, state 1, size 4).
            // Slots 3 and 4 get 13 and size 0, the same values PopulateGUI_GdDecodeThreshold
            // writes for unused slots.
            this.numAnalogInput1ThNum.Value = 2;
            this.numGdAnalogInput1Th1.Value = 0;
            this.numGdAnalogInput1Th2.Value = 9;
            this.numGdAnalogInput1Th3.Value = 13;
            this.numGdAnalogInput1Th4.Value = 13;
            this.cmbAnalogInput1Th1.SelectedIndex = 0;
            this.cmbAnalogInput1Th2.SelectedIndex = 1;
            this.cmbAnalogInput1Th3.SelectedIndex = 0;
            this.cmbAnalogInput1Th4.SelectedIndex = 0;
            this.numGdAnalogInput1Th1Size.Value = 5;
            this.numGdAnalogInput1Th2Size.Value = 4;
            this.numGdAnalogInput1Th3Size.Value = 0;
            this.numGdAnalogInput1Th4Size.Value = 0;
            this.numGdAnalogInput2Th1.Value = 0;
            this.numGdAnalogInput2Th2.Value = 9;
            this.numGdAnalogInput2Th3.Value = 13;
            this.numGdAnalogInput2Th4.Value = 13;
            this.cmbAnalogInput2Th1.SelectedIndex = 0;
            this.cmbAnalogInput2Th2.SelectedIndex = 1;
            this.cmbAnalogInput2Th3.SelectedIndex = 0;
            this.cmbAnalogInput2Th4.SelectedIndex = 0;
            this.numGdAnalogInput2Th1Size.Value = 5;
            this.numGdAnalogInput2Th2Size.Value = 4;
            this.numGdAnalogInput2Th3Size.Value = 0;
            this.numGdAnalogInput2Th4Size.Value = 0;
            this.numGdJoinOutput1Wait.Value = 0;
            this.numGdJoinOutput2Wait.Value = 0;
            this.numGdJoinOutput3Wait.Value = 0;
            // Direct output is the default for all three outputs, so their wait boxes are disabled
            // and set to 0.
            this.rbGdJoinOutput1.Checked = true;
            this.rbGdJoinOutput1Wait.Checked = false;
            this.numGdJoinOutput1Wait.Enabled = false;
            this.rbGdJoinOutput2.Checked = true;
            this.rbGdJoinOutput2Wait.Checked = false;
            this.numGdJoinOutput2Wait.Enabled = false;
            this.rbGdJoinOutput3.Checked = true;
            this.rbGdJoinOutput3Wait.Checked = false;
            this.numGdJoinOutput3Wait.Enabled = false;
            // Runs after the mode combo and the thresholds are set, so it works on the final
            // default values.
            EnableDisableAnalogInputs();
        }

        /// <summary>
        /// Unchecks every item in cbl by index; an empty list leaves the loop with nothing to do.
        /// </summary>
        private void PrepareTab_Clear(CheckedListBox cbl)
        {
            for (int i = 0; i < cbl.Items.Count; i++)
            {
                cbl.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Rellenar la interfaz con los valores de la memoria del dispositivo
        /// </summary>
        /// <param name="device"></param>
        public void PopulateGUI(Memory.Device device)
        {
            // Input types
            PopulateGUI_GdSetInputType(device, new GD30V2_INPUT_MODE(), new ComboBox[] { cmbGd30v2Input1Type, cmbGd30v2Input2Type, cmbGd30v2Input3Type, cmbGd30v2Input4Type, cmbGd30v2Input5Type, cmbGd30v2Input6Type, cmbGd30v2Input7Type, cmbGd30v2Input8Type });
            // Input sensitivity
            PopulateGUI_GdSetInputSensitivity(device, new GD30V2_INPUT_SENSE(), new NumericUpDown[] { nbGd30v2Input1Sn, nbGd30v2Input2Sn, nbGd30v2Input3Sn, nbGd30v2Input4Sn, nbGd30v2Input5Sn, nbGd30v2Input6Sn, nbGd30v2Input7Sn, nbGd30v2Input8Sn });
            // Input delay
            PopulateGUI_GdSetInputDelay(device, new GD30V2_INPUT_OPTION(), new GD30V2_INPUT_DELAY(), new ComboBox[] { cmbGd30v2Input1DelayType, cmbGd30v2Input2DelayType, cmbGd30v2Input3DelayType, cmbGd30v2Input4DelayType, cmbGd30v2Input5DelayType, cmbGd30v2Input6DelayType, cmbGd30v2Input7DelayType, cmbGd30v2Input8DelayType }, new NumericUpDown[] { numGd30v2Input1Delay, numGd30v2Input2Delay, numGd30v2Input3Delay, numGd30v2Input4Delay, numGd30v2Input5Delay, numGd30v2Input6Delay, numGd30v2Input7Delay, numGd30v2Input8Delay });
            // Partitions
            PopulateGUI_GdSetPart(device, new GD30V2_PARTITION1_INPUTS(0), this.cblGdPart1Inputs);
            // Partition 2 uses the same bit-to-item mapping as partition 1, applied to its own
            // register and list.
            PopulateGUI_GdSetPart(device, new GD30V2_PARTITION2_INPUTS(0), this.cblGdPart2Inputs);
            // Partition output time
            UITools.PopulateGUI_setNumericUpDownValueMulByFactor(device, new GD30V2_PARTITION1_EXIT_TIME(0), numGd30v2Part1OutputTime, 0.01);
            // Both partition exit times pass the same 0.01 factor to the helper.
            UITools.PopulateGUI_setNumericUpDownValueMulByFactor(device, new GD30V2_PARTITION2_EXIT_TIME(0), numGd30v2Part2OutputTime, 0.01);
            // Analog inputs
            GD30V2_INPUT_OPTION option = new GD30V2_INPUT_OPTION();
            // The analog section depends on this read; if it fails, the mode combo and threshold
            // controls keep their previous values.
            if (device.GetParam(option))
            {
                // Only bits 2 and 3 of the first option word choose the mode. For example, 0x0D &
                // 0xC = 0xC selects RTE (index 2). A value of 0 in both bits matches no branch and
                // leaves the combo as it was.
                uint mode = (option[0] & 0xC);
                if (mode == 0x4)
                {// Mixed
                    this.cmbGdAnalogInputMode.SelectedIndex = 0;
                    // Thresholds for analog input 2 are decoded only in mixed mode; in the other
                    // modes its controls keep their current values.
                    PopulateGUI_GdDecodeThreshold(device, new GD30V2_INPUT_ANALOG2_THRESHOLD(), new GD30V2_INPUT_ANALOG2_STATE(), new GD30V2_INPUT_ANALOG2_RANGE(), numAnalogInput2ThNum, new NumericUpDown[] { numGdAnalogInput2Th1, numGdAnalogInput2Th2, numGdAnalogInput2Th3, numGdAnalogInput2Th4 }, new ComboBox[] { cmbAnalogInput2Th1, cmbAnalogInput2Th2, cmbAnalogInput2Th3, cmbAnalogInput2Th4 }, new NumericUpDown[] { numGdAnalogInput2Th1Size, numGdAnalogInput2Th2Size, numGdAnalogInput2Th3Size, numGdAnalogInput2Th4Size });
                }
                else if (mode == 0x8)
                {// Magnetic
                    this.cmbGdAnalogInputMode.SelectedIndex = 1;
                }
                else if (mode == 0xC)
                {// RTE
                    this.cmbGdAnalogInputMode.SelectedIndex = 2;
                }

                // Analog input 1 thresholds are decoded for every mode value, including 0.
                PopulateGUI_GdDecodeThreshold(device, new GD30V2_INPUT_ANALOG1_THRESHOLD(), new GD30V2_INPUT_ANALOG1_STATE(), new GD30V2_INPUT_ANALOG1_RANGE(), numAnalogInput1ThNum, new NumericUpDown[] { numGdAnalogInput1Th1, numGdAnalogInput1Th2, numGdAnalogInput1Th3, numGdAnalogInput1Th4 }, new ComboBox[] { cmbAnalogInput1Th1, cmbAnalogInput1Th2, cmbAnalogInput1Th3, cmbAnalogInput1Th4 }, new NumericUpDown[] { numGdAnalogInput1Th1Size, numGdAnalogInput1Th2Size, numGdAnalogInput1Th3Size, numGdAnalogInput1Th4Size });
            }
            // My outputs
            PopulateGUI_GdOutputJoins(device, new GD30V2_OUTPUT_CONFIG(0), new GD30V2_OUTPUT_ENABLE_TIME(60), clbGdJoinOutput1, rbGdJoinOutput1, rbGdJoinOutput1Wait, numGdJoinOutput1Wait);
            // Each output has its own config and enable time parameters but goes through the same
            // decoding as output 1.
            PopulateGUI_GdOutputJoins(device, new GD30V2_OUTPUT2_CONFIG(0), new GD30V2_OUTPUT2_ENABLE_TIME(60), clbGdJoinOutput2, rbGdJoinOutput2, rbGdJoinOutput2Wait, numGdJoinOutput2Wait);
            PopulateGUI_GdOutputJoins(device, new GD30V2_OUTPUT3_CONFIG(0), new GD30V2_OUTPUT3_ENABLE_TIME(60), clbGdJoinOutput3, rbGdJoinOutput3, rbGdJoinOutput3Wait, numGdJoinOutput3Wait);

            // Runs after the mode and thresholds are loaded, so it sees the values just read from
            // the device.
            EnableDisableAnalogInputs();
        }

        /// <summary>
        /// Fills the threshold controls only when the threshold, state and range parameters all
        /// read successfully. Raw values are in millionths, and each slot's state is used directly
        /// as its combo index.
        /// </summary>
        private void PopulateGUI_GdDecodeThreshold(Memory.Device device, IntArrayParam prmThreshold, DtaParam prmState, IntArrayParam prmRange, NumericUpDown num, NumericUpDown[] numTh, ComboBox[] comboBox, NumericUpDown[] numRange)
        {
            if (device.GetParam(prmThreshold) && device.GetParam(prmState) && device.GetParam(prmRange))
            {
                // Finds the first zero range from index 1 to 4; index 0 is never tested, so count
                // is at least 1. Ranges [5000000, 4000000, 0, …] give count 2, and no zero in
                // indexes 1 to 4 gives count 5.
                int count = 1;
                for (; count < 5; count++)
                {
                    if (prmRange[count] == 0)
                    {
                        break;
                    }
                }
                // The count goes on screen as the number of thresholds; slots from count onward
                // are treated as unused below.
                UITools.PopulateGUI_setNumericUpDownValue(count, num);

                for (int i = 0; i < numTh.Length; i++)
                {
                    if (i < count)
                    {
                        // Divides by one million, so a raw threshold of 9000000 shows as 9 and a
                        // raw range of 5000000 shows as 5.
                        numTh[i].Value = prmThreshold[i] / (decimal)1000000;
                        numRange[i].Value = prmRange[i] / (decimal)1000000;
                        // The raw state becomes the combo index, so it must be a valid item index
                        // of that combo.
                        comboBox[i].SelectedIndex = (int)prmState.Value[i];
                    }
                    else
                    {
                        // Unused slots get the same placeholder values InitTab uses: threshold 13
                        // and size 0; their combo boxes are left unchanged.
                        numTh[i].Value = 13;
                        numRange[i].Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Sets each item of cbl from one register bit, starting at bit 0 for item 0. For example,
        /// register 0x5 checks items 0 and 2 and unchecks the rest. Nothing changes if the read
        /// fails.
        /// </summary>
        private void PopulateGUI_GdSetPart(Memory.Device device, DWordParam prm, CheckedListBox cbl)
        {
            if (device.GetParam(prm))
            {
                int count = cbl.Items.Count;
                uint mask = 0x1;

                // Read once, then tested against a mask that shifts left one bit per item.
                UInt32 regValue = prm.Get();

                for (int i = 0; i < count; i++)
                {
                    cbl.SetItemChecked(i, (regValue & mask) == mask);
                    mask <<= 1;
                }
            }
        }

        /// <summary>
        /// Decodes one output's config word into its check list and its enable time into the radio
        /// pair and wait box. For example, config 0x01000007 checks item 10 (bit 0), items 0 and 1
        /// (bits 1 and 2) and item 8 (bit 24).
        /// </summary>
        private void PopulateGUI_GdOutputJoins(Memory.Device device, DWordParam prmOutputConfig, DWordParam prmOutputEnableTime, CheckedListBox clbGdJoinOutput, RadioButton rbGdJoinOutput, RadioButton rbGdJoinOutputWait, NumericUpDown numGdJoinOutputWait)
        {
            uint mask;
            if (device.GetParam(prmOutputConfig))
            {
                uint regValue = prmOutputConfig.Get();
                // Cross zones
                mask = 2;
                // Items 0 to 7 use bits 1 to 8, because bit 0 is kept for the active flag tested
                // below.
                for (int i = 0; i < 8; i++)
                {
                    clbGdJoinOutput.SetItemChecked(i, (regValue & mask) == mask);
                    mask <<= 1;
                }
                // Lines
                mask = 0x1000000;
                // Items 8 and 9 use bits 24 and 25, skipping the bits between them and the cross
                // zone bits.
                for (int i = 8; i < 10; i++)
                {
                    clbGdJoinOutput.SetItemChecked(i, (regValue & mask) == mask);
                    mask <<= 1;
                }
                // Active
                clbGdJoinOutput.SetItemChecked(10, (regValue & 0x1) == 0x1);
            }
            // A positive enable time selects the wait option and loads the time through the
            // milliseconds-to-seconds helper. A zero time, or a failed read, falls to the else
            // branch, which sets direct output and a wait of 0.
            if (device.GetParam(prmOutputEnableTime) && prmOutputEnableTime.Get() > 0)
            {
                UITools.PopulateGUI_setNumericUpDownValue_TimeMS2S(device, prmOutputEnableTime, numGdJoinOutputWait);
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
        /// Selects each input's type by finding the mode text for input i among the combo's items.
        /// IndexOf returns -1 when that text is not found, and setting SelectedIndex to -1 clears
        /// the selection, so the text must equal an item exactly.
        /// </summary>
        private void PopulateGUI_GdSetInputType(Memory.Device device, GD30V2_INPUT_MODE prm, ComboBox[] cmb)
        {
            if (device.GetParam(prm))
            {
                for (int i = 0; i < cmb.Length; i++)
                {
                    int index = cmb[i].Items.IndexOf(prm.GetModeText(i));
                    cmb[i].SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Shows each raw sensitivity times 10, so raw 40 becomes 400. The product must lie within
        /// the NumericUpDown's Minimum and Maximum, because Value throws
        /// ArgumentOutOfRangeException outside that range.
        /// </summary>
        private void PopulateGUI_GdSetInputSensitivity(Memory.Device device, GD30V2_INPUT_SENSE prm, NumericUpDown[] num)
        {
            if (device.GetParam(prm))
            {
                for (int i = 0; i < num.Length; i++)
                {
                    num[i].Value = prm[i] * 10;
                }
            }
        }
    }
}
