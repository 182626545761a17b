/*
 * Shows a man-down sensitivity setting as a Default/Custom radio pair plus a numeric box, and
 * converts between that screen state and a single UInt16 code through the Value property. Writing
 * Value goes through PopulateControl, which picks the radio, enables or disables the numeric box
 * and fills it. Reading Value goes through GetValuesFromControls, which turns the radio state and
 * the number back into a code. Codes 1, 2 and 3 stand for 400 in Default mode, 500 and 600, other
 * numbers are kept as they are, and codes 0 or 4–49 also invoke SignalDisableManDown. The radios'
 * CheckedChanged handlers call back into PopulateControl, so a single write can re-enter it once
 * before finishing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Configurator.Forms.Controls;
using ProgramatorLX.Forms.Controls;
using Configurator.Localization;
using System.Drawing;


namespace Configurator.Tabs.AG
{
    public class AGMandownSensitivityControl : UserControl, ILocalizableControl
    {
        /// <summary>
        /// Invoked when the populated value switches the man down function off
        /// </summary>
        public Action<Object> SignalDisableManDown;

        /// <summary>
        /// Default sensitivity value of the control
        /// </summary>
        public const UInt16 DefaultValue = 400;

        /// <summary>
        /// Color of the sensitivity value when it exceeds the maximum
        /// </summary>
        private readonly Color exceededValueColor = Color.Red;

        /// <summary>
        /// Normal color of the Manual sensitivity numeric control
        /// </summary>
        private readonly Color originalColor;

        private IContainer components;
        private GroupBox agMandownGroupBox;
        private RadioButton radioButtonDefault;
        private RadioButton radioButtonCustom;
        private Label agLabelManDownSensitivityUnits;
        private NumericUpDownWRounding numericUpDownSensitivityValue;

        /// <summary>
        /// Retrieves the Manual sensitivity value from the selected control
        /// </summary>
        public UInt16 Value
        {
            get
            {
                return this.GetValuesFromControls();
            }
            set
            {
                this.PopulateControl(value);
            }
        }

        /// <summary>
        /// AVL INFO TEXT
        /// </summary>
        public string InfoTextDefaultMode
        {
            get
            {
                return this.radioButtonDefault.Text;
            }
            set
            {
                this.radioButtonDefault.Text = value;
            }
        }

        /// <summary>
        /// AVL INFO TEXT
        /// </summary>
        public string InfoTextCustomMode
        {
            get
            {
                return this.radioButtonCustom.Text;
            }
            set
            {
                this.radioButtonCustom.Text = value;
            }
        }


        /// <summary>
        /// AVL INFO TEXT
        /// </summary>
        public string InfoTextControl
        {
            get
            {
                return this.agMandownGroupBox.Text;
            }
            set
            {
                this.agMandownGroupBox.Text = value;
            }
        }

        /// <summary>
        /// AVL INFO TEXT
        /// </summary>
        public string InfoTextUnit
        {
            get
            {
                return this.agLabelManDownSensitivityUnits.Text;
            }
            set
            {
                this.agLabelManDownSensitivityUnits.Text = value;
            }
        }



        /// <summary>
        /// Creates a prepared control for Manual parameters
        /// </summary>
        public AGMandownSensitivityControl()
        {
            this.InitializeComponent();
            // Captured before Reset or any write can paint the box red, so PopulateControl can
            // restore it later.
            this.originalColor = this.numericUpDownSensitivityValue.ForeColor;

            // Subscribed after InitializeComponent, so the designer's Checked = true on the
            // Default radio runs no handler during construction; Reset below sets the state
            // explicitly instead.
            this.radioButtonCustom.CheckedChanged += new System.EventHandler(this.radioButtonCustom_CheckedChanged);
            this.radioButtonDefault.CheckedChanged += new System.EventHandler(this.radioButtonDefault_CheckedChanged);

            this.Reset();
        }

        public void SetLocale()
        {
            LocalizationManager.SetLocale(this, null);
        }

        /// <summary>
        /// Default parameterization by calling resetting methot(s)
        /// </summary>
        public void Reset()
        {
            // Stored before switching to Default so that a later switch to Custom starts from 400
            // rather than from an earlier custom number.
            this.numericUpDownSensitivityValue.Value = (int)DefaultValue;
            this.SetToDefault();
        }

        /// <summary>
        /// Eventhandler for active default radiobox
        /// </summary>
        private void radioButtonDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonDefault.Checked)
            {
                this.SetToDefault();
            }
        }

        /// <summary>
        /// Eventhandler for active custom radiobox
        /// </summary>
        private void radioButtonCustom_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonCustom.Checked)
            {
                this.SetToCustom();
            }
        }

        /// <summary>
        /// Disables editing by switching to the default value
        /// </summary>
        private void SetToDefault()
        {
            // Code 1 disables the box and checks Default but leaves the number in it, so switching
            // back to Custom shows that number again.
            this.PopulateControl(1);
        }

        /// <summary>
        /// Enables editing by switching to the custom value
        /// </summary>
        private void SetToCustom()
        {
            // Re-encodes the number already in the box, so choosing Custom keeps it; the box range
            // 50–1000 fits UInt16. A box at 500 passes 500, not code 2, and takes the plain-number
            // path with the same result.
            this.PopulateControl((UInt16)this.numericUpDownSensitivityValue.Value);
        }

        /// <summary>
        /// Populates the control with the value
        /// </summary>
        /// <param name="value">parameter</param>
        private void PopulateControl(UInt16 value)
        {
            this.SuspendLayout();

            // Reset on every call so red from an earlier over-range value does not linger.
            this.numericUpDownSensitivityValue.ForeColor = this.originalColor;

            // Example: 0 or 30 both land here, show Default with the box disabled and leave the
            // number in the box unchanged; 4–49 lie below the box's minimum of 50, so they are
            // never written into it.
            if (value == 0 || (value >= 4 && value <= 49))
            {
                this.numericUpDownSensitivityValue.Enabled = false;
                // If Custom was checked, this raises the Default handler, which re-enters with
                // code 1 before the signal below is invoked.
                this.RBSwitchTo(RBKind.Default);

                if (this.SignalDisableManDown != null)
                {
                    this.SignalDisableManDown(null);
                }
            }
            else if (value == 1)
            {
                this.numericUpDownSensitivityValue.Enabled = false;
                this.RBSwitchTo(RBKind.Default);
            }
            else
            {
                this.numericUpDownSensitivityValue.Enabled = true;
                // If Default was checked, this raises the Custom handler, which re-enters with the
                // box's current number; the assignments below then overwrite it, so the value
                // passed in wins.
                this.RBSwitchTo(RBKind.Custom);

                if (value == 2)
                {
                    this.numericUpDownSensitivityValue.Value = 500;
                }
                else if (value == 3)
                {
                    this.numericUpDownSensitivityValue.Value = 600;
                }
                else
                {
                    // Example: 750 is shown as 750; 1200 is shown as 1000 in red, the box's
                    // maximum, so reading Value back then gives 1000, not 1200.
                    if (value <= 1000)
                    {
                        this.numericUpDownSensitivityValue.Value = value;
                    }
                    else
                    {
                        this.numericUpDownSensitivityValue.Value = 1000;
                        this.numericUpDownSensitivityValue.ForeColor = this.exceededValueColor;
                    }
                }
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Returns the parameter from the selected control.
        /// </summary>
        private UInt16 GetValuesFromControls()
        {
            UInt16 result;

            if (this.radioButtonDefault.Checked == true)
            {
                result = 1;
            }
            else if (this.radioButtonCustom.Checked == true)
            {
                UInt16 tempResult = (UInt16)this.numericUpDownSensitivityValue.Value;

                // Example: Custom with 400 reads as code 1, and writing that code back selects
                // Default, so 400 never stays a custom choice; 500 and 600 become codes 2 and 3.
                if (tempResult == DefaultValue)
                {
                    result = 1;
                }
                else if (tempResult == 500)
                {
                    result = 2;
                }
                else if (tempResult == 600)
                {
                    result = 3;
                }
                else
                {
                    result = tempResult;
                }
            }
            else
            {
                // Reached only when neither radio is checked.
                throw new Exception("Bad checkboxes' state, none is checked");
            }

            return result;
        }

        /// <summary>
        /// Switching to the selected RadioButton
        /// </summary>
        private void RBSwitchTo(RBKind rbKind)
        {
            // Setting Checked to true unchecks the other radio in the same group box and raises
            // CheckedChanged only if the state changes; both handlers test Checked, so only the
            // newly selected radio acts.
            switch (rbKind)
            {
                case RBKind.Default:
                    {
                        this.radioButtonDefault.Checked = true;
                        break;
                    }

                case RBKind.Custom:
                    {
                        this.radioButtonCustom.Checked = true;
                        break;
                    }

                default:
                    {
                        throw new NotImplementedException();
                    }
            }
        }

        private void numericUpDownSensitivityValue_ValueChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.agMandownGroupBox = new System.Windows.Forms.GroupBox();
            this.numericUpDownSensitivityValue = new ProgramatorLX.Forms.Controls.NumericUpDownWRounding();
            this.agLabelManDownSensitivityUnits = new System.Windows.Forms.Label();
            this.radioButtonCustom = new System.Windows.Forms.RadioButton();
            this.radioButtonDefault = new System.Windows.Forms.RadioButton();
            this.agMandownGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivityValue)).BeginInit();
            this.SuspendLayout();

            this.agMandownGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.agMandownGroupBox.Controls.Add(this.numericUpDownSensitivityValue);
            this.agMandownGroupBox.Controls.Add(this.agLabelManDownSensitivityUnits);
            this.agMandownGroupBox.Controls.Add(this.radioButtonCustom);
            this.agMandownGroupBox.Controls.Add(this.radioButtonDefault);
            this.agMandownGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agMandownGroupBox.Location = new System.Drawing.Point(0, 0);
            this.agMandownGroupBox.Name = "agMandownGroupBox";
            this.agMandownGroupBox.Size = new System.Drawing.Size(361, 50);
            this.agMandownGroupBox.TabIndex = 1;
            this.agMandownGroupBox.TabStop = false;
            this.agMandownGroupBox.Text = "Sensitivity";

            this.numericUpDownSensitivityValue.CustExceedValueColor = System.Drawing.Color.Red;
            this.numericUpDownSensitivityValue.CustExceedValueSignalEnabled = false;
            this.numericUpDownSensitivityValue.CustRoundingEnabled = true;
            this.numericUpDownSensitivityValue.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownSensitivityValue.Location = new System.Drawing.Point(235, 18);
            this.numericUpDownSensitivityValue.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownSensitivityValue.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownSensitivityValue.Name = "numericUpDownSensitivityValue";
            this.numericUpDownSensitivityValue.Size = new System.Drawing.Size(79, 20);
            this.numericUpDownSensitivityValue.TabIndex = 3;
            this.numericUpDownSensitivityValue.Value = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDownSensitivityValue.ValueChanged += new System.EventHandler(this.numericUpDownSensitivityValue_ValueChanged);

            this.agLabelManDownSensitivityUnits.AutoSize = true;
            this.agLabelManDownSensitivityUnits.Location = new System.Drawing.Point(314, 21);
            this.agLabelManDownSensitivityUnits.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.agLabelManDownSensitivityUnits.Name = "agLabelManDownSensitivityUnits";
            this.agLabelManDownSensitivityUnits.Size = new System.Drawing.Size(29, 13);
            this.agLabelManDownSensitivityUnits.TabIndex = 0;
            this.agLabelManDownSensitivityUnits.Text = "[mG]";

            this.radioButtonCustom.AutoSize = true;
            this.radioButtonCustom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonCustom.Location = new System.Drawing.Point(117, 21);
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.Size = new System.Drawing.Size(60, 17);
            this.radioButtonCustom.TabIndex = 2;
            this.radioButtonCustom.Text = "Custom";
            this.radioButtonCustom.UseVisualStyleBackColor = true;

            this.radioButtonDefault.AutoSize = true;
            this.radioButtonDefault.Checked = true;
            this.radioButtonDefault.Location = new System.Drawing.Point(9, 21);
            this.radioButtonDefault.Name = "radioButtonDefault";
            this.radioButtonDefault.Size = new System.Drawing.Size(59, 17);
            this.radioButtonDefault.TabIndex = 1;
            this.radioButtonDefault.TabStop = true;
            this.radioButtonDefault.Text = "Default";
            this.radioButtonDefault.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.agMandownGroupBox);
            this.Name = "AGMandownSensitivityControl";
            this.Size = new System.Drawing.Size(361, 50);
            this.agMandownGroupBox.ResumeLayout(false);
            this.agMandownGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivityValue)).EndInit();
            this.ResumeLayout(false);
        }

        private enum RBKind
        {
            Default,
            Custom
        }
    }
}
