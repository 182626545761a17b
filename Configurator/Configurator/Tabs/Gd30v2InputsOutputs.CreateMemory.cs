/*
 * Converts the GD30v2 input/output tab's controls into device memory parameters, reads input delay
 * settings back into the controls, and keeps dependent controls enabled and labelled to match the
 * current selections. CreateMemory gathers each group of controls into arrays and passes them to
 * helper builders. The builders pack the values into parameter objects as bit masks, scaled
 * integers or per-input arrays, and each result is written with device.SetParam. Event handlers
 * enable wait, delay and threshold fields only when their option is chosen, and rewrite unit
 * suffixes on the threshold labels. Both directions share one encoding: 0x40, 0x80 or 0xC0 for the
 * delay type, and delay values multiplied by 100.
 */
using System;
using System.Windows.Forms;
using Configurator.Forms;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.GD30v2;
using Configurator.Logic.Device.Memory.Parameters.LX;

namespace Configurator.Tabs
{
	/// <summary>
	/// Vstupy/výstupy
	/// </summary>
	public partial class Gd30v2InputsOutputs : UserControl, IConfigurationTab
	{
		#region Logika

		/// <summary>
		/// Touches the controls only when both parameters were read from the device. For each
		/// input, the top two bits of its option value pick the combo index: 0x40 gives 0, 0x80
		/// gives 1, 0xC0 gives 2. A value with both bits clear leaves the combo as it was. The
		/// numeric field is filled only for the timer case.
		/// </summary>
		private void PopulateGUI_GdSetInputDelay(Configurator.Logic.Device.Memory.Device device, GD30V2_INPUT_OPTION prm, GD30V2_INPUT_DELAY prmDelay, ComboBox[] cmbGd30v2InputDelayType, NumericUpDown[] nums)
		{
			if (device.GetParam(prm) && device.GetParam(prmDelay))
			{
				for (int i = 0; i < cmbGd30v2InputDelayType.Length; i++)
				{
					// The mask is needed because the low bits of inputs 1 and 2 also hold the
					// analog mode (4, 8 or 12) set by CreateMemory, so comparing the whole value
					// would not match.
					uint typeType = (prm[i]) & 0xC0;//maska pro testování typu
					if (typeType == 0x40)
					{
						cmbGd30v2InputDelayType[i].SelectedIndex = 0;
					}
					else if (typeType == 0x80)
					{
						cmbGd30v2InputDelayType[i].SelectedIndex = 1;
						// Decimal division keeps the fraction, so a stored 250 shows as 2.5, the
						// reverse of the multiplication by 100 in CreateMemory.
						nums[i].Value = (decimal)prmDelay[i] / 100;
					}
					else if (typeType == 0xC0)
					{
						cmbGd30v2InputDelayType[i].SelectedIndex = 2;
					}
				}
			}
		}

