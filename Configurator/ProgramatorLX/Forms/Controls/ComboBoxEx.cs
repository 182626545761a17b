/*
 * Owner-drawn combo box that greys out entries whose text appears in DisabledItems and refuses to
 * keep such an entry after the user commits it. An item counts as disabled when its ToString
 * result exactly matches a string in that list. lastIndex records the index after each commit, so
 * a rejected pick can fall back to the previous one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

namespace ProgramatorLX.Forms.Controls
{
    class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Index left selected after the last committed change; starts at 0.
        /// </summary>
        private int lastIndex;
        private List<string> _DisabledItems = new List<string>();

        public ComboBoxEx()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// index must be a valid item index; the caller checks that it is not negative.
        /// </summary>
        private bool IsItemDisabled(int index)
        {
            return _DisabledItems.Contains(Items[index].ToString());
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                string text = Items[e.Index].ToString();

                if (IsItemDisabled(e.Index))
                {
                    // XOR clears only the Selected flag, so a highlighted disabled entry is
                    // painted with the control's back color and gray text, as if not selected.
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                        e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, Color.Gray, this.BackColor);
                    else
                        e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, Color.Gray, this.BackColor);

                    e.DrawBackground();
                }
                else
                {
                    e.DrawBackground();
                    e.DrawFocusRectangle();
                }

                // Text is drawn at the top-left of the item bounds with the control's font, using
                // gray for disabled items and the state's fore color otherwise.
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(text, this.Font, brush, (float)e.Bounds.X, (float)e.Bounds.Y);
                }
            }
            else
            {
                e.DrawBackground();
                e.DrawFocusRectangle();
            }

            base.OnDrawItem(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // Example: lastIndex 2 and the user picks disabled item 4, so selection returns to 2.
            // If lastIndex already equals the disabled index, it falls back to 0, which itself is
            // not checked.
            if ((this.SelectedIndex >= 0) && IsItemDisabled(this.SelectedIndex))
                if (lastIndex == this.SelectedIndex)
                    this.SelectedIndex = 0;
                else
                    this.SelectedIndex = lastIndex;
            lastIndex = this.SelectedIndex;
            base.OnSelectionChangeCommitted(e);
        }

        /// <summary>
        /// The list is used by reference, so edits to it take effect at the next paint or commit.
        /// </summary>
        [Category("Behavior")]
        [Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public List<string> DisabledItems { get { return _DisabledItems; } set { _DisabledItems = value; } }
    }
}
