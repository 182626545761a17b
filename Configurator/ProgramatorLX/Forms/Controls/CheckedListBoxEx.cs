/*
 * Adds per-item enabling to a checked list box: items of the nested item type carry an Enabled
 * flag, and disabled ones are drawn in inactive system colors and keep their check state when
 * clicked. The three setters change flags and then invalidate the control, so the next paint picks
 * up the new state. Items of any other type draw and check normally in the two overrides, but the
 * setters cast every item to the nested type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ProgramatorLX.Forms.Controls
{
    public class CheckedListBoxEx : CheckedListBox
    {
        public class CheckedListBoxItem
        {
            public CheckedListBoxItem(string text)
                : this(text, true)
            {
            }

            public CheckedListBoxItem(string text, bool enabled)
            {
                this.Text = text;
                this.Enabled = enabled;
            }

            public string Text { get; internal set; }
            public bool Enabled { get; internal set; }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Index is range-checked because it can be -1, for example when the list is empty. A
        /// disabled item is drawn from copied event args whose state is Inactive and whose colors
        /// are the inactive-caption pair, so base drawing greys it out.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            CheckedListBoxItem item = null;

            if ((e.Index >= 0) && (e.Index < Items.Count))
            {
                item = Items[e.Index] as CheckedListBoxItem;
            }

            DrawItemEventArgs eventArgs = e;
            if ((item != null) && !(item.Enabled))
            {
                eventArgs = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, DrawItemState.Inactive, SystemColors.InactiveCaptionText, SystemColors.InactiveCaption);
            }

            base.OnDrawItem(eventArgs);
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and every item with that text is updated, so
        /// duplicates change together; the foreach expects every item to be a CheckedListBoxItem.
        /// </summary>
        public void setItemEnabled(string text, bool Enabled)
        {
            foreach (CheckedListBoxItem i in Items)
                if (i.Text.Equals(text))
                    i.Enabled = Enabled;

            Invalidate();
        }

        public void setItemsEnabled(bool Enabled)
        {
            foreach (CheckedListBoxItem i in Items)
                i.Enabled = Enabled;

            Invalidate();
        }

        /// <summary>
        /// An index outside 0..Count-1 is ignored and causes no repaint.
        /// </summary>
        public void setItemEnabled(int Index, bool Enabled)
        {
            if (Index >= 0 && Index < Items.Count)
            {
                CheckedListBoxItem item = (Items[Index] as CheckedListBoxItem);
                item.Enabled = Enabled;
                Invalidate();
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            CheckedListBoxItem item = Items[ice.Index] as CheckedListBoxItem;

            if ((item != null) && !item.Enabled)
            {
                // Copying CurrentValue into NewValue cancels the change before the base raises
                // ItemCheck, so handlers see no change for a disabled item.
                ice.NewValue = ice.CurrentValue;
            }

            base.OnItemCheck(ice);
        }
    }
}