		/// <summary>
		/// Vytvori v device data podle GUI
		/// </summary>
		/// <param name="device"></param>
		public void CreateMemory(Configurator.Logic.Device.Memory.Device device)
		{
			DtaParam tmp;
			// The input mode is taken from the text of each combo's selected item, not from its
			// index.
			tmp = CreateMemoryGdInputType(new ComboBox[] { cmbGd30v2Input1Type, cmbGd30v2Input2Type, cmbGd30v2Input3Type, cmbGd30v2Input4Type, cmbGd30v2Input5Type, cmbGd30v2Input6Type, cmbGd30v2Input7Type, cmbGd30v2Input8Type });
			device.SetParam(tmp);
			tmp = CreateMemoryGdInputSensitivity(new NumericUpDown[] { nbGd30v2Input1Sn, nbGd30v2Input2Sn, nbGd30v2Input3Sn, nbGd30v2Input4Sn, nbGd30v2Input5Sn, nbGd30v2Input6Sn, nbGd30v2Input7Sn, nbGd30v2Input8Sn });
			device.SetParam(tmp);
			// Each partition mask sets bit i for every checked item i of its list.
			device.SetParam(CreateMemoryGdPartMask(new GD30V2_PARTITION1_INPUTS(0), cblGdPart1Inputs));
			device.SetParam(CreateMemoryGdPartMask(new GD30V2_PARTITION2_INPUTS(0), cblGdPart2Inputs));
			// The numeric value is converted to a whole number and then multiplied by 100, so 3
			// becomes 300.
			device.SetParam(new GD30V2_PARTITION1_EXIT_TIME((uint)numGd30v2Part1OutputTime.Value * 100));
			device.SetParam(new GD30V2_PARTITION2_EXIT_TIME((uint)numGd30v2Part2OutputTime.Value * 100));

			var inputConfigType = new GD30V2_INPUT_OPTION();
			var inputConfigDelay = new GD30V2_INPUT_DELAY();
			uint analogInputType = 0;
			// Mode index 0 gives 4, 1 gives 8 and 2 gives 12. Any other index, such as -1 when
			// nothing is selected, leaves 0 and adds no mode bits.
			var analogInputMode = cmbGdAnalogInputMode.SelectedIndex;
			switch (analogInputMode)
			{
				case 0: analogInputType = 4; break;
				case 1: analogInputType = 8; break;
				case 2: analogInputType = 12; break;
			}
			var comboBoxDelays = new ComboBox[] { cmbGd30v2Input1DelayType, cmbGd30v2Input2DelayType, cmbGd30v2Input3DelayType, cmbGd30v2Input4DelayType, cmbGd30v2Input5DelayType, cmbGd30v2Input6DelayType, cmbGd30v2Input7DelayType, cmbGd30v2Input8DelayType };
			var numDelays = new NumericUpDown[] { numGd30v2Input1Delay, numGd30v2Input2Delay, numGd30v2Input3Delay, numGd30v2Input4Delay, numGd30v2Input5Delay, numGd30v2Input6Delay, numGd30v2Input7Delay, numGd30v2Input8Delay };
			var inputConfigTypes = new uint[comboBoxDelays.Length];
			var inputConfigDelays = new uint[comboBoxDelays.Length];
			for (int i = 0; i < comboBoxDelays.Length; i++)
			{
				uint tmpType = 0;
				// Only the timer type (index 1) stores a delay, for example 1.5 becomes 150. The
				// other types store 0. An index outside 0..2 leaves both the type and the delay at
				// 0.
				if (comboBoxDelays[i].SelectedIndex == 0)  //type=1
				{
					tmpType = 0x40;
					inputConfigDelays[i] = 0;
				}
				else if (comboBoxDelays[i].SelectedIndex == 1) //type=2
				{
					tmpType = 0x80; //timerMask
					inputConfigDelays[i] = (uint)(numDelays[i].Value * 100);
				}
				else if (comboBoxDelays[i].SelectedIndex == 2) //type=3
				{
					tmpType = 0xC0; //propagate
					inputConfigDelays[i] = 0;
				}
				// Only the first two inputs carry the analog mode bits. For example, input 1 set
				// to timer while the mode is index 1 gives 0x80 | 8 = 0x88.
				if (i == 0 || i == 1)
				{
					inputConfigTypes[i] = tmpType | analogInputType;
				}
				else
				{
					inputConfigTypes[i] = tmpType;
				}
			}
			//config
			inputConfigType.Prepare(inputConfigTypes);
			// Both arrays hold one entry per input, in the same order as the combo and numeric
			// arrays above.
			inputConfigDelay.Prepare(inputConfigDelays);
			device.SetParam(inputConfigType);
			device.SetParam(inputConfigDelay);


			#region  GetThresholds and GetRanges
			// Each analog input gets its own threshold, state and range parameters, filled from
			// its count control and four rows of value, state and size controls.
			var gd30v2_input1_analog1_threshold = new GD30V2_INPUT_ANALOG1_THRESHOLD();
			var gd30v2_input1_analog1_state = new GD30V2_INPUT_ANALOG1_STATE();
			var gd30v2_input1_analog1_range = new GD30V2_INPUT_ANALOG1_RANGE();
			CreateMemoryGdThreshold(device
				, gd30v2_input1_analog1_threshold
				, gd30v2_input1_analog1_state
				, gd30v2_input1_analog1_range
				, numAnalogInput1ThNum
				, new NumericUpDown[] { numGdAnalogInput1Th1
					, numGdAnalogInput1Th2
					, numGdAnalogInput1Th3
					, numGdAnalogInput1Th4 }
				, new ComboBox[] { cmbAnalogInput1Th1
					, cmbAnalogInput1Th2
					, cmbAnalogInput1Th3
					, cmbAnalogInput1Th4 }
				, new NumericUpDown[] { numGdAnalogInput1Th1Size
					, numGdAnalogInput1Th2Size
					, numGdAnalogInput1Th3Size
					, numGdAnalogInput1Th4Size });



			var gd30v2_input1_analog2_threshold = new GD30V2_INPUT_ANALOG2_THRESHOLD();
			var gd30v2_input1_analog2_state = new GD30V2_INPUT_ANALOG2_STATE();
			var gd30v2_input1_analog2_range = new GD30V2_INPUT_ANALOG2_RANGE();
			CreateMemoryGdThreshold(device
				, gd30v2_input1_analog2_threshold
				, gd30v2_input1_analog2_state
				, gd30v2_input1_analog2_range
				, numAnalogInput2ThNum
				, new NumericUpDown[] { numGdAnalogInput2Th1
					, numGdAnalogInput2Th2
					, numGdAnalogInput2Th3
					, numGdAnalogInput2Th4 }
				, new ComboBox[] { cmbAnalogInput2Th1
					, cmbAnalogInput2Th2
					, cmbAnalogInput2Th3
					, cmbAnalogInput2Th4 }
				, new NumericUpDown[] { numGdAnalogInput2Th1Size
					, numGdAnalogInput2Th2Size
					, numGdAnalogInput2Th3Size
					, numGdAnalogInput2Th4Size });

			#endregion


			#region Tlak do výstupů

			// The helper calls Set on both the config and the enable time, so these constructor
			// values are replaced before anything is written.
			CreateMemoryGdOutputJoins(device
				, new GD30V2_OUTPUT_CONFIG(0)
				, new GD30V2_OUTPUT_ENABLE_TIME(60)
				, clbGdJoinOutput1, rbGdJoinOutput1, rbGdJoinOutput1Wait, numGdJoinOutput1Wait);
			CreateMemoryGdOutputJoins(device
				, new GD30V2_OUTPUT2_CONFIG(0)
				, new GD30V2_OUTPUT2_ENABLE_TIME(60)
				, clbGdJoinOutput2, rbGdJoinOutput2, rbGdJoinOutput2Wait, numGdJoinOutput2Wait);
			CreateMemoryGdOutputJoins(device
				, new GD30V2_OUTPUT3_CONFIG(0)
				, new GD30V2_OUTPUT3_ENABLE_TIME(60)
				, clbGdJoinOutput3, rbGdJoinOutput3, rbGdJoinOutput3Wait, numGdJoinOutput3Wait);

			#endregion
		}

