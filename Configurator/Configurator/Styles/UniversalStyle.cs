/*
 * Walks a control and all its descendants and attaches shared behaviour to each one. Unfocused
 * list controls and NumericUpDown controls ignore the mouse wheel, and textless checkboxes draw a
 * focus rectangle.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Configurator.Styles
{
    public class UniversalStyle
    {
        /// <summary>
        /// Uses an explicit stack instead of recursion, so deep trees cannot overflow the call
        /// stack. It visits the root and then every descendant once. Calling it again on the same
        /// tree attaches each handler a second time.
        /// </summary>
        public static void SetAllControls(Control control)
        {
            Stack<Control> controlStack = new Stack<Control>();
            controlStack.Push(control);

            while (controlStack.Count > 0)
            {
                Control controlFromStack = controlStack.Pop();

                foreach (Control child in controlFromStack.Controls)
                {
                    controlStack.Push(child);
                }

                UniversalControlChange(controlFromStack);
            }
        }

        /// <summary>
        /// A control can match more than one check, since each test is independent.
        /// </summary>
        private static void UniversalControlChange(Control control)
        {
            if (control is CheckBox)
            {
                //label checkbox ma w projekcie 0px wysokosci i szerokosci. Ten event odpowiada za rysowanie ramki wokol CheckBoxa bez textu
                CheckBox checkBox = control as CheckBox;
                // Without text, a checkbox shows no focus cue, so the paint handler supplies one.
                if (checkBox.Text == null || checkBox.Text == string.Empty)
                {
                    control.Paint += new PaintEventHandler(checkBox_Paint);
                }
            }

            if (control is ListControl)
            {
                ListControl comboBox = control as ListControl;
                comboBox.MouseWheel += new MouseEventHandler(combobox_MouseWheel);
            }

            if (control is NumericUpDown)
            {
                NumericUpDown comboBox = control as NumericUpDown;
                comboBox.MouseWheel += new MouseEventHandler(numericUpDown_MouseWheel);
            }
        }

        private static void combobox_MouseWheel(object sender, MouseEventArgs e)
        {
            ListControl listControl = sender as ListControl;
            // The cast relies on WinForms passing HandledMouseEventArgs for MouseWheel. Setting
            // Handled blocks the control's default scrolling, so the wheel changes the selection
            // only when the control has focus.
            HandledMouseEventArgs handledMouseEventArgs = (HandledMouseEventArgs)e;
            if (listControl.Focused == false)
            {
                handledMouseEventArgs.Handled = true;
            }
        }

        private static void numericUpDown_MouseWheel(object sender, MouseEventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;
            HandledMouseEventArgs handledMouseEventArgs = (HandledMouseEventArgs)e;
            if (numericUpDown.Focused == false)
            {
                handledMouseEventArgs.Handled = true;
            }
        }

        private static void checkBox_Paint(object sender, PaintEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.Focused)
            {
                // Draws over the clip rectangle, which covers the whole checkbox only when the
                // full control is repainted.
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, e.ClipRectangle, checkBox.ForeColor, checkBox.BackColor);
            }
        }
    }
}
