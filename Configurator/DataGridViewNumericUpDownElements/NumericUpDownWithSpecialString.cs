using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
	/// <summary>
	/// An updown control that displays a text message when its value is zero.
	/// </summary>
	internal class NumericUpDownWithSpecialString : NumericUpDown
	{
		#region Private fields

		/// <summary>
		/// The text to display when the control value is zero.
		/// </summary>
		private string _toDisplayWhenZero;

		#endregion

		/// <summary>
		/// Constructor to create a NumericUpDownWithSpecialString instance.
		/// This constructor sets the default text to display when the control value is zero.
		/// </summary>
		public NumericUpDownWithSpecialString()
		{
			// By default zero shows as "0", so the control behaves like a plain NumericUpDown
			// until the text is changed.
			this._toDisplayWhenZero = "0";
		}

		#region Overridden methods

		/// <summary>
		/// Updates the display of the text of the control.
		/// </summary>
		protected override void UpdateEditText()
		{
			// display a specific text if the value is zero
			// the text contains the string representation of the value if _toDisplayWhenZero is null

			if (this.Value == 0 && this._toDisplayWhenZero != null)
			{
				// Setting ToDisplayWhenZero to null brings back the numeric text for zero. The
				// display text is refreshed only the next time the base control calls
				// UpdateEditText, because the setter does not trigger it.
				this.Text = this._toDisplayWhenZero;
			}
			else
			{
				this.Text = this.Value.ToString();
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// The message to be displayed when the value is zero.
		/// </summary>
		public string ToDisplayWhenZero
		{
			get { return _toDisplayWhenZero; }
			set
			{
				if (this._toDisplayWhenZero != value)
				{
					this._toDisplayWhenZero = value;
				}
			}
		}

		#endregion
	}
}
