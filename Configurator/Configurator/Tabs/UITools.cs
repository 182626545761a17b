/*
 * Copies parameter values read from a device into WinForms controls: grid cells, text boxes,
 * numeric up-downs and track bars. Each method first asks the device to fill the parameter through
 * GetParam, and only when that returns true does it read the value with Get() and write it to the
 * control, so a failed read leaves the control showing whatever it had before. Numeric methods may
 * first convert the raw value, by reading it as signed, scaling it by a factor or divider, or
 * passing it through a time conversion in Configurator.Functions. They then compare it with the
 * control's Minimum and Maximum and colour the control to flag any value that had to be replaced.
 * The methods are static and share no state, and the overload that runs is picked by the parameter
 * type the caller passes.
 */
using System.Windows.Forms;
using Configurator.Logic.Device.Memory.ParamTypes;
using Memory;

namespace Configurator.Tabs
{
    /// <summary>
    /// Helpers that fill controls from device parameters, each following the read, then convert,
    /// then range-check sequence.
    /// </summary>
    class UITools
    {
        /// <summary>
        /// Fills a grid cell from a 16-char string parameter; when GetParam returns false the cell
        /// is not cleared and keeps its previous value.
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
        /// The text box overloads for the Str256, Str128, Str32, Str16 and Str8 parameter types
        /// have identical bodies; they exist so that the caller's static parameter type selects
        /// one.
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
        /// An unsigned 32-bit value is compared with the decimal bounds. A value outside the range
        /// is replaced by the nearest bound and the text turns red, so 500 with Maximum 100 shows
        /// 100 in red.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                uint replaceValue = dwordParam.Get();
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    // Returning here skips the black reset below, so the red flag stays until a
                    // later in-range value arrives.
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                // Black clears any red left by an earlier clamp on the same control.
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// Same clamping rule for a track bar, but the flag is a red BackColor rather than a red
        /// foreground, and an in-range value sets BackColor back to Transparent.
        /// </summary>
        public static void PopulateGUI_setTrackBarValue(Device device, ByteParam param, TrackBar track)
        {
            if (device.GetParam(param))
            {
                byte replaceValue = param.Get();
                if (replaceValue < track.Minimum)
                {
                    track.Value = (int)(track.Minimum);
                    track.BackColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > track.Maximum)
                {
                    track.Value = (int)(track.Maximum);
                    track.BackColor = System.Drawing.Color.Red;
                    return;
                }
                track.BackColor = System.Drawing.Color.Transparent;
                track.Value = replaceValue;
            }
        }

