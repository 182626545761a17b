/*
 * Partial form code that walks the whole control tree so that check boxes without a caption draw a
 * focus rectangle. It keeps the length limit of the notification text box in step with two option
 * check boxes, strips non-ASCII characters from that box and shows a used/maximum counter. It also
 * copies the first SMS phone number into other enabled phone fields and rebuilds the monitoring
 * tab when an event-FIFO option changes. It lists the per-input controls for two device layouts,
 * forwards key events to two focus-changer objects and disposes designer components. Both limit
 * handlers and the text handler end with RefreshRemainingCharacters, so the counter shows the
 * state after any trimming.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ProgramatorLX.Common;

namespace ProgramatorLX
{
    public partial class frmProgLX : Form
    {
        /// <summary>
        /// Depth-first walk using an explicit stack instead of recursion, starting with the form
        /// itself, so every control in the tree is visited exactly once.
        /// </summary>
        public void SetAllControls()
        {
            System.Collections.Generic.Stack<Control> stack = new System.Collections.Generic.Stack<Control>();

            stack.Push(this);
            // The loop ends when the stack is empty. Children are pushed before the parent is
            // processed, and the last child pushed is the next one popped.
            while (stack.Count > 0)
            {
                Control control = stack.Pop();
                foreach (Control childControl in control.Controls)
                {
                    stack.Push(childControl);
                }

                UniversalControlChange(control);
            }
        }

        private void UniversalControlChange(Control control)
        {
            if (control is CheckBox)
            {
                CheckBox checkBox = control as CheckBox;
                // Only check boxes whose Text is null or empty get the extra Paint handler.
                if (checkBox.Text == null || checkBox.Text == string.Empty)
                {
                    control.Paint += new PaintEventHandler(checkBox_Paint);
                }
            } //if (control is CheckBox)
        }

        /// <summary>
        /// Runs as a Paint subscriber and adds the focus rectangle only while the check box has
        /// focus. It uses e.ClipRectangle, the area being repainted, which can be smaller than the
        /// whole control.
        /// </summary>
        void checkBox_Paint(object sender, PaintEventArgs e)
        {
            CheckBox senderCheckBox = sender as CheckBox;
            if (senderCheckBox.Focused)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, e.ClipRectangle, senderCheckBox.ForeColor, senderCheckBox.BackColor);
            }
        }

        /// <summary>
        /// Checking the option takes 50 characters off the limit and cuts any overflow. For
        /// example, with a limit of 160 and 140 characters typed, the limit becomes 110 and the
        /// text keeps its first 110 characters. Unchecking gives the 50 back but does not restore
        /// cut text. The Google option works the same way with 90, so both together take away 140.
        /// </summary>
        private void chkATNofifyAddGPS_CheckedChanged(object sender, EventArgs e)
        {
            if (chkATNofifyAddGPS.Checked)
            {
                tbATNofifyText.MaxLength -= 50;
                if (tbATNofifyText.Text.Length > tbATNofifyText.MaxLength)
                {
                    // Remove(n) keeps the first n characters. Setting Text raises TextChanged,
                    // which refreshes the counter as well.
                    tbATNofifyText.Text = tbATNofifyText.Text.Remove(tbATNofifyText.MaxLength);
                }
            }
            else
            {
                tbATNofifyText.MaxLength += 50;
            }
            RefreshRemainingCharacters();
        }

        private void tbATNofifyText_TextChanged(object sender, EventArgs e)
        {
            // The pattern matches runs of characters outside code points 0 to 127, so only ASCII
            // is kept.
            if (Regex.IsMatch(tbATNofifyText.Text, @"[^\u0000-\u007F]+"))
            {
                // Assigning Text from inside its own TextChanged handler raises the event again.
                // On that second pass nothing matches, so the nesting stops after one level.
                tbATNofifyText.Text = Regex.Replace(tbATNofifyText.Text, @"[^\u0000-\u007F]+", string.Empty);
                // Replacing the text resets the caret, so it is moved to the end.
                tbATNofifyText.SelectionStart = tbATNofifyText.Text.Length;
            }
            RefreshRemainingCharacters();
        }

        /// <summary>
        /// Refreshes the remaining characters counter
        /// </summary>
        private void RefreshRemainingCharacters()
        {
            // Shows used and allowed characters, e.g. "42/110".
            remainingCharacters.Text = tbATNofifyText.Text.Length + "/" + tbATNofifyText.MaxLength;
        }

        private void chkATNofifyAddGoogle_CheckedChanged(object sender, EventArgs e)
        {
            if (chkATNofifyAddGoogle.Checked)
            {
                // Same scheme as the GPS option, with 90 characters reserved instead of 50.
                tbATNofifyText.MaxLength -= 90;
                if (tbATNofifyText.Text.Length > tbATNofifyText.MaxLength)
                {
                    tbATNofifyText.Text = tbATNofifyText.Text.Remove(tbATNofifyText.MaxLength);
                }
            }
            else
            {
                tbATNofifyText.MaxLength += 90;
            }
            RefreshRemainingCharacters();
        }

        private void chkMonitNonVolatileEventsFIFO_CheckedChanged(object sender, EventArgs e)
        {
            // Fetches the event table for the LX20G device type and rebuilds the monitoring tab
            // with it, using fixed flag values.
            ArrayList eventConTable = Memory.LxDevice.getEvtConTableForDevice(ENDeviceType.LX20G, true);
            PrepareTabMonitoringLX20G(eventConTable, true, true, false);
        }

        private void chkSMSEventsCopyMessages_CheckedChanged(object sender, EventArgs e)
        {
            // Copies only when _isSMSNotificationsChecking is false, the first number is not empty
            // and the copy option is checked.
            if (!_isSMSNotificationsChecking &&
                txtSMSPhoneZ1.Text != "" &&
                chkSMSEventsCopyMessages.Checked)
            {
                // Each of phone fields 2 to 5 is overwritten only if its own check box is checked.
                // Unchecked fields keep their text.
                if (chkSMSPhoneZ2.Checked)
                {
                    txtSMSPhoneZ2.Text = txtSMSPhoneZ1.Text;
                }

                if (chkSMSPhoneZ3.Checked)
                {
                    txtSMSPhoneZ3.Text = txtSMSPhoneZ1.Text;
                }

                if (chkSMSPhoneZ4.Checked)
                {
                    txtSMSPhoneZ4.Text = txtSMSPhoneZ1.Text;
                }

                if (chkSMSPhoneZ5.Checked)
                {
                    txtSMSPhoneZ5.Text = txtSMSPhoneZ1.Text;
                }
            }
        }

        /// <summary>
        /// Builds a new list on each call: seven controls per input (NC/NO radios, delay,
        /// temporary-block check box, two block values, block check box) for inputs 1 to 8 and T,
        /// 63 in all. The grouping and order are fixed and repeat for each input.
        /// </summary>
        private List<Control> GetInputControlsLX10()
        {
            return new List<Control>()
            {
                rdoIOInput1NC,
                rdoIOInput1NO,
                nudIOInput1Opoznienie,
                chkIOInput1BlokadaTymcz,
                nudIOInput1BlokadaNaruszenia,
                nudIOInput1BlokadaCzas,
                chkIOInput1Blokada,

                rdoIOInput2NC,
                rdoIOInput2NO,
                nudIOInput2Opoznienie,
                chkIOInput2BlokadaTymcz,
                nudIOInput2BlokadaNaruszenia,
                nudIOInput2BlokadaCzas,
                chkIOInput2Blokada,

                rdoIOInput3NC,
                rdoIOInput3NO,
                nudIOInput3Opoznienie,
                chkIOInput3BlokadaTymcz,
                nudIOInput3BlokadaNaruszenia,
                nudIOInput3BlokadaCzas,
                chkIOInput3Blokada,

                rdoIOInput4NC,
                rdoIOInput4NO,
                nudIOInput4Opoznienie,
                chkIOInput4BlokadaTymcz,
                nudIOInput4BlokadaNaruszenia,
                nudIOInput4BlokadaCzas,
                chkIOInput4Blokada,

                rdoIOInput5NC,
                rdoIOInput5NO,
                nudIOInput5Opoznienie,
                chkIOInput5BlokadaTymcz,
                nudIOInput5BlokadaNaruszenia,
                nudIOInput5BlokadaCzas,
                chkIOInput5Blokada,

                rdoIOInput6NC,
                rdoIOInput6NO,
                nudIOInput6Opoznienie,
                chkIOInput6BlokadaTymcz,
                nudIOInput6BlokadaNaruszenia,
                nudIOInput6BlokadaCzas,
                chkIOInput6Blokada,

                rdoIOInput7NC,
                rdoIOInput7NO,
                nudIOInput7Opoznienie,
                chkIOInput7BlokadaTymcz,
                nudIOInput7BlokadaNaruszenia,
                nudIOInput7BlokadaCzas,
                chkIOInput7Blokada,

                rdoIOInput8NC,
                rdoIOInput8NO,
                nudIOInput8Opoznienie,
                chkIOInput8BlokadaTymcz,
                nudIOInput8BlokadaNaruszenia,
                nudIOInput8BlokadaCzas,
                chkIOInput8Blokada,

                rdoIOInputTNC,
                rdoIOInputTNO,
                nudIOInputTOpoznienie,
                chkIOInputTBlokadaTymcz,
                nudIOInputTBlokadaNaruszenia,
                nudIOInputTBlokadaCzas,
                chkIOInputTBlokada
            };
        }

        /// <summary>
        /// Same per-input grouping as GetInputControlsLX10 but for the LX20 controls, covering
        /// inputs 1 to 4 and T, 35 in all.
        /// </summary>
        private List<Control> GetInputControlsLX20()
        {
            return new List<Control>()
            {
                rdoIOInput1NCLX20,
                rdoIOInput1NOLX20,
                nudIOInput1OpoznienieLX20,
                chkIOInput1BlokadaTymczLX20,
                nudIOInput1BlokadaNaruszeniaLX20,
                nudIOInput1BlokadaCzasLX20,
                chkIOInput1BlokadaLX20,

                rdoIOInput2NCLX20,
                rdoIOInput2NOLX20,
                nudIOInput2OpoznienieLX20,
                chkIOInput2BlokadaTymczLX20,
                nudIOInput2BlokadaNaruszeniaLX20,
                nudIOInput2BlokadaCzasLX20,
                chkIOInput2BlokadaLX20,

                rdoIOInput3NCLX20,
                rdoIOInput3NOLX20,
                nudIOInput3OpoznienieLX20,
                chkIOInput3BlokadaTymczLX20,
                nudIOInput3BlokadaNaruszeniaLX20,
                nudIOInput3BlokadaCzasLX20,
                chkIOInput3BlokadaLX20,

                rdoIOInput4NCLX20,
                rdoIOInput4NOLX20,
                nudIOInput4OpoznienieLX20,
                chkIOInput4BlokadaTymczLX20,
                nudIOInput4BlokadaNaruszeniaLX20,
                nudIOInput4BlokadaCzasLX20,
                chkIOInput4BlokadaLX20,

                rdoIOInputTNCLX20,
                rdoIOInputTNOLX20,
                nudIOInputTOpoznienieLX20,
                chkIOInputTBlokadaTymczLX20,
                nudIOInputTBlokadaNaruszeniaLX20,
                nudIOInputTBlokadaCzasLX20,
                chkIOInputTBlokadaLX20
            };
        }

        /// <summary>
        /// If focusChangerLX10 reports that it moved focus for this key, the key is marked handled
        /// so the control itself does not act on it.
        /// </summary>
        private void TableKeyDown(object sender, KeyEventArgs e)
        {
            if (focusChangerLX10.ChangeFocus(sender as Control, e.KeyCode))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Setting IsInputKey lets keys such as arrows, which WinForms would otherwise use for
        /// dialog navigation, reach the KeyDown handler.
        /// </summary>
        private void PreviewKeyDownComboBox(object sender, PreviewKeyDownEventArgs e)
        {
            if (focusChangerLX10.OwnComboBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }

        private void PreviewKeyDownCheckBox(object sender, PreviewKeyDownEventArgs e)
        {
            if (focusChangerLX10.OwnCheckBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// LX20 counterpart of TableKeyDown, routed through focusChangerLX20.
        /// </summary>
        private void TableLX20KeyDown(object sender, KeyEventArgs e)
        {
            if (focusChangerLX20.ChangeFocus(sender as Control, e.KeyCode))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// LX20 counterpart of PreviewKeyDownComboBox, routed through focusChangerLX20.
        /// </summary>
        private void PreviewKeyDownComboBoxLX20(object sender, PreviewKeyDownEventArgs e)
        {
            if (focusChangerLX20.OwnComboBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// LX20 counterpart of PreviewKeyDownCheckBox, routed through focusChangerLX20.
        /// </summary>
        private void PreviewKeyDownCheckBoxLX20(object sender, PreviewKeyDownEventArgs e)
        {
            if (focusChangerLX20.OwnCheckBoxMove(e.KeyCode))
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// The designer components are released only on an explicit Dispose, when disposing is
        /// true. The base class is always called so the form's own resources are freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
