/*
 * Extends the up-down control with two optional behaviours. When rounding is on, a spin step first
 * moves an off-grid value to the next multiple of Increment instead of adding Increment. When the
 * exceed signal is on, out-of-range values are clamped to Minimum or Maximum and painted in
 * CustExceedValueColor. An in-range value restores the colour saved at construction. The Value
 * setter and OnValueChanged both run the same clamp-and-colour check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramatorLX.Forms.Controls
{
    public class NumericUpDownWRounding : NumericUpDown

    {
        /// <summary>
        /// Captured once in the constructor, so later restores return to the colour the control had
        /// at that moment.
        /// </summary>
        private Color originalFgColor;
        readonly Color CustDefaultExceedValueColor = Color.Red;
        public NumericUpDownWRounding()
            : base()
        {
            CustExceedValueColor = CustDefaultExceedValueColor;
            originalFgColor = this.ForeColor;
        }

        [Localizable(false), Category("Cust Behavior"), DefaultValue(false), Description("Value Rounding Enabled. Implies increment. If value == 25 and increment == 10, when chanhing value, value is rounded to multiple of 10 i.e. 30.")]
        public bool CustRoundingEnabled
        {
            get;
            set;
        }

        [Localizable(false), Category("Cust Behavior"), DefaultValue(false), Description("When Value is over limits, current value is set to limit and fore color is changed")]
        public bool CustExceedValueSignalEnabled
        {
            get;
            set;
        }

        [Localizable(false), Category("Cust Appearence"), DefaultValue(typeof(Color), "Red"), Description("Foreground color if value is over range, and CustExceedValueSignal is enabled")]
        public Color CustExceedValueColor
        {
            get;
            set;
        }

        public override void UpButton()
        {
            if (CustRoundingEnabled)
            {
                // Decimal remainder; an Increment of zero makes this throw DivideByZeroException.
                var reminder = Value % Increment;

                // Already on a multiple, so a normal step of Increment applies.
                if (reminder == 0)
                {
                    base.UpButton();
                    return;
                }

                // Distance up to the next multiple, e.g. Value 25 and Increment 10 give 5, so
                // Value becomes 30, capped at Maximum.
                var value = Increment - reminder;
                base.Value = Math.Min(Value + value, Maximum);
                return;
            }
            base.UpButton();
        }

        public override void DownButton()
        {
            if (CustRoundingEnabled)
            {
                var reminder = Value % Increment;

                if (reminder == 0)
                {
                    base.DownButton();
                    return;
                }
                // Drops to the lower multiple, e.g. 25 with Increment 10 becomes 20, floored at
                // Minimum.
                base.Value = Math.Max(Value - reminder, Minimum);
                return;
            }
            base.DownButton();
        }

         /// <summary>
         /// Hides the base property, so the clamping applies only when Value is set through this
         /// type.
         /// </summary>
         public decimal Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                if (CustExceedValueSignalEnabled)
                {
                    if (value > this.Maximum)
                    {
                        base.Value = Maximum;
                        ForeColor = CustExceedValueColor;
                    }
                    else if (value < this.Minimum)
                    {
                        base.Value = Minimum;
                        ForeColor = CustExceedValueColor;
                    }
                    else
                    {
                        base.Value = value;
                        // The colour is only reassigned when it differs from the saved one.
                        if (ForeColor != originalFgColor)
                        {
                            ForeColor = originalFgColor;
                        }

                    }
                }
                else
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// The same check runs on every change; OnValueChanged reads and writes Value through the
        /// hiding property above.
        /// </summary>
        protected override void OnValueChanged(EventArgs e)
        {
            if (CustExceedValueSignalEnabled)
            {
                if (this.Value > this.Maximum)
                {
                    this.Value = Maximum;
                    ForeColor = CustExceedValueColor;
                }
                else if (this.Value < this.Minimum)
                {
                    this.Value = Minimum;
                    ForeColor = CustExceedValueColor;
                }
                else
                {
                    if (ForeColor != originalFgColor)
                    {
                        ForeColor = originalFgColor;
                    }
                }
            }

            // Raised after the colour update, so ValueChanged handlers see the final colour.
            base.OnValueChanged(e);
        }

    }
}