        /// <summary>
        /// 16-bit unsigned variant, so raw 0xFFFF is compared as 65535, not as -1.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(Device device, WordParam wordParam, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                ushort replaceValue = wordParam.Get();
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// The raw value is multiplied by a double factor and the product is converted to decimal
        /// before clamping, so raw 250 with factor 0.1 gives 25. Both the clamp and the displayed
        /// value use the scaled number, not the raw one.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueMulByFactor(Device device, DWordParam wordParam, NumericUpDown nud, double factor)
        {
            if (device.GetParam(wordParam))
            {
                var replaceValue = (decimal)((wordParam.Get())*factor);
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// Same scaling as the DWord overload, applied to a 16-bit unsigned value.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueMulByFactor(Device device, WordParam wordParam, NumericUpDown nud, double factor)
        {
            if (device.GetParam(wordParam))
            {
                var replaceValue = (decimal)((wordParam.Get()) * factor);
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// The 16-bit raw value is reinterpreted as two's-complement short, so 0xFFFF becomes -1
        /// and 0x8000 becomes -32768, which lets controls with a negative Minimum show negative
        /// readings.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueSigned(Device device, WordParam wordParam, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                short replaceValue = (short)wordParam.Get();
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// Reads the raw value as signed like the method above, then divides it in decimal. For
        /// example, raw 0xFF9C (-100) with divider 10 gives -10.0. A divider of zero throws
        /// DivideByZeroException before the control is touched.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueSignedDivide(Device device, WordParam wordParam, int divider, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                decimal replaceValue = (short)wordParam.Get();
                replaceValue = replaceValue / (decimal)divider;
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// 8-bit variant; a byte can only be 0 to 255, so a Maximum of 255 or more never clamps
        /// from above.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(Device device, ByteParam wordParam, NumericUpDown nud)
        {
            if (device.GetParam(wordParam))
            {
                byte replaceValue = wordParam.Get();
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// Applies the same clamp and colour rule to a value the caller already holds. With no
        /// device read, it always updates the control.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(int val, NumericUpDown nud)
        {
            if (val < nud.Minimum)
            {
                nud.Value = nud.Minimum;
                nud.ForeColor = System.Drawing.Color.Red;
                return;
            }
            else if (val > nud.Maximum)
            {
                nud.Value = nud.Maximum;
                nud.ForeColor = System.Drawing.Color.Red;
                return;
            }
            nud.ForeColor = System.Drawing.Color.Black;
            nud.Value = val;
        }

        /// <summary>
        /// Forwards to the int overload so the same clamp and colour rules apply to unsigned input.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue(uint val, NumericUpDown nud)
        {
            PopulateGUI_setNumericUpDownValue((int)val, nud);
        }

        /// <summary>
        /// Converts the raw count through TenMiliSecondToSecond. When the control shows no decimal
        /// places, the decimal-to-uint cast drops the fraction toward zero, so 12.7 becomes 12.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue_TimeMS2S(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                decimal replaceValue = Configurator.Functions.TenMiliSecondToSecond(dwordParam.Get());
                if (nud.DecimalPlaces == 0)
                {
                    replaceValue = (uint)replaceValue;
                }
                // The range check runs on the already truncated value, so a result of 10.9 against
                // Maximum 10 passes as 10 without being flagged red.
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// Same flow as the seconds version, with the conversion done by TenMiliSecondToDays.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue_TimeMS2D(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                decimal replaceValue = Configurator.Functions.TenMiliSecondToDays(dwordParam.Get());
                if (nud.DecimalPlaces == 0)
                {
                    replaceValue = (uint)replaceValue;
                }
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }


        /// <summary>
        /// Unlike the clamping variants, any out-of-range value is replaced by defVal and flagged
        /// red. NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
        /// Minimum..Maximum, so defVal must lie within the control's range.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValueWithDefault_TimeMS2S(Device device, DWordParam dwordParam, NumericUpDown nud, decimal defVal)
        {
            if (device.GetParam(dwordParam))
            {
                decimal replaceValue = Configurator.Functions.TenMiliSecondToSecond(dwordParam.Get());
                if (nud.DecimalPlaces == 0)
                {
                    replaceValue = (uint)replaceValue;
                }
                if ((replaceValue < nud.Minimum) || (replaceValue > nud.Maximum))
                {
                    nud.Value = defVal;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// The minutes result is cast to uint as soon as it is converted, so the fraction is
        /// dropped whatever DecimalPlaces says.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue_TimeMS2M(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                decimal replaceValue = (uint)Configurator.Functions.TenMiliSecondToMinutes(dwordParam.Get());
                if (nud.DecimalPlaces == 0)
                {
                    replaceValue = (uint)replaceValue;
                }
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }

        /// <summary>
        /// Keeps the fractional seconds whatever DecimalPlaces is set to, so 12.75 is stored as
        /// 12.75 and then checked against the bounds.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(Device device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.GetParam(dwordParam))
            {
                decimal replaceValue = Configurator.Functions.TenMiliSecondToSecond(dwordParam.Get());
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }


        /// <summary>
        /// Same conversion and clamping as the Device overload above, but the read goes through the
        /// model's MemoryMap.GetParam with a second argument of true; the control is updated only
        /// when that call returns true.
        /// </summary>
        public static void PopulateGUI_setNumericUpDownValue_TimeMS2SDECIMAL(Configurator.Logic.Device.IDeviceModel device, DWordParam dwordParam, NumericUpDown nud)
        {
            if (device.MemoryMap.GetParam(dwordParam, true))
            {
                decimal replaceValue = Configurator.Functions.TenMiliSecondToSecond(dwordParam.Get());
                if (replaceValue < nud.Minimum)
                {
                    nud.Value = nud.Minimum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                else if (replaceValue > nud.Maximum)
                {
                    nud.Value = nud.Maximum;
                    nud.ForeColor = System.Drawing.Color.Red;
                    return;
                }
                nud.ForeColor = System.Drawing.Color.Black;
                nud.Value = replaceValue;
            }
        }
    }
}
