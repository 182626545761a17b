using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalteRel
{
    /// <summary>
    /// Class to draw third-party themed textbox controls. For example, the DateTimePicker from Microsoft
    /// uses the Edit class for drawing.
    /// </summary>
    internal class EditThemePaint : ThemePaint
    {
        public EditThemePaint(Control control, Graphics g) : base(control, g)
        {
        }

        /// <summary>
        /// Indicates which kind of themes are supported by this class.
        /// </summary>
        protected override string ClassList
        {
          // Selects the system edit-control theme class, so the parts and states below refer to
          // that class.
          get { return "edit"; }
        }

        /// <summary>
        /// Draws an textbox border around a rectangle with the given state.
        /// </summary>
        public void DrawEditText(Rectangle rect, EditThemeStates state)
        {
          // Uses the static flag only, so a control whose theme data failed to open still takes
          // the themed path.
          if (ThemePaint.ThemesEnabled)
          {
            DrawThemeBackground((int)EditParts.EditText, (int)state, rect);
          }
          else
          {
            // Fallback without visual styles: a flat 3D border, then the 1-pixel-inset interior
            // filled white. For a 100x20 rectangle, the fill covers 98x18 starting at offset
            // (1,1).
            ControlPaint.DrawBorder3D(graphics, rect, Border3DStyle.Flat, Border3DSide.All);
            rect.Inflate(-1, -1);
            graphics.FillRectangle(Brushes.White, rect);
          }
        }

        /// <summary>
        /// Enum of parts used in drawing the themed controls. Determines between textbox and caret parts.
        /// </summary>
        private enum EditParts
        {
          /// <summary>
          /// Part numbers of the edit theme class, passed as iPartId.
          /// </summary>
          EditText = 1,
          Caret,
        } // EditParts
    }
}
