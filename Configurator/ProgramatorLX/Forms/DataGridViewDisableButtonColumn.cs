/*
 * A check box column whose cells can look disabled when the cell is read-only or forced read-only.
 * The column installs a custom cell as its template, Clone carries the two flags into every copy
 * the grid makes, and Paint draws a greyed glyph over the normal check box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace ProgramatorLX.Forms
{
    public class DataGridViewDisableCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewDisableCheckBoxColumn()
            : base()
        {
            // The grid creates new cells by cloning this template, which is why Clone copies the
            // custom flags.
            this.CellTemplate = new DataGridViewDisableCheckBoxCell();
        }
    }

    public class DataGridViewDisableCheckBoxCell : DataGridViewCheckBoxCell
    {
        /// <summary>
        /// When true, the read-only state skips the disabled glyph and leaves only the base
        /// painting.
        /// </summary>
        private bool invisibleWhenInReadOnly = false;

        public bool InvisibleWhenInReadOnly
        {
            get { return invisibleWhenInReadOnly; }
            set { invisibleWhenInReadOnly = value; }
        }

        /// <summary>
        /// Treated like ReadOnly for painting only; the cell's ReadOnly state is not changed.
        /// </summary>
        private bool forceReadOnly = false;

        public bool ForceReadOnly
        {
            get { return forceReadOnly; }
            set { forceReadOnly = value; }
        }

        // Override the Clone method so that the custom properties are copied.
        public override object Clone()
        {
            DataGridViewDisableCheckBoxCell cell =
                (DataGridViewDisableCheckBoxCell)base.Clone();
            cell.invisibleWhenInReadOnly = this.invisibleWhenInReadOnly;
            cell.forceReadOnly = this.forceReadOnly;
            return cell;
        }

        public DataGridViewDisableCheckBoxCell()
            : base()
        {
        }

        protected override void Paint(System.Drawing.Graphics graphics,
        System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds,
        int rowIndex,
        DataGridViewElementStates elementState, object value,
        object formattedValue, string errorText,
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState,
                value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts);
            // Editable cells keep the base drawing unchanged.
            if (!this.ReadOnly && !this.forceReadOnly) return;
            if (invisibleWhenInReadOnly) return;
            // Draw a disabled check box despite the fact the
            // cells is in read-only mode.
            Size s = CheckBoxRenderer.GetGlyphSize(graphics,
               System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
            Point loc = cellBounds.Location;
            // Centers the glyph in the cell; for a 100x20 cell and a 13x13 glyph the offset is
            // (43, 3).
            loc.Offset((cellBounds.Width - s.Width - 1) / 2,
               (cellBounds.Height - s.Height - 1) / 2);
            // Only a boxed true counts as checked; null or any other value draws the unchecked
            // disabled glyph.
            if (true.Equals(this.Value))
                CheckBoxRenderer.DrawCheckBox(graphics, loc,
                   System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);
            else
                CheckBoxRenderer.DrawCheckBox(graphics, loc,
                   System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
        }
    }
}
