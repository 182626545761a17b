/*
 * Static helpers that copy parameter values read from a Device into WinForms controls. Each
 * device-backed method passes its param object to device.GetParam and, only when that returns
 * true, reads the value with Get() and writes it to the control; on false the control keeps
 * whatever it showed before. The numeric variants first turn the raw value into a display value,
 * by multiplying by a factor, treating it as signed, dividing, or converting a time count through
 * Configurator.Functions. They then fit it into the control's Minimum..Maximum range, marking a
 * value that had to be changed in red and a value that fits in black. No state is kept between
 * calls; the param object is the only link between the device read and the control.
 */
using Functions = Configurator.Functions;
using System.Drawing;
using System.Windows.Forms;
using Memory;

namespace ProgramatorLX.Tabs
{
    class UITools
    {
        #region UI helpers
        /// <summary>
        /// The grid-cell overloads differ only in the width of the string parameter; the cell
        /// receives exactly what Get returns, without trimming or formatting.
        /// </summary>
        public static void PopulateGUI_setDgvCellValue(Device device, Str16Param strParam, DataGridViewCell cell)
        {
            if (device.GetParam(strParam))
            {
                cell.Value = strParam.Get();
            }
        }

        public static void PopulateGUI_setDgvCellValue(Device device, Str256Param strParam, DataGridViewCell cell)
        {
            if (device.GetParam(strParam))
            {
                cell.Value = strParam.Get();
            }
        }


        /// <summary>
        /// The TextBox overloads below repeat one pattern for each string width, so a failed read
        /// leaves the previous text in the box rather than clearing it.
        /// </summary>
        public static void PopulateGUI_setTxtBoxValue(Device device, Str256Param strParam, TextBox txtBox)
        {
            if (device.GetParam(strParam))
            {
                txtBox.Text = strParam.Get();
            }
        }
        public static void PopulateGUI_setTxtBoxValue(Device device, Str128Param strParam, TextBox txtBox)
        {
            if (device.GetParam(strParam))
            {
                txtBox.Text = strParam.Get();
            }
        }
        public static void PopulateGUI_setTxtBoxValue(Device device, Str32Param strParam, TextBox txtBox)
        {
            if (device.GetParam(strParam))
            {
                txtBox.Text = strParam.Get();
            }
        }

        public static void PopulateGUI_setTxtBoxValue(Device device, Str16Param strParam, TextBox txtBox)
        {
            if (device.GetParam(strParam))
            {
                txtBox.Text = strParam.Get();
            }
        }
        public static void PopulateGUI_setTxtBoxValue(Device device, Str8Param strParam, TextBox txtBox)
        {
            if (device.GetParam(strParam))
            {
                txtBox.Text = strParam.Get();
            }
        }
        

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside
        /// Minimum..Maximum, so a device value out of range is replaced by the nearest bound and
        /// shown in red. For example, with Maximum 100 a device value of 250 displays as 100 in
        /// red.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                uint v = dwordParam.Get();
                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    // Setting black here is what clears a red mark left by an earlier out-of-range
                    // read on the same control.
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }
        /// <summary>
        /// Same clamping as the numeric helpers, but the mark is the TrackBar's BackColor.
        /// ResetBackColor returns it to the inherited default rather than to a fixed colour.
        /// </summary>
        public static void PopulateGUI_setTrackBarValue(Device device, ByteParam param, TrackBar track)
        {
            if (device.GetParam(param))
            {
                byte v = param.Get();
                if (v < track.Minimum)
                {
                    track.Value = track.Minimum;
                    track.BackColor = Color.Red;
                }
                else if (v > track.Maximum)
                {
                    track.Value = track.Maximum;
                    track.BackColor = Color.Red;
                }
                else
                {
                    track.ResetBackColor();
                    track.Value = v;
                }
            }
        }

