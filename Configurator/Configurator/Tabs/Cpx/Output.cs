/*
 * Holds the form controls that make up one output row and exposes the row's settings through typed
 * properties. The constructor stores the row index in the Tag of the name, type, mode and duration
 * controls. InitializeTypeList fills the type combo from OutputType.OutType, leaving out
 * ArmingState on wireless rows, and keeps the earlier choice where it can. SelectedType and
 * SelectedTypeNumeric read and write that combo, falling back to Unused.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ProgramatorLX.Forms.Controls.InputsOutputs;
using Configurator.Forms;

namespace Configurator.Tabs.Cpx {
	public class Output {

		#region variables
		public int Index;
		public Label Number;
		public bool IsWireless;
		public TextBoxWithByteLimit Name;
		public ComboBox Type;
		public CheckBox P1, P2;
		public ComboBox OnMode;
		public NumericUpDown Duration;
		public Label Seconds;
		#endregion variables

		public Output (int index, bool isWireless, Label number, TextBoxWithByteLimit name, ComboBox type, CheckBox p1, CheckBox p2, ComboBox onMode, NumericUpDown duration, Label seconds) {
			this.Index = index;
			this.Number = number;
			this.IsWireless = isWireless;
			this.Name = name;
			// Only these four controls carry the index in Tag; Number, P1, P2 and Seconds do not.
			this.Name.Tag = index;
			this.Type = type;
			this.Type.Tag = index;
			this.P1 = p1;
			this.P2 = p2;
			this.OnMode = onMode;
			this.OnMode.Tag = index;
			this.Duration = duration;
			this.Duration.Tag = index;
			this.Seconds = seconds;
		}

		public void SetVisible (bool visible) {
			this.Number.Visible = visible;
			this.Name.Visible = visible;
			this.Type.Visible = visible;
			// Showing or hiding a row also resets its type and mode to their first entries.
			this.Type.SelectedIndex = 0;
			this.OnMode.Visible = visible;
			this.OnMode.SelectedIndex = 0;
			this.P1.Visible = visible;
			this.P2.Visible = visible;
			this.Duration.Visible = visible;
			this.Seconds.Visible = visible;
		}

		public Boolean IsBistable {
			// Mode index 0 counts as bistable; any other entry, or no selection (-1), does not.
			get { return this.OnMode.SelectedIndex == 0; }
		}

		public Boolean IsWired {
			get { return !this.IsWireless; }
		}

		public OutputType.OutType SelectedType {
			get {
				// With no item selected, the row reads as Unused rather than casting a null
				// SelectedValue.
				return this.Type.SelectedItem == null ? OutputType.OutType.Unused : (OutputType.OutType)this.Type.SelectedValue;
			}
			set {
				try {
					this.Type.SelectedValue = value;
				} catch {
					this.Type.SelectedValue = OutputType.OutType.Unused;
				}
			}
		}

		public Byte SelectedTypeNumeric {
			get {
				return (Byte)this.SelectedType;
			}
			set {
				try {
					// Casting a byte to the enum does not throw, even when no member has that
					// number.
					this.SelectedType = (OutputType.OutType)value;
				} catch (Exception) {
					this.SelectedType = OutputType.OutType.Unused;
				}
			}
		}

		/// <summary>
		/// Funkcja inicjuje listę typów wyjść
		/// </summary>
		public void InitializeTypeList () {
			// The old index and value are captured before DataSource is replaced, because
			// rebinding changes the selection.
			var type = Type.SelectedIndex;
			var value = Type.SelectedValue;
			ArrayList typeList = new ArrayList();

			foreach (OutputType.OutType outType in Enum.GetValues(typeof(OutputType.OutType)))
			{
				bool add = true;

				// ArmingState is the only type left out, and only on wireless rows.
				if (IsWireless && outType == OutputType.OutType.ArmingState)
				{
					add = false;
				}

				if (add)
				{
					typeList.Add(new OutputType(outType));
				}
			}

			Type.DataSource = typeList;

            Type.ValueMember = "Value";
            Type.DisplayMember = "Name";

            // The old value is restored, because positions differ between wired and wireless rows.
            // When that value is not in the new list, the row falls back to the first item.
            try
            {
                if (type < 0)
                {
                    // A row that had no selection (-1) stays unselected.
                    Type.SelectedIndex = type;
                }
                else
                {
                    Type.SelectedValue = value;
                    // An index below zero means the old value is not in the new list, for example
                    // ArmingState after the row became wireless.
                    if (Type.SelectedIndex < 0)
                    {
                        Type.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception)
            {
                Type.SelectedIndex = 0;
            }
        }
    }
}
