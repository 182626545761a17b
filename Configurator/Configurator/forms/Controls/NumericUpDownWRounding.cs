using System.Drawing;
using System.Windows.Forms;

namespace Configurator.Forms.Controls
{
    /// <summary>
    /// A custom NumericUpDown class
    /// derived from the original system numeric-up-down with integrated rounding functionality
    /// </summary>
    public class NumericUpDownWRounding : NumericUpDown
    {
        private readonly Color CustDefaultExceedValueColor = Color.Red;
        private Color originalFgColor;

        // ----------------------------------------------------------------

        /// <summary>
        /// Standard constructor
        /// </summary>
        public NumericUpDownWRounding()
        {
            this.CustExceedValueColor = CustDefaultExceedValueColor;
            // The fore colour at construction becomes the colour restored once the value is back
            // in range; changes to ForeColor after this point are not picked up.
            this.originalFgColor = ForeColor;
        }

        // ----------------------------------------------------------------

        /// <summary>
        /// true -> enables the rounding functionality, false -> disables the rounding functionality.
        /// </summary>
        public bool CustRoundingEnabled { get; set; }
        /// <summary>
        /// true -> enables showing, that minimum and maximum values were exceeded,
        /// false -> no showing for exceeding.
        /// </summary>
        public bool CustExceedValueSignalEnabled { get; set; }
        /// <summary>
        /// The font color in case of exceeding minimum or maximum.
        /// Dependent on the property CustExceedValueSignalEnabled
        /// </summary>
        public Color CustExceedValueColor { get; set; }

        // ----------------------------------------------------------------
        /// <summary>
        /// Called on the up button was pressed
        /// in case of enabled rounding functionality:
        /// The next consecutive rounded value after pressing the up button
        /// is itentical to simply rounding the value to a position.
        /// </summary>
        public override void UpButton()
        {
            if (CustRoundingEnabled)
            {
                // Decimal % keeps the sign of the dividend, so with Value 7.3 and Increment 1 the
                // remainder is 0.3 and the up step lands on 8, not 8.3.
                decimal remainder = Value % Increment;
                if (remainder < 0)
                    remainder += Increment;
                if (remainder == 0)// the value itself is already a rounded one
                    base.UpButton();
                else
                {
                    // Adding the gap to the next multiple snaps upward: 7.3 + (1 - 0.3) = 8. For a
                    // negative value such as -7.3 the remainder is shifted to 0.7 and this adds 0.3,
                    // giving -7.
                    decimal diffToAdd = Increment - remainder;
                    // Assigning base.Value skips the hidden Value setter, so the exceed colour is
                    // set only through OnValueChanged.
                    base.Value = System.Math.Min(base.Value + diffToAdd, Maximum);
                }
            }
            else
                base.UpButton();
        }

        /// <summary>
        /// Called on the down button was pressed
        /// in case of enabled rounding functionality:
        /// The next consecutive rounded value after pressing the down button
        /// is itentical to simply rounding the value to a position.
        /// </summary>
        public override void DownButton()
        {
            if (CustRoundingEnabled)
            {
                // For 7.3 with Increment 1 the remainder is 0.3, and subtracting it gives 7, the
                // next lower multiple. For -7.3 the remainder is shifted to 0.7 and subtracting it
                // gives -8.
                decimal remainder = Value % Increment;
                if (remainder < 0)
                    remainder += Increment;
                if (remainder == 0) // the value itself is already a rounded one
                    base.DownButton();
                else
                {
                    base.Value = System.Math.Max(base.Value - remainder, Minimum);
                }
            }
            else
                base.DownButton();
        }
        // ----------------------------------------------------------------

        /// <summary>
        /// The value of the control with evaluation of the exceeding value signal functionality
        /// </summary>
        public new decimal Value
        {
            // The new keyword hides the base property, so the out-of-range handling only runs when
            // callers use this type, not a NumericUpDown reference.
            get { return base.Value; }

            set
            {
                // Out-of-range values are clamped here and flagged with the warning colour rather
                // than handed to base.Value.
                if ( CustExceedValueSignalEnabled )
                {
                    if ( value > Maximum )
                    {
                        base.Value = Maximum;
                        ForeColor = CustExceedValueColor;
                    }
                    else if ( value < Minimum )
                    {
                        base.Value = Minimum;
                        ForeColor = CustExceedValueColor;
                    }
                    else
                    {
                        base.Value = value;
                        // The colour is reset only when it differs, so an unchanged value does not
                        // reassign ForeColor.
                        if ( ForeColor != originalFgColor )
                            ForeColor = originalFgColor;
                    }
                }
                else
                {
                    base.Value = value;
                }
            }
        }

        // ----------------------------------------------------------------

        /// <summary>
        /// Triggered by a value change event
        /// In case of out-of-valid-range values
        /// - adjust the value
        /// - a visible feedback is applied
        /// </summary>
        /// <param name="e">On calling needed standard args for the event.</param>
        protected override void OnValueChanged(System.EventArgs e)
        {
            // Value check for exceeding set Minimum and Maximum Values
            if ( CustExceedValueSignalEnabled )
            {
                // Value here resolves to the hidden setter, so clamping runs through the same
                // colour logic and raises this handler once more with an in-range value.
                if (Value > Maximum)
                {
                    Value = Maximum;
                    ForeColor = this.CustExceedValueColor;
                }
                else if (Value < Minimum)
                {
                    Value = Minimum;
                    ForeColor = this.CustExceedValueColor;
                }
                else if ( ForeColor != originalFgColor )
                    ForeColor = originalFgColor;
            }
            // Listeners are notified after the clamp and the colour are settled.
            base.OnValueChanged(e);
        }
    }
}
