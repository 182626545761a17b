using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ProgramatorLX.Common
{
    /// <summary>
    /// Moves focus through a fixed list of controls laid out as a grid with controlsInLine controls
    /// per row, so Up and Down step by one row and Left and Right step by one Tab.
    /// </summary>
    public class FocusChanger
    {
        private List<Control> controls;

        private int controlsInLine;

        private bool changedFocus;

        public FocusChanger(List<Control> controls,int controlsInLine)
        {
            this.controls = controls;
            this.controlsInLine = controlsInLine;
        }

        public bool ChangeFocus(Control control,Keys key)
        {
            changedFocus = false;
            int index = 0;
            for (; index < this.controls.Count; index++)
            {
                // Matches controls by window handle, so every control in the list must already
                // have a handle created.
                if (this.controls[index].Handle == control.Handle)
                    break;
            }


            // jak nie moze znalezc to nie wie co robic wiec wychodzi  ( chociaz jakby dac debuga to mozna wysylac zwykle taby dla bezpieczenstwa

            if (index == this.controls.Count)
                return false;

            bool isOk = false;

            // Runs until a handler returns true; ChangeFocus(int) gives true for an index out of
            // range, so a key that leaves the grid ends the loop without moving focus.
            while (!isOk)
            {
                // The type of the control that had focus picks which keys are handled here and
                // which are left to the control.
                if (control is CheckBox || control is RadioButton)
                {
                    isOk =  ChangeFocusCheckBox(key, ref index);
                }
                else if (control is ComboBox || control is NumericUpDown) // to jest dlatego ze ponoc numeric updown jest combo boxem
                {
                    isOk =  ChangeFocusComboBox(key, ref index);
                }
                else
                {
                    isOk = ChangeFocusDefault(key, ref index);
                }
            }

            // True only when Focus() succeeded on the row target; a move done by SendKeys leaves
            // this false.
            return changedFocus;
        }

        /// <summary>
        /// True for keys that the check box handler moves focus on, up to Return.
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
        /// Combo boxes and NumericUpDown keep Up and Down for their own values, so only Left, Right
        /// and Return move focus.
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



        // zwraca true jak klawisza nie przyjmuje na siebie albo zmienil focus-a
        // zwraca false jak nie udalo sie zmienic focus-a
        private bool ChangeFocusDefault(Keys key,ref int index)
        {
            switch (key)
            {

                // Shift+Tab goes to the previous control in tab order, which can differ from the
                // list order.
                case Keys.Left:
                    SendKeys.Send("+{TAB}");
                    break;
                case Keys.Right:
                    SendKeys.Send("{TAB}");
                    break;
                case Keys.Up:
                    // One row up. With 4 controls per row, index 6 becomes 2; index 2 becomes -2,
                    // which is out of range, so nothing happens.
                    index -= this.controlsInLine;
                    break;
                case Keys.Return:
                case Keys.Down:
                    // Return acts like Down and goes to the same column one row lower.
                    index += this.controlsInLine;
                    break;
                default:
                    // Keys not handled here stay with the control, and the loop stops.
                    return true;

            }

            // Right after a Tab the index is unchanged, so this also focuses the starting control
            // again.
            return ChangeFocus(index);
        }

        // zwraca true jak klawisza nie przyjmuje na siebie albo zmienil focus-a
        // zwraca false jak nie udalo sie zmienic focus-a
        private bool ChangeFocusComboBox(Keys key,ref int index)
        {
            switch (key)
            {

                case Keys.Left:
                    SendKeys.Send("+{TAB}");
                    break;
                case Keys.Right:
                    SendKeys.Send("{TAB}");
                    break;
                // Up and Down fall to default for these controls, so they keep changing the value.
                case Keys.Return:
                    index += this.controlsInLine;
                    break;
                default:
                    return true;

            }

            return ChangeFocus(index);
        }

        // zwraca true jak klawisza nie przyjmuje na siebie albo zmienil focus-a
        // zwraca false jak nie udalo sie zmienic focus-a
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
                    return true;

            }

            return ChangeFocus(index);
        }

        // zwraca true jak udalo sie zmienic focus-a albo indeks jest poza zakresem
        // zwraca false jak nie udalo sie zmienic focus-a
        private bool ChangeFocus(int index)
        {
            // An index off either end is treated as done, so the caller's loop stops instead of
            // repeating.
            if (index < this.controls.Count && index >= 0)
            {
                changedFocus = this.controls[index].Focus();
                return changedFocus;
            }
            return true;
        }

    }
}