        /// <summary>
        /// 16-bit unsigned version of the clamp-and-mark pattern; the ushort widens to decimal for
        /// the comparisons without loss.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(Device device, WordParam wordParam, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                ushort v = wordParam.Get();
                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        /// <summary>
        /// The raw value is multiplied in double and then cast to decimal, so the control can show
        /// a scaled value with a fraction. For example, a raw 1234 with factor 0.1 gives about
        /// 123.4 before clamping.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueMulByFactor(Device device, DWordParam wordParam, NumericUpDown nud, double factor)
        {
            if (device.GetParam(wordParam))
            {
                decimal v = (decimal) (wordParam.Get() * factor);
                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        /// <summary>
        /// Same as the DWord overload, for a 16-bit parameter.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueMulByFactor(Device device, WordParam wordParam, NumericUpDown nud, double factor)
        {
            if (device.GetParam(wordParam))
            {
                decimal v = (decimal)(wordParam.Get() * factor);
                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        /// <summary>
        /// The 16-bit word is reinterpreted as two's complement, so 0xFFFF shows as -1 and 0x8000
        /// as -32768. The control needs a negative Minimum to display such values without clamping.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueSigned(Device device, WordParam wordParam, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                short v = (short)wordParam.Get();
                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        /// <summary>
        /// The signed value is divided in decimal, so the fraction is kept: a raw 0xFF9C (-100)
        /// with divider 10 gives -10, and a raw 25 gives 2.5. A divider of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueSignedDivide(Device device, WordParam wordParam, int divider, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                decimal v = (short)wordParam.Get();
                v = v / divider;
                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }
        /// <summary>
        /// 8-bit version; a byte can never be negative, so only a Minimum above 0 can trigger the
        /// lower branch.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(Device device, ByteParam wordParam, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                byte v = wordParam.Get();
                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }
       
        /// <summary>
        /// No device read here, so the control is always updated with the given value, clamped and
        /// marked in the same way.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(int val, NumericUpDown nud)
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
                nud.Value = val;
            }
        }


        /// <summary>
        /// In the default unchecked context, values above int.MaxValue wrap to negative numbers,
        /// for example 4294967295 becomes -1, and then land in the Minimum branch.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(uint val, NumericUpDown nud)
        {
            PopulateGUI_setNumericUpDownValue((int)val, nud);
        }

        /// <summary>
        /// The stored count goes through Functions.TenMiliSecondToSecond before clamping, so
        /// Minimum and Maximum must be set in the converted unit, not in raw counts.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue_TimeMS2S(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                decimal v = Functions.TenMiliSecondToSecond(dwordParam.Get());
                // For a control without decimal places the fraction is cut off toward zero (2.7
                // becomes 2) before comparison, instead of leaving the rounding to the control. A
                // decimal-to-uint cast throws OverflowException for negative or too-large values.
                if (nud.DecimalPlaces == 0) v = (uint) v;

                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        public static void PopulateGUI_setNumericUpDownValue_TimeMS2D(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                // Same flow as the seconds variant, converting with Functions.TenMiliSecondToDays.
                decimal v = Functions.TenMiliSecondToDays(dwordParam.Get());
                if (nud.DecimalPlaces == 0) v = (uint)v;

                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        /// <summary>
        /// Unlike the other helpers, an out-of-range value is replaced by defVal rather than the
        /// nearest bound. defVal must itself lie within Minimum..Maximum, or setting Value throws.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueWithDefault_TimeMS2S(Device device, DWordParam dwordParam, NumericUpDown nud, decimal defVal)
        {
            if (device.GetParam(dwordParam))
            {
                decimal v = Functions.TenMiliSecondToSecond(dwordParam.Get());
                if (nud.DecimalPlaces == 0) v = (uint)v;

                if (v < nud.Minimum || v > nud.Maximum)
                {
                    nud.Value = defVal;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        public static void PopulateGUI_setNumericUpDownValue_TimeMS2M(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                // The minutes value is cast to uint right away, so its fraction is dropped
                // whatever DecimalPlaces is set to.
                decimal v = (uint)Functions.TenMiliSecondToMinutes(dwordParam.Get());
                if (nud.DecimalPlaces == 0) v = (uint)v;

                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        /// <summary>
        /// This variant never truncates, so the fraction from TenMiliSecondToSecond reaches the
        /// control regardless of DecimalPlaces, and any display rounding is left to the control.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                decimal v = Functions.TenMiliSecondToSecond(dwordParam.Get());

                if (v < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = Color.Red;
                }
                else if (v > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = Color.Red;
                }
                else
                {
                    nud.ForeColor = Color.Black;
                    nud.Value = v;
                }
            }
        }

        #endregion

    }
}
