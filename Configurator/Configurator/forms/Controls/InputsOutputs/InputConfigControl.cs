using System;
using System.Windows.Forms;
using System.Drawing;
using Domain;
using Configurator.Common;

namespace Configurator.Forms.Controls.InputsOutputs
{
    /// <summary>
    /// <c>UserControl</c> d/s 3 kontrolek: <c>ComboBox</c>, 
    /// <c>NumericUpDown</c>, <c>CheckedBox'ów</c>.
    /// Używane do konfigurowania wejść.
    /// </summary>
    public partial class InputConfigControl : UserControl
    {
        /// <summary>
        /// Tworzenie obiektu.
        /// </summary>
        public InputConfigControl()
        {
			InitializeComponent();
            // Index 1 in the designer item list is "NC". Changing the item order changes this
            // default and every value read through InputType.
            InputType   = 1; // Typ wejscia ustawiony na NC domyslnie
            // The temporary lockout box starts unchecked, and its CheckedChanged handler does not
            // fire at construction, so the count and duration fields are disabled here by hand.
            EnableBlokady(false);
		}

		public FocusChanger FocusChanger { get; set; }

		public int NumerWejscia   { get; set; }

        public string SelectedItem { 
            get{ return cmbIInputType.SelectedItem.ToString(); } 
            set { cmbIInputType.SelectedItem = value; } 
        }

        #region Propercje dla UIParams

        public object InputTypeSelectedItem 
        { 
            get{ return cmbIInputType.SelectedItem; } 
            set { cmbIInputType.SelectedItem = value; } 
        }

        public int InputTypeSelecedItemIndex
        {
            get
            {
                return cmbIInputType.SelectedIndex;
            }
            set
            {
                cmbIInputType.SelectedIndex = value;
            }
        }

        #endregion

        /// <summary>
        /// Typ wejscia.
        /// Dostep do wyboru typu wejscia w cmbIInputType (combobox).
        /// <para></para>
        /// Przyklad:
        /// <c>
        /// InputType = 1
        /// </c>
        /// </summary>
        public int InputType
        {
            get { return cmbIInputType.SelectedIndex; }
            set { cmbIInputType.SelectedIndex = value; }
        }
		
		/// <summary>
		/// Wartosc opoznienia.
		/// Dostep do wartosci opoznienia w nudIOInputOpoznienie (NumericUpDown).
		/// </summary>
		public uint Opoznienie
		{
			// The cast drops any fraction. The designer allows only whole numbers, with
			// DecimalPlaces left at zero.
			get { return   (uint)nudIOInputOpoznienie.Value; }
			set {PopulateGUI_setNumericUpDownValue(value, nudIOInputOpoznienie); }
		}

        /// <summary>
        /// Blokada tymczasowa.
        /// Dostep do wartosci blokady tymczasowej w chkIOInput1BlokadaTymczL2N (CheckBox).
        /// </summary>
        public bool BlokadaTymcz
        {
            get { return chkIOInput1BlokadaTymczL2N.Checked; }
            set { chkIOInput1BlokadaTymczL2N.Checked = value; }
        }

        /// <summary>
        /// Prog blokady naruszenia.
        /// Dostep do wartosci prog blokady naruszenia w nudIOInput1BlokadaNaruszeniaL2N (NumericUpDown -> Value).
        /// </summary>
        public int BlokadaNaruszenia
        {
            get { return (int)nudIOInput1BlokadaNaruszeniaL2N.Value; }
            set { PopulateGUI_setNumericUpDownValue(value, nudIOInput1BlokadaNaruszeniaL2N); }
        }

        /// <summary>
        /// Czas tymczasowej blokady.
        /// Dostep do wartosci czasu tymczasowej blokady w nudIOInput1BlokadaCzasL2N (NumericUpDown -> Value).
        /// </summary>
        public int BlokadaCzas
        {
            get { return (int)nudIOInput1BlokadaCzasL2N.Value;}
            set { PopulateGUI_setNumericUpDownValue(value, nudIOInput1BlokadaCzasL2N); ; }
        }

        /// <summary>
        /// Blokada wlaczona.
        /// Dostep do wartosci blokady wlaczona w chkIOInput1BlokadaL2N (CheckBox).
        /// </summary>
        public bool BlokadaWlaczona
        {
            get { return chkIOInput1BlokadaL2N.Checked; }
            set { chkIOInput1BlokadaL2N.Checked = value; }
        }

