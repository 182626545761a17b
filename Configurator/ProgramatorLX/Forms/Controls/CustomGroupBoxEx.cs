/*
 * A GroupBox that paints its own rounded frame and caption instead of the default look. OnPaint
 * measures the caption and moves the frame down by half the caption height. It then asks
 * CreatePath for an outline whose top edge leaves a gap as wide as the caption. It fills that
 * outline with ActualBackColor, strokes it with BorderColor and BorderWidth, and draws the caption
 * over the gap. The control's own BackColor stays transparent and is hidden from the designer. The
 * property setters only store values, so changes show at the next paint.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ProgramatorLX.Forms.Controls
{
    /// <summary>
    /// ParentControlDesigner lets child controls be dropped into this box at design time, as with a
    /// normal GroupBox.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class CustomGroupBoxEx : GroupBox
    {
        /// <summary>
        /// Fill colour for the inside of the frame, kept apart from the control's real BackColor.
        /// </summary>
        private Color backColor = Color.Transparent;
        private Color borderColor = Color.Black;
        private float borderWidth = 1;

        public CustomGroupBoxEx()
        {
            // A transparent base background lets the parent show through outside the rounded
            // corners and above the frame.
            base.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hidden from the property grid so the inner fill is set through ActualBackColor instead.
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        public Color ActualBackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }

        public Color BorderColor
        {
            get { return this.borderColor; }
            set { this.borderColor = value; }
        }

        public float BorderWidth
        {
            get { return this.borderWidth; }
            set { this.borderWidth = value; }
        }

        /// <summary>
        /// base.OnPaint is not called, so the stock GroupBox border and caption are never drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The caption size is used twice: its height sets the vertical offset and its width
            // sets the length of the gap in the top border.
            Size nameSize = TextRenderer.MeasureText(Text, Font); 

            Rectangle rect = new Rectangle(
                ClientRectangle.Left + Margin.Left,
                ClientRectangle.Top + Margin.Top,
                ClientRectangle.Width - Margin.Left - Margin.Right,
                ClientRectangle.Height - Margin.Top - Margin.Bottom);
            // Centres the top border on the caption line. For a caption 13 px high, 13 / 2 = 6 in
            // integer division, so the top moves down 6 and the height shrinks by 6, which keeps
            // the bottom edge in place.
            rect.Y += nameSize.Height / 2;
            rect.Height -= nameSize.Height / 2;

            // Horizontally the frame spans 0 to Width - 1 and ignores Margin. The -1 on width and
            // height keeps the right and bottom strokes inside the client area. The radius is 5
            // and all four corners are rounded.
            using (GraphicsPath roundRect = CreatePath(0,
                                      rect.Y,
                                      this.Width - 1,
                                      rect.Height - 1,
                                      5,
                                      true,
                                      true,
                                      true,
                                      true, nameSize.Width))
            using (SolidBrush backBrush = new SolidBrush(ActualBackColor))
            using (Pen borderPen = new Pen(BorderColor, BorderWidth))
            using (SolidBrush textBrush = new SolidBrush(ForeColor))
            {
                e.Graphics.FillPath(backBrush, roundRect);

                e.Graphics.DrawPath(borderPen, roundRect);

                // Moves the caption 6 px right and 7 px up so it sits in the gap left in the top
                // border.
                rect.X += 6;
                rect.Y -= 7;

                e.Graphics.DrawString(Text, Font, textBrush, rect);
            }
        }

        /// <summary>
        /// Traces the outline clockwise, starting on the top edge just past the caption gap. It
        /// ends at the end of the top-left corner and never calls CloseFigure. DrawPath therefore
        /// leaves the gap open, while FillPath closes the figure implicitly and fills under the
        /// caption too. The caller owns the returned path and must dispose it.
        /// </summary>
        public static GraphicsPath CreatePath(float x, float y,
            float width, float height,
            float radius,
            bool RoundTopLeft, bool RoundTopRight,
            bool RoundBottomRight, bool RoundBottomLeft, int textSize)
        {
            float right = x + width;
            float bottom = y + height;

            // Calculate coordinates of arc corners
            float RightMinusRadius = right - radius;
            float BottomMinusRadius = bottom - radius;
            float LeftPlusRadius = x + radius;
            float TopPlusRadius = y + radius;

            // Arcs take a bounding square, so each corner arc uses the diameter, not the radius.
            float Radius2 = radius * 2;
            float RightMinusRadius2 = right - Radius2;
            float BottomMinusRadius2 = bottom - Radius2;

            GraphicsPath path = new GraphicsPath();

            path.StartFigure();

            // The top edge begins textSize + 3 past the end of the top-left arc. With x = 0,
            // radius 5 and textSize 40, it starts at 48.
            path.AddLine(LeftPlusRadius + 3 + textSize, y, RightMinusRadius, y);

            // A start angle of 270 with a sweep of 90 turns from the top edge down into the right
            // edge.
            if (RoundTopRight)
                path.AddArc(RightMinusRadius2, y, Radius2, Radius2, 270, 90);
            else
            {
                // A square corner is made of two lines that meet at the exact corner point,
                // replacing the arc.
                path.AddLine(RightMinusRadius, y, right, y);
                path.AddLine(right, y, right, TopPlusRadius);
            }

            path.AddLine(right, TopPlusRadius, right, BottomMinusRadius);

            if (RoundBottomRight)
                path.AddArc(RightMinusRadius2, BottomMinusRadius2,
                    Radius2, Radius2, 0, 90);
            else
            {
                path.AddLine(right, BottomMinusRadius, right, bottom);
                path.AddLine(right, bottom, RightMinusRadius, bottom);
            }

            path.AddLine(RightMinusRadius, bottom, LeftPlusRadius, bottom);

            if (RoundBottomLeft)
                path.AddArc(x, BottomMinusRadius2, Radius2, Radius2,
                    90, 90);
            else
            {
                path.AddLine(LeftPlusRadius, bottom, x, bottom);
                path.AddLine(x, bottom, x, BottomMinusRadius);
            }

            path.AddLine(x, BottomMinusRadius, x, TopPlusRadius);

            // The last segment ends at (x + radius, y), which leaves the caption gap unclosed.
            if (RoundTopLeft)
                path.AddArc(x, y, Radius2, Radius2, 180, 90);
            else
            {
                path.AddLine(x, TopPlusRadius, x, y);
                path.AddLine(x, y, LeftPlusRadius, y);
            }

            return path;
        }
    }
}
