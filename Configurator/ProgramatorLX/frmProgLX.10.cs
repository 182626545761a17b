using Functions = Configurator.Functions;
using System.Windows.Forms;
using System.Drawing;
using DraveTra;
using System;

namespace ProgramatorLX {
    public partial class frmProgLX : Form {
        #region "Populate GUI"
        /// <summary>
        /// reads the Str256 parameter and sets the value of the DataGridViewCell
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="strParam">the Str256 parameter to read</param>
        /// <param name="cell">the cell of the DataGridView to write the parameter to</param>
        private void PopulateGUI_setDgvCellValue(Memory.Device device, Memory.Str256Param strParam, DataGridViewCell cell) {
            // When GetParam returns false, the cell keeps its previous value. The same holds for
            // every helper below, where both the value and the highlight colour stay unchanged.
            if (device.GetParam(strParam)) {
                cell.Value = strParam.Get();
            }
        }
        /// <summary>
        /// reads the Str256 parameter and sets the value of the TextBox
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="strParam">the Str256 parameter to read</param>
        /// <param name="txtBox">the TextBox to write the parameter to</param>
        private void PopulateGUI_setTxtBoxValue(Memory.Device device, Memory.Str256Param strParam, TextBox txtBox) {
            // The text is replaced only after a successful read; a failed read leaves whatever the
            // TextBox already held.
            if (device.GetParam(strParam)) {
                txtBox.Text = strParam.Get();
            }
        }
        /// <summary>
        /// reads the Str128 parameter and sets the value of the TextBox
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="strParam">the Str128 parameter to read</param>
        /// <param name="txtBox">the TextBox to write the parameter to</param>
        private void PopulateGUI_setTxtBoxValue(Memory.Device device, Memory.Str128Param strParam, TextBox txtBox) {
            if (device.GetParam(strParam)) {
                txtBox.Text = strParam.Get();
            }
        }
        /// <summary>
        /// reads the Str32 parameter and sets the value of the TextBox
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="strParam">the Str32 parameter to read</param>
        /// <param name="txtBox">the TextBox to write the parameter to</param>
        private void PopulateGUI_setTxtBoxValue(Memory.Device device, Memory.Str32Param strParam, TextBox txtBox) {
            if (device.GetParam(strParam)) {
                txtBox.Text = strParam.Get();
            }
        }
        /// <summary>
        /// reads the Str16 parameter and sets the value of the TextBox
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="strParam">the Str16 parameter to read</param>
        /// <param name="txtBox">the TextBox to write the parameter to</param>
        private void PopulateGUI_setTxtBoxValue(Memory.Device device, Memory.Str16Param strParam, TextBox txtBox) {
            if (device.GetParam(strParam)) {
                txtBox.Text = strParam.Get();
            }
        }
        /// <summary>
        /// reads the Str8 parameter and sets the value of the TextBox
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="strParam">the Str8 parameter to read</param>
        /// <param name="txtBox">the TextBox to write the parameter to</param>
        private void PopulateGUI_setTxtBoxValue(Memory.Device device, Memory.Str8Param strParam, TextBox txtBox) {
            if (device.GetParam(strParam)) {
                txtBox.Text = strParam.Get();
            }
        }
        /// <summary>
        /// reads the DWord parameter and sets the value of the NumericUpDown control
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="dwordParam">the DWord parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue(Memory.Device device, Memory.DWordParam dwordParam, NumericUpDown nud) {
            if (device.GetParam(dwordParam)) {
                uint val = dwordParam.Get();
                // The uint is implicitly converted to decimal for the comparison, so the full
                // 32-bit range compares exactly without overflow.
                if (val < nud.Minimum) {
                    // The clamp must happen before the assignment, because NumericUpDown.Value
                    // throws ArgumentOutOfRangeException outside Minimum..Maximum. Red marks that
                    // the shown value differs from the stored one.
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    // This resets any red left from an earlier out-of-range read of the same
                    // control.
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the byte parameter and sets the value of the track bar
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="param">the byte parameter to read</param>
        /// <param name="track">the track bar to write to</param>
        private void PopulateGUI_setTrackBarValue(Memory.Device device, Memory.ByteParam param, TrackBar track) {
            if (device.GetParam(param)) {
                byte val = param.Get();
                // TrackBar.Value also throws outside Minimum..Maximum, so an out-of-range byte is
                // clamped and the bar background turns red.
                if (val < track.Minimum) {
                    track.Value = track.Minimum;
                    track.BackColor = Color.Red;
                }
                else if (val > track.Maximum) {
                    track.Value = track.Maximum;
                    track.BackColor = Color.Red;
                }
                else {
                    // The default background comes back after an earlier red highlight.
                    track.ResetBackColor();
                    track.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the Word parameter and sets the value of the NumericUpDown control
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="wordParam">the Word parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue(Memory.Device device, Memory.WordParam wordParam, NumericUpDown nud) {
            if (device.GetParam(wordParam)) {
                ushort val = wordParam.Get();
                // A ushort always compares exactly as a decimal, so only the NUD limits decide
                // clamping.
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the DWord parameter and multiplies it by the given factor, the result is set as value to the NumericUpDown control
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="wordParam">the DWord parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        /// <param name="factor">value to multiply the param with</param>
        private void PopulateGUI_setNumericUpDownValueMulByFactor(Memory.Device device, Memory.DWordParam wordParam, NumericUpDown nud, double factor) {
            if (device.GetParam(wordParam)) {
                // The product is computed in double and then converted to decimal. That conversion
                // throws OverflowException if the product is NaN or lies outside the decimal
                // range. For example, a raw 1500 with factor 0.01 gives 15.
                decimal val = (decimal)(wordParam.Get() * factor);
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the Word parameter and multiplies it by the given factor, the result is set as value to the NumericUpDown control
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="wordParam">the Word parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        /// <param name="factor">value to multiply the param with</param>
        private void PopulateGUI_setNumericUpDownValueMulByFactor(Memory.Device device, Memory.WordParam wordParam, NumericUpDown nud, double factor) {
            if (device.GetParam(wordParam)) {
                // This works like the DWord overload: a raw 1200 with factor 0.5 gives 600, and
                // the double-to-decimal conversion can throw for extreme factors.
                decimal val = (decimal)(wordParam.Get() * factor);
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the Word parameter and sets the value of the NumericUpDown control (signed)
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="wordParam">the Word parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValueSigned(Memory.Device device, Memory.WordParam wordParam, NumericUpDown nud) {
            if (device.GetParam(wordParam)) {
                // The 16-bit word is reinterpreted as a two's-complement value, so a stored 0xFFFF
                // shows as -1 and 0x8000 shows as -32768. The NUD's Minimum must be negative for
                // such values to show unclamped.
                short val = (short)wordParam.Get();
                // Minimum and Maximum are decimals, so the signed short compares correctly against
                // negative limits.
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the Word parameter and sets the value of the NumericUpDown control (signed) after dividing it by the divider
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="wordParam">the Word parameter to read</param>
        /// <param name="divider">value to divide the param by</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValueSignedDivide(Memory.Device device, Memory.WordParam wordParam, int divider, NumericUpDown nud) {
            if (device.GetParam(wordParam)) {
                // The cast to short comes first so the sign is kept before the division; for
                // example, a raw 0xFF06 becomes -250, and with divider 10 the result is -25.0.
                decimal val = (short)wordParam.Get();
                // Decimal division throws DivideByZeroException when divider is 0, so callers must
                // pass a non-zero divider. The quotient can have more digits than the NUD shows,
                // e.g. -251 / 10 = -25.1.
                val = val / divider;
                // The scaled value, not the raw word, is what gets compared with the NUD limits.
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the Byte parameter and sets the value of the NumericUpDown control
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="wordParam">the Byte parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue(Memory.Device device, Memory.ByteParam wordParam, NumericUpDown nud) {
            if (device.GetParam(wordParam)) {
                byte val = wordParam.Get();
                // The byte range 0..255 is checked against the NUD limits just like the wider
                // types, so a NUD narrower than a byte can still clamp.
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// sets the value of the NumericUpDown control or sets it to max value if 'val' exceeds the NUDs capabilites
        /// </summary>
        /// <param name="val">value to write to the NumericUpDown</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue(int val, NumericUpDown nud) {
            // An int always fits in a decimal, so the comparisons here cannot overflow.
            // Out-of-range values are clamped to the nearest limit, not only to Maximum, and are
            // marked red.
            if (val < nud.Minimum) {
                nud.Value = nud.Minimum;
                nud.ForeColor = Color.Red;
            }
            else if (val > nud.Maximum) {
                nud.Value = nud.Maximum;
                nud.ForeColor = Color.Red;
            }
            else {
                nud.ForeColor = Color.Black;
                nud.Value = val;
            }
        }
        /// <summary>
        /// sets the value of the NumericUpDown control or sets it to max value if 'val' exceeds the NUDs capabilites
        /// </summary>
        /// <param name="val">value to write to the NumericUpDown</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue(uint val, NumericUpDown nud) {
            // In the default unchecked context, a uint above int.MaxValue wraps to a negative int,
            // e.g. 3000000000 becomes -1294967296. Such a value then takes the Minimum branch of
            // the int overload.
            this.PopulateGUI_setNumericUpDownValue((int)val, nud);
        }
        /// <summary>
        /// reads the parameter (tenmilliseconds) and converts it to seconds for NUD
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="dwordParam">the DWord parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue_TimeMS2S(Memory.Device device, Memory.DWordParam dwordParam, NumericUpDown nud) {
            if (device.GetParam(dwordParam)) {
                // The stored value counts units of ten milliseconds, so a raw 1250 converts to
                // 12.5 s.
                decimal val = Functions.TenMiliSecondToSecond(dwordParam.Get());
                // With no decimal places shown, the seconds are truncated toward zero before the
                // range check, e.g. 12.7 s becomes 12. This way the compared value is the one the
                // field shows.
                if (nud.DecimalPlaces == 0) {
                    val = (uint)val;
                }
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the parameter (tenmilliseconds) and converts it to days for NUD
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="dwordParam">the DWord parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue_TimeMS2D(Memory.Device device, Memory.DWordParam dwordParam, NumericUpDown nud) {
            if (device.GetParam(dwordParam)) {
                decimal val = Functions.TenMiliSecondToDays(dwordParam.Get());
                // Fractional days are cut to whole days when the NUD shows no decimals, e.g. 2.9
                // days becomes 2.
                if (nud.DecimalPlaces == 0) {
                    val = (uint)val;
                }
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the parameter (tenmilliseconds) and converts it to seconds for NUD, could be set to a default value
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="dwordParam">the DWord parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        /// <param name="defVal">default val is the parameter is out of range</param>
        private void PopulateGUI_setNumericUpDownValueWithDefault_TimeMS2S(Memory.Device device, Memory.DWordParam dwordParam, NumericUpDown nud, decimal defVal) {
            if (device.GetParam(dwordParam)) {
                // The conversion is the same as in TimeMS2S; only the out-of-range handling
                // differs.
                decimal val = Functions.TenMiliSecondToSecond(dwordParam.Get());
                if (nud.DecimalPlaces == 0) {
                    val = (uint)val;
                }
                if (val < nud.Minimum) {
                    // defVal is assigned without a range check, so it must lie within
                    // Minimum..Maximum. Otherwise the Value setter throws
                    // ArgumentOutOfRangeException.
                    nud.Value = defVal;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    // Above Maximum the value falls back to the same default instead of being
                    // clamped, while still being marked red.
                    nud.Value = defVal;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the parameter (tenmilliseconds) and converts it to whole minutes for NUD
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="dwordParam">the DWord parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue_TimeMS2M(Memory.Device device, Memory.DWordParam dwordParam, NumericUpDown nud) {
            if (device.GetParam(dwordParam)) {
                // The minutes are truncated to whole minutes before any range check, whatever
                // DecimalPlaces is set to, e.g. 1.8 min becomes 1.
                decimal val = (uint)Functions.TenMiliSecondToMinutes(dwordParam.Get());
                if (nud.DecimalPlaces == 0) {
                    val = (uint)val;
                }
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        /// <summary>
        /// reads the parameter (tenmilliseconds) and converts it to seconds with decimal places for NUD
        /// </summary>
        /// <param name="device">device to read the parameter from</param>
        /// <param name="dwordParam">the DWord parameter to read</param>
        /// <param name="nud">the NumericUpDown to write the parameter to</param>
        private void PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(Memory.Device device, Memory.DWordParam dwordParam, NumericUpDown nud) {
            if (device.GetParam(dwordParam)) {
                // There is no truncation here, so fractional seconds are kept and compared against
                // the range as they are.
                decimal val = Functions.TenMiliSecondToSecond(dwordParam.Get());
                if (val < nud.Minimum) {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (val > nud.Maximum) {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else {
                    nud.ForeColor = Color.Black;
                    nud.Value = val;
                }
            }
        }
        #endregion

    }
}