        /// <summary>
        /// Casting to int wraps any uint above int.MaxValue to a negative number, which then clamps
        /// to Minimum instead of Maximum.
        /// </summary>
        private static void PopulateGUI_setNumericUpDownValue( uint val, NumericUpDown nud )
        {
            PopulateGUI_setNumericUpDownValue((int)val, nud);
        }

        /// <summary>
        /// Clamps the value to the control's range, because setting NumericUpDown.Value out of
        /// range throws. A clamped value is shown in red and an in-range one in black. With the
        /// delay range 250..12750, setting 100 shows 250 in red and 13000 shows 12750 in red.
        /// </summary>
        private static void PopulateGUI_setNumericUpDownValue(int val, NumericUpDown nud)
        {
            if (val < nud.Minimum)
            {
                nud.Value = nud.Minimum;
                nud.ForeColor = Color.Red;
                return;
            }
            if (val > nud.Maximum)
            {
                nud.Value = nud.Maximum;
                nud.ForeColor = Color.Red;
                return;
            }
            // Color is reset before the value is set, so a field that was red from an earlier
            // clamp turns black again.
            nud.ForeColor = Color.Black;
            nud.Value = val;
        }

		/// <summary>
		/// Dostep do opisu wejscia Text.
		/// </summary>
		public override string Text
		{
			get { return lblIOInput1L2N.Text; }
			set { lblIOInput1L2N.Text = value; }
		}

        /// <summary>
        /// Checking this box switches the whole input off, so every other field is disabled while
        /// it is checked.
        /// </summary>
        private void chkIOInput1BlokadaL2N_CheckedChanged(object sender, EventArgs e)
        {
			// kontrolki odwrotnie od stanu CheckBox'a.
			EnableAllControls(!chkIOInput1BlokadaL2N.Checked);
        }

		/// <summary>
		/// Wlaczenie/wylaczenie wszystkich kontrolek naraz.
		/// </summary>
		private void EnableAllControls(bool enable)
		{
			cmbIInputType.Enabled = 
			nudIOInputOpoznienie.Enabled =
				chkIOInput1BlokadaTymczL2N.Enabled = enable;
			// When the fields are switched back on, the trip count and duration follow the
			// temporary lockout box again rather than all turning on.
			if (enable == true)
			{
                EnableBlokady(chkIOInput1BlokadaTymczL2N.Checked);
			}
			else
			{
                EnableBlokady(false);
			}
		}

		/// <summary>
		/// Zaznaczenie/Odznaczenie CheckBox'a blokady tymczasowej.
		/// </summary>
		private void chkIOInput1BlokadaTymczL2N_CheckedChanged(object sender, EventArgs e)
		{
			bool blokadaTym_checkbox_jest_zaznaczony = chkIOInput1BlokadaTymczL2N.Checked;
            EnableBlokady(blokadaTym_checkbox_jest_zaznaczony);
		}

        private void EnableBlokady(bool enable)
        {
			nudIOInput1BlokadaCzasL2N.Enabled = 
			nudIOInput1BlokadaNaruszeniaL2N.Enabled = enable;
        }

        /// <summary>
        /// The order here is the on-screen order of the fields, left to right, and it matches their
        /// TabIndex.
        /// </summary>
        internal Control[] GetControls()
        {
            return new Control[]{
				     cmbIInputType
					,nudIOInputOpoznienie
					,chkIOInput1BlokadaTymczL2N
					,nudIOInput1BlokadaNaruszeniaL2N
					,nudIOInput1BlokadaCzasL2N
					,chkIOInput1BlokadaL2N
			};
        }


		private void KeyDownTable(object sender, KeyEventArgs e)
		{
			var control = sender as Control;
			// FocusChanger must be assigned before any key reaches these fields, or this line
			// throws NullReferenceException.
			if (FocusChanger.ChangeFocus(control ,e.KeyCode))
			{
				e.Handled = true;
			}
		}

		private void PreviewKeyDownComboBox(object sender, PreviewKeyDownEventArgs e)
		{
			if (FocusChanger.OwnComboBoxMove(e.KeyCode))
			{
				// Marking the key as an input key makes it arrive in KeyDown instead of being used
				// by the form for its own focus moves.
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

    }
}
