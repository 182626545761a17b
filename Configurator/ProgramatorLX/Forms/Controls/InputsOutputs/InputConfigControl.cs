/*
 * One editable row for a single input. It holds a type list, a delay, a temporary-block checkbox
 * with two numeric limits, and a block checkbox. Each property reads or writes one child control
 * directly. Numeric setters clamp to the control's range and turn the text red when a value had to
 * be clamped. The checkbox handlers keep the enabled state consistent: checking the block box
 * disables the rest of the row, and the temporary-block box gates the two numeric limits. Key
 * handlers hand navigation to the shared FocusChanger.
 */
using FocusChanger = Configurator.Common.FocusChanger;
using System;
using System.Drawing;
using System.Windows.Forms;
using ProgramatorLX.Common;

namespace ProgramatorLX.Forms.Controls.InputsOutputs
{
    public partial class InputConfigControl : UserControl
    {
        /// <summary>
        /// The key handlers call into this object, so it has to be assigned before the row receives
        /// key presses.
        /// </summary>
        public FocusChanger FocusChanger { get; set; }

        public InputConfigControl()
        {
            InitializeComponent();            
            // Index 1 selects the second combobox item, "NC".
            this.InputType = 1;
            // The temporary-block checkbox starts unchecked and no CheckedChanged fires here, so
            // the two limit fields are disabled explicitly.
            EnableBlokady(false);
        }

        #region Exported properities
        public int NumerWejscia { get; set; }

        public string SelectedItem 
        {
            get 
            {
                // With no selection (index -1) SelectedItem is null and this getter throws.
                return cmbIInputType.SelectedItem.ToString();
            }
            set 
            {
                cmbIInputType.SelectedItem = value;
            }
        }

        public object InputTypeSelectedItem
        {
            get
            {
                return cmbIInputType.SelectedItem;
            }
            set
            {
                cmbIInputType.SelectedItem = value;
            }
        }

        public int InputTypeSelecedItemIndex {
            get
            {
                return cmbIInputType.SelectedIndex;
            }
            set
            {
                cmbIInputType.SelectedIndex = value;
            }

        }

        /// <summary>
        /// Index into the six-item type list, 0 to 5. It behaves the same as
        /// InputTypeSelecedItemIndex.
        /// </summary>
        public int InputType
        {
            get { return cmbIInputType.SelectedIndex; }
            set
            {
                cmbIInputType.SelectedIndex = value;
            }
        }

        /// <summary>
        /// The delay field accepts 250 to 12750 in steps of 50. Values outside that range are
        /// clamped by the setter.
        /// </summary>
        public uint Opoznienie
        {
            get { return (uint)nudIOInputOpoznienie.Value; }
            set { PopulateGUI_setNumericUpDownValue(value, this.nudIOInputOpoznienie); }
        }

        public bool BlokadaTymcz
        {
            get { return chkIOInput1BlokadaTymczL2N.Checked; }
            set { chkIOInput1BlokadaTymczL2N.Checked = value; }
        }

        public int BlokadaNaruszenia
        {
            get { return (int)nudIOInput1BlokadaNaruszeniaL2N.Value; }
            set { PopulateGUI_setNumericUpDownValue(value, this.nudIOInput1BlokadaNaruszeniaL2N); }
        }

        public int BlokadaCzas
        {
            get { return (int)nudIOInput1BlokadaCzasL2N.Value; }
            set { PopulateGUI_setNumericUpDownValue(value, this.nudIOInput1BlokadaCzasL2N); }
        }

        public Boolean BlokadaWlaczona
        {
            get { return chkIOInput1BlokadaL2N.Checked; }
            set { chkIOInput1BlokadaL2N.Checked = value; }
        }

        public override string Text
        {
            get
            {
                return this.lblIOInput1L2N.Text;
            }
            set
            {
                this.lblIOInput1L2N.Text = value;
            }
        }

        #endregion

        #region Helper static methods
        /// <summary>
        /// The cast wraps values above int.MaxValue to negatives. For example, 3000000000 becomes
        /// negative and is clamped to Minimum, shown in red.
        /// </summary>
        private static void PopulateGUI_setNumericUpDownValue(uint val, NumericUpDown nud)
        {
            PopulateGUI_setNumericUpDownValue((int)val, nud);
        }

        /// <summary>
        /// Clamps val into the control's range and marks any clamped value in red. With a range of
        /// 1 to 999, 1500 gives 999 in red and 30 gives 30 in black. Red is cleared only when a
        /// later in-range value is written here.
        /// </summary>
        private static void PopulateGUI_setNumericUpDownValue(int val, NumericUpDown nud)
        {
            if (val < nud.Minimum)
            {
                nud.Value = nud.Minimum;
                nud.ForeColor = Color.Red;
            }
            else if (val > nud.Maximum)
            {
                nud.Value = nud.Maximum;
                nud.ForeColor = Color.Red;
            }
            else
            {
                nud.ForeColor = Color.Black;
                nud.Value = (decimal)val;
            }
        }
        #endregion
        #region Controls methods

        private void chkIOInput1BlokadaL2N_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableAllControls(!this.chkIOInput1BlokadaL2N.Checked);
        }

        /// <summary>
        /// When re-enabling, the limit fields follow the temporary-block checkbox instead of being
        /// switched on unconditionally.
        /// </summary>
        void EnableAllControls(bool enable)
        {
            this.cmbIInputType.Enabled = this.nudIOInputOpoznienie.Enabled = this.chkIOInput1BlokadaTymczL2N.Enabled = enable;
            if (enable)
            {
                EnableBlokady(this.chkIOInput1BlokadaTymczL2N.Checked);
            }
            else
            {
                EnableBlokady(false);
            }
        }

        /// <summary>
        /// Also fires when BlokadaTymcz is set in code, so loading data updates the limit fields as
        /// well.
        /// </summary>
        private void chkIOInput1BlokadaTymczL2N_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = chkIOInput1BlokadaTymczL2N.Checked;
            EnableBlokady(enable);
        }

        private void EnableBlokady(bool enable)
        {
            this.nudIOInput1BlokadaCzasL2N.Enabled = this.nudIOInput1BlokadaNaruszeniaL2N.Enabled = enable;
        }

        /// <summary>
        /// Returns the controls in on-screen order, which matches TabIndex 1 to 6. Focus navigation
        /// is built from lists in this order.
        /// </summary>
        internal Control[] GetControls()
        {
            return new Control[] { cmbIInputType, nudIOInputOpoznienie, chkIOInput1BlokadaTymczL2N, nudIOInput1BlokadaNaruszeniaL2N, nudIOInput1BlokadaCzasL2N, chkIOInput1BlokadaL2N };
        }

        /// <summary>
        /// Marking the key handled stops the control from also acting on a key that already moved
        /// focus.
        /// </summary>
        private void KeyDownTable(object sender, KeyEventArgs e)
        {         
            if (FocusChanger.ChangeFocus(sender as Control, e.KeyCode))
            {
                e.Handled = true;
            }
        }
       
        /// <summary>
        /// Despite its name, this handler is also wired to the numeric fields. IsInputKey makes the
        /// key reach KeyDown instead of being taken as dialog navigation.
        /// </summary>
        private void PreviewKeyDownComboBox(object sender, PreviewKeyDownEventArgs e)
        {
            if (FocusChanger.OwnComboBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }
        private void PreviewKeyDownCheckBox(object sender, PreviewKeyDownEventArgs e)
        {
            if (FocusChanger.OwnCheckBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }
        #endregion
    }
}
