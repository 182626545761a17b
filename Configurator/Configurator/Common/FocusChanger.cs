/*
 * Moves keyboard focus through WinForms controls kept in one flat list, read as a grid of
 * controlsInLine controls per row. A key handler first calls IfMove to decide whether the pressed
 * key should navigate instead of acting inside the control, then calls ChangeFocus with that
 * control and key. Vertical keys step the list index a whole row at a time and keep stepping past
 * controls that refuse focus. Left and Right queue Shift+Tab or Tab through SendKeys instead. The
 * changedFocus field holds the outcome of the latest focus attempt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Configurator.Common
{
    public class FocusChanger
    {
        /// <summary>
        /// Controls in row order, so index ± controlsInLine is the same column one row down or up.
        /// </summary>
        private List<Control> controls;
        private int controlsInLine;
        private bool changedFocus;

        public FocusChanger(List<Control> controls, int controlsInLine)
        {
            this.controls = controls;
            this.controlsInLine = controlsInLine;
        }

        /// <summary>
        /// Matches by window Handle rather than by reference, and returns -1 when the control is
        /// not in the list.
        /// </summary>
        private int FindIndex(Control control)
        {
            int i = 0;
            for (; i < this.controls.Count; i++)
            {
                if (this.controls[i].Handle == control.Handle)
                {
                    break;
                }
            }
            if (i == this.controls.Count)
            {
                return -1;
            }
            else
            {
                return i;
            }
        }

        /// <summary>
        /// Returns true once some control accepted focus. Example with controlsInLine = 4 and 12
        /// controls: Down from index 5 tries 9. If 9 refuses focus, the next pass tries 13, which
        /// is outside the list, so the result is false.
        /// </summary>
        public bool ChangeFocus(Control control, Keys key)
        {
            this.changedFocus = false;

            int index = this.FindIndex(control);

            bool another = true;
            bool moved   = false;
            int  maximum = 1000;

            // The handler is picked from the type of the starting control on every pass, not from
            // the current target. The ref index carries over, so each failed pass moves one more
            // row. The counter stops the loop after 1000 passes.
            for (; another && maximum > 0; maximum--) 
            { 
                if ((control is CheckBox) || (control is RadioButton))
                {
                    moved = this.ChangeFocusCheckBox(key, ref index);
                }
                else if (control is ComboBox)
                {
                    moved = this.ChangeFocusComboBox(key, ref index);
                }
                else if (control is NumericUpDown)
                {
                    moved = this.ChangeFocusUpDown(key, ref index);
                }
                else
                {
                    moved = this.ChangeFocusDefault(key, ref index);
                }

                if (moved)
                {
                    another = false;
                }
                else if (!this.WithinList(index))
                {
                    another = false;
                }
            }

            if (maximum == 0)
            {
                this.changedFocus = false;
            }

            this.changedFocus = moved;
            
            return this.changedFocus;
        }

        /// <summary>
        /// A check box claims all four arrows and Return as navigation.
        /// </summary>
        public bool OwnCheckBoxMove(Keys key)
        {
            switch (key)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Return:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Up and Down are not claimed here, so a combo box keeps them for changing its selection.
        /// </summary>
        public bool OwnComboBoxMove(Keys key)
        {
            switch (key)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Return:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Types not tested here, including RadioButton, return false, so their keys are left to
        /// the control.
        /// </summary>
        public bool IfMove(KeyEventArgs e, object obj)
        {
            Keys key = e.KeyCode;
            bool result = false;

            if (obj is TextBox)
            {
                result = this.OwnTextBoxMove(e, obj as TextBox);
            }
            else if (obj is CheckBox)
            {
                result = this.OwnCheckBoxMove(key);
            }
            else if (obj is ComboBox)
            {
                result = this.OwnComboBoxMove(key);
            }
            else if (obj is NumericUpDown)
            {
                result = this.OwnUpDownMove(e, obj as NumericUpDown);
            }

            return result;
        }

        public bool OwnTextBoxMove(KeyEventArgs e, TextBox tb)
        {
            Keys key = e.KeyCode;
            bool result = false;

            switch (key)
            {
                case Keys.Return:
                case Keys.Up:
                case Keys.Down:
                    result = true;
                    break;

                case Keys.Left:
                    // Left leaves the box only with the caret at the start and Shift not held, so
                    // moving inside the text and Shift-selection keep working. For "abc" with the
                    // caret at 3, Right returns true.
                    result = (tb.SelectionStart == 0) && (!e.Shift);
                    break;

                case Keys.Right:
                    result = (tb.SelectionStart == tb.Text.Length) && (!e.Shift);
                    break;
            }

            return result;
        }

        public bool OwnUpDownMove(KeyEventArgs e, NumericUpDown num)
        {
            Keys key = e.KeyCode;
            bool result = false;
            // The editable part of the NumericUpDown is taken as its second child. Up and Down are
            // not claimed, so they stay with the control's value.
            TextBoxBase tb = num.Controls[1] as TextBoxBase;
            switch (key)
            {
                case Keys.Return:
                    result = true;
                    break;

                case Keys.Left:
                    result = (tb.SelectionStart == 0) && (!e.Shift);
                    break;

                case Keys.Right:
                    result = (tb.SelectionStart == tb.Text.Length) && (!e.Shift);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Left and Right leave index unchanged, so the ChangeFocus call below focuses the current
        /// control again, and the queued Tab keystroke moves focus when it is processed. Return
        /// acts like Down.
        /// </summary>
        private bool ChangeFocusDefault(Keys key, ref int index)
        {
            switch (key)
            {
                case Keys.Left:
                    SendKeys.Send("+{TAB}");
                    break;

                case Keys.Right:
                    SendKeys.Send("{TAB}");
                    break;

                case Keys.Up:
                    index -= this.controlsInLine;
                    break;

                case Keys.Return:
                case Keys.Down:
                    index += this.controlsInLine;
                    break;

                default:
                    return false;
            }

            return this.ChangeFocus(index, key);
        }

        /// <summary>
        /// For a combo box only Return moves a row, and only downward.
        /// </summary>
        private bool ChangeFocusComboBox(Keys key, ref int index)
        {
            switch (key)
            {
                case Keys.Left:
                    SendKeys.Send("+{TAB}");
                    break;

                case Keys.Right:
                    SendKeys.Send("{TAB}");
                    break;

                case Keys.Return:
                    index += this.controlsInLine;
                    break;

                default:
                    return false;
            }

            return this.ChangeFocus(index);
        }

        /// <summary>
        /// Same key mapping as the combo box: only Return moves a row down.
        /// </summary>
        private bool ChangeFocusUpDown(Keys key, ref int index)
        {
            switch (key)
            {
                case Keys.Left:
                    SendKeys.Send("+{TAB}");
                    break;

                case Keys.Right:
                    SendKeys.Send("{TAB}");
                    break;

                case Keys.Return:
                    index += this.controlsInLine;
                    break;

                default:
                    return false;
            }

            return this.ChangeFocus(index);
        }

        /// <summary>
        /// Same mapping as the default handler. It calls ChangeFocus without the key, which
        /// ChangeFocus does not use anyway.
        /// </summary>
        private bool ChangeFocusCheckBox(Keys key, ref int index)
        {
            switch (key)
            {
                case Keys.Left:
                    SendKeys.Send("+{TAB}");
                    break;

                case Keys.Right:
                    SendKeys.Send("{TAB}");
                    break;

                case Keys.Up:
                    index -= this.controlsInLine;
                    break;

                case Keys.Return:
                case Keys.Down:
                    index += this.controlsInLine;
                    break;

                default:
                    return false;
            }

            return this.ChangeFocus(index);
        }

        private bool WithinList(int index)
        {
            return (index >= 0) && (index < this.controls.Count);
        }

        /// <summary>
        /// Returns false without touching changedFocus when index is outside the list. When a
        /// TextBox takes focus, the caret goes to the start with nothing selected.
        /// </summary>
        private bool ChangeFocus(int index, Keys key = Keys.None)
        {
            if (WithinList(index))
            {
                this.changedFocus = this.controls[index].Focus();
                if (this.changedFocus)
                {
                    if (this.controls[index] is TextBox)
                    {
                        (this.controls[index] as TextBox).SelectionStart = 0;
                        (this.controls[index] as TextBox).SelectionLength = 0;
                    }
                }
                return this.changedFocus;
            }

            return false;
        }
    }
}