		/// <summary>
		/// Requires every combo to have a selection, because SelectedIndex -1 makes the Items
		/// indexer throw.
		/// </summary>
		private DtaParam CreateMemoryGdInputType(ComboBox[] comboBox)
		{
			var prm = new GD30V2_INPUT_MODE();
			prm.Prepare(comboBox.Length);
			for (int i = 0; i < comboBox.Length; i++)
			{
				ComboBox cb = comboBox[i];
				var item = cb.Items[cb.SelectedIndex].ToString();
				prm.SetModeText(i, item);
			}
			return prm;
		}



		/// <summary>
		/// Item i maps to bit i. For example, items 0 and 2 checked give 0b101 = 5. The same
		/// parameter object that was passed in is returned after Set.
		/// </summary>
		private DWordParam CreateMemoryGdPartMask(DWordParam prm, CheckedListBox cbl)
		{
			CheckedListBox.ObjectCollection items = cbl.Items;
			uint val = 0;
			uint mask = 1;
			for (int i = 0; i < items.Count; i++)
			{
				if (cbl.GetItemChecked(i)) val = val | mask;
				mask <<= 1;
			}
			prm.Set(val);
			return prm;
		}

		private DtaParam CreateMemoryGdInputSensitivity(NumericUpDown[] numericUpDown)
		{
			var prm = new GD30V2_INPUT_SENSE();
			uint[] values = new uint[numericUpDown.Length];
			for (int i = 0; i < numericUpDown.Length; i++)
			{
				// The numeric value is truncated to a whole number and then integer-divided by 10,
				// so 35 becomes 3.
				values[i] = (uint)numericUpDown[i].Value / 10;
			}
			prm.Prepare(values);
			return prm;
		}


