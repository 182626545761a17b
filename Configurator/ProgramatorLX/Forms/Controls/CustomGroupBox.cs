/*
 * Panel that paints itself as a group box with a rounded border, a fill in ActualBackColor and its
 * Text as a caption above the top line. The real BackColor stays transparent and is hidden from
 * the property grid, so only ActualBackColor colors the inside of the border. OnPaint measures the
 * caption, moves the border down by half its height, builds the outline with the static
 * CreatePath, then fills, strokes and draws the text in that order. The ParentControlDesigner
 * attribute lets child controls be dropped into it at design time.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ProgramatorLX.Forms.Controls
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    class CustomGroupBox : Panel
    {

        /// <summary>
        /// Used only to fill the rounded path, not as the control background.
        /// </summary>
        private Color backColor = System.Drawing.Color.Transparent;
        private Color borderColor = System.Drawing.Color.Black;
        private float borderWidth = 1f;

        // Constructor
        public CustomGroupBox()
        {
            // A transparent background lets the parent show outside the rounded corners and above
            // the border.
            base.BackColor = Color.Transparent;
        }

        // Properties
        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }
        /// <summary>
        /// These setters do not call Invalidate, so a new color or width shows at the next repaint.
        /// </summary>
        public Color ActualBackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }

        }
        public float BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        // Method that draws this control
        protected override void OnPaint(PaintEventArgs e)
        {
            Size tSize = TextRenderer.MeasureText(Text, Font);

            // Calculate the bounds for the border
            Rectangle borderRect = ClientRectangle;
            // Example: a caption 16 pixels high moves the border top to Y 8 and shrinks it by 8,
            // so the line runs through the caption's middle.
            borderRect.Y += (tSize.Height / 2);
            // The path below uses Width-1 and Height-1 with radius 5 so the stroked outline stays
            // inside the client area.
            borderRect.Height -= (tSize.Height / 2);

            // Construct a rounder-rectangle path
            using (GraphicsPath path = CreatePath(0, borderRect.Y,
               this.Width - 1, borderRect.Height - 1, 5, true, true, true, true))
            using (SolidBrush fillBrush = new SolidBrush(ActualBackColor))
            using (Pen borderPen = new Pen(BorderColor, BorderWidth))
            {
            // Draw the background
            e.Graphics.FillPath(fillBrush, path);

           

            // Draw the border
            e.Graphics.DrawPath(borderPen, path);
            }

            // Draw the text
            borderRect.X += 6;
            // Caption moves 6 right and 7 up from the border top; with a 16-pixel caption, 8
            // becomes 1. It is drawn after the border, so it paints over the top line.
            borderRect.Y -= 7;
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
                e.Graphics.DrawString(Text, Font, textBrush, borderRect);
        }

        /// <summary>
        /// Builds a closed outline where each flag picks a quarter arc or a square corner. Arcs sit
        /// in 2*radius squares. Example: x 0, y 8, width 99, height 91, radius 5 gives right 99,
        /// bottom 99 and arc origins 89; unrounded corners use two lines meeting at the exact
        /// corner.
        /// </summary>
        public static GraphicsPath CreatePath(float x, float y, float width, float height, float radius, bool RoundTopLeft, bool RoundTopRight, bool RoundBottomRight, bool RoundBottomLeft)
        {
            // Calculate points for each edge.
            float right = x + width;
            float bottom = y + height;
            float internalRight = right - radius;
            float internalBottom = bottom - radius;
            float internalX = x + radius;
            float internalY = y + radius;
            float doubleRadius = radius * 2;
            float arcX = right - doubleRadius;
            float arcY = bottom - doubleRadius;

            GraphicsPath path = new GraphicsPath();
            // Segments go clockwise from the top-left, each starting where the last ended, so the
            // figure joins up.
            path.StartFigure();

            // The top-left arc
            if (RoundTopLeft)
                path.AddArc(x, y, doubleRadius, doubleRadius, 180, 90);
            else
            {
                path.AddLine(x, internalY, x, y);
                path.AddLine(x, y, internalX, y);
            }
            // Top edge.
            path.AddLine(internalX, y, internalRight, y);

            // The top-right arc
            if (RoundTopRight)
                path.AddArc(arcX, y, doubleRadius, doubleRadius, 270, 90);
            else
            {
                path.AddLine(internalRight, y, right, y);
                path.AddLine(right, y, right, internalY);
            }

            // Right edge.
            path.AddLine(right, internalY, right, internalBottom);

            // The bottom-right arc.
            if (RoundBottomRight)
                path.AddArc(arcX, arcY, doubleRadius, doubleRadius, 0, 90);
            else
            {
                path.AddLine(right, internalBottom, right, bottom);
                path.AddLine(right, bottom, internalRight, bottom);
            }

            // Bottom edge.
            path.AddLine(internalRight, bottom, internalX, bottom);

            // The bottom-left arc
            if (RoundBottomLeft)
                path.AddArc(x, arcY, doubleRadius, doubleRadius, 90, 90);
            else
            {
                path.AddLine(internalX, bottom, x, bottom);
                path.AddLine(x, bottom, x, internalBottom);
            }

            // Left edge.
            path.AddLine(x, internalBottom, x, internalY);

            // CloseFigure joins the end of the left edge back to the start; the caller owns and
            // must dispose the returned path.
            path.CloseFigure();
            return path;
        }
    }
}