		private void CreateMemoryGdOutputJoins(Configurator.Logic.Device.Memory.Device deviceRet,
				DWordParam gD30V2_OUTPUT_CONFIG,
				DWordParam gD30V2_OUTPUT_ENABLE_TIME, CheckedListBox clbGdJoinOutput, RadioButton rbGdJoinOutput, RadioButton rbGdJoinOutputWait, NumericUpDown numGdJoinOutputWait)
		{
			// clbGdJoinOutput1 :
			// 8 outputs, 2 shock outputs, 1 control (WAP) output
			// mapping:
			// 0 = output 1, 1 = output 2, 2 = output 3, (...) 7 = output 8
			// 8 = output shock 9 : 1 << 24
			// 9 = output shock 10: 1 << 25
			// 10 = output control (WAP) : 1
			uint val = 0;
			// Going by the code, list items 0..7 set bits 1..8, items 8 and 9 set bits 24 and 25,
			// and item 10 sets bit 0. For example, items 0 and 10 checked give 0b11 = 3. The list
			// needs at least 11 items.
			uint mask = 1 << 1;
			for (int i = 0; i < 8; i++)
			{
				if (clbGdJoinOutput.GetItemChecked(i))
					val = val | mask;
				mask <<= 1;
			}
			mask = 1 << 24;
			for (int i = 8; i < 10; i++)
			{
				if (clbGdJoinOutput.GetItemChecked(i))
					val = val | mask;
				mask <<= 1;
			}
			if (clbGdJoinOutput.GetItemChecked(10))
				val = val | 1;
			gD30V2_OUTPUT_CONFIG.Set(val);
			// When the wait option is chosen, the wait value goes through
			// Functions.SecondToTenMiliSecond. Otherwise the enable time is written as 0.
			if (rbGdJoinOutputWait.Checked)
				gD30V2_OUTPUT_ENABLE_TIME.Set(Functions.SecondToTenMiliSecond(numGdJoinOutputWait.Value));
			else gD30V2_OUTPUT_ENABLE_TIME.Set(0);
			deviceRet.SetParam(gD30V2_OUTPUT_CONFIG);
			deviceRet.SetParam(gD30V2_OUTPUT_ENABLE_TIME);
		}

		private void CreateMemoryGdThreshold(Configurator.Logic.Device.Memory.Device deviceRet,
			IntArrayParam prmThreshold, DtaParam prmState, IntArrayParam prmRange,
			NumericUpDown num, NumericUpDown[] numTh, ComboBox[] cbStates, NumericUpDown[] numRange)
		{
			// Each array is one longer than its row of controls, so four rows give five entries.
			// The loop always fills exactly five, which relies on there being four rows.
			var thresholdValues = new uint[numTh.Length + 1]; //presne 5
			var rangeValues = new uint[numRange.Length + 1]; //presne 5
			var stateValues = new byte[cbStates.Length + 1];  //presne 5
			// The count must not exceed the number of rows, or numTh[i] would index past the row
			// arrays.
			int cnt = (int)num.Value;
			for (int i = 0; i < 5; i++)
			{
				if (i < cnt)
				{
					// Values are scaled by a million and rounded, so 2.5 becomes 2500000.
					thresholdValues[i] = (uint)Math.Round(numTh[i].Value * 1000000);
					rangeValues[i] = (uint)Math.Round(numRange[i].Value * 1000000);
					stateValues[i] = (byte)cbStates[i].SelectedIndex;
				}
				else
				{
					// Entries past the chosen count are padded with threshold 13000000, range 0
					// and state 0.
					thresholdValues[i] = 13000000;
					rangeValues[i] = 0;
					stateValues[i] = 0;
				}
			}
			// Each array is prepared into its parameter before that parameter is handed to the
			// device.
			prmThreshold.Prepare(thresholdValues);
			prmRange.Prepare(rangeValues);
			prmState.Prepare(stateValues);
			deviceRet.SetParam(prmThreshold);
			deviceRet.SetParam(prmRange);
			deviceRet.SetParam(prmState);
		}

		void rbGdJoinOutput1_CheckedChanged(object sender, EventArgs e)
		{
			// The wait value can be edited only while the wait radio button is checked.
			numGdJoinOutput1Wait.Enabled = rbGdJoinOutput1Wait.Checked;
		}

		void rbGdJoinOutput2_CheckedChanged(object sender, EventArgs e)
		{
			numGdJoinOutput2Wait.Enabled = rbGdJoinOutput2Wait.Checked;
		}

		#endregion//logika

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only on explicit disposal, then lets the
			// base class release the control.
			if (disposing && this.components != null)
				this.components.Dispose();

			base.Dispose(disposing);
		}

		private void cmbGd30v2Input1DelayType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The delay value is editable only for index 1, the timer type, which is the only case
			// where CreateMemory reads it.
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

		void rbGdJoinOutput3_CheckedChanged(object sender, System.EventArgs e)
		{
			numGdJoinOutput3Wait.Enabled = rbGdJoinOutput3Wait.Checked;
		}

		private void numAnalogInputThNum_ValueChanged(object sender, EventArgs e)
		{
			EnableDisableAnalogInputs();
		}

		/// <summary>
		/// povoli nebo zakaze jednotelivé analogové vstupy v GUI configuratoru
		/// podle toho kolik je jich zvoleno
		/// </summary>
		private void EnableDisableAnalogInputs()
		{
			//thersoldNum 1 = analogInputTh1 =======
			var cnt = (this.numAnalogInput1ThNum.Value > 2);
			numGdAnalogInput1Th3.Enabled = cnt;
			cmbAnalogInput1Th3.Enabled = cnt;
			numGdAnalogInput1Th3Size.Enabled = cnt;
			var cnt4 = (this.numAnalogInput1ThNum.Value > 3);
			numGdAnalogInput1Th4.Enabled = cnt4;
			cmbAnalogInput1Th4.Enabled = cnt4;
			numGdAnalogInput1Th4Size.Enabled = cnt4;

			//thersoldNum 2 = analogInputTh2 =======
			cnt = (this.numAnalogInput2ThNum.Value > 2);
			numGdAnalogInput2Th3.Enabled = cnt;
			cmbAnalogInput2Th3.Enabled = cnt;
			numGdAnalogInput2Th3Size.Enabled = cnt;
			cnt4 = (this.numAnalogInput2ThNum.Value > 3);
			numGdAnalogInput2Th4.Enabled = cnt4;
			cmbAnalogInput2Th4.Enabled = cnt4;
			numGdAnalogInput2Th4Size.Enabled = cnt4;
		}

		private void cmbGdAnalogInputMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshAnagloInputsUnit();
		}

		/// <summary>
		/// Přidá jednotku do popisku podle zvoleného módu analogových vstupů
		/// </summary>
		private void RefreshAnagloInputsUnit()
		{
			// Index 1 gives °C and index 2 gives °F. Any other index, including no selection,
			// falls back to V.
			var unit = "V";
			if (cmbGdAnalogInputMode.SelectedIndex == 1)
				unit = "°C";
			if (cmbGdAnalogInputMode.SelectedIndex == 2)
				unit = "°F";
			replaceUnit(this.lbThLv1, unit);
			replaceUnit(this.lbThLv2, unit);
			replaceUnit(this.label54, unit);
			replaceUnit(this.label58, unit);
			//diskretní stavy jsou jen u napětí
			groupBox19.Enabled = (cmbGdAnalogInputMode.SelectedIndex <= 0);
		}

		/// <summary>
		/// nahradí jednotku za popiskem
		/// </summary>
		/// <param name="label">popisek, kde chci nahradit jednotku</param>
		/// <param name="unit">jednotka textove.. volt   nebo  °C</param>
		void replaceUnit(Label label, string unit)
		{
			var text = label.Text;
			// Cuts the text at the last '[' and appends the new unit. For example, "Level [V]"
			// becomes "Level [°C]", and "Level" with no bracket becomes "Level[V]", so later calls
			// replace the suffix instead of stacking it.
			int pos = text.LastIndexOf('[');
			if (pos >= 0)
			{
				text = text.Substring(0, pos);
			}
			label.Text = text + "[" + unit + "]";
		}
	}
}
