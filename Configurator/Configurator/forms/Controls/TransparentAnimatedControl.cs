/*
 * Draws an image, possibly an animated one, centred on a control that paints no background, and
 * steps through its frames on a timer. Each tick recreates the window handle, selects the current
 * frame and then advances the frame index in a cycle. Setting Image reads the image's first frame
 * dimension and its frame count, and resets to frame 0. The Enabled and Visible setters keep the
 * timer running only when both are true, while Running sets the timer directly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Configurator.Forms.Controls
{
    public class TransparentAnimatedControl : Control
    {
        // Fields:
        private readonly Timer refresher;
        private Image _image;
        private FrameDimension _dimension;
        private int _frameCount;
        private int _frame;

        public TransparentAnimatedControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            // A 50 ms interval gives about 20 ticks, and so 20 frame steps, per second.
            this.refresher = new Timer
            {
                Interval = 50,
                Enabled = Visible && Enabled
            };
            this.refresher.Tick += TimerOnTick;
            this.refresher.Start();
        }
        
        protected override CreateParams CreateParams
        {
            get
            {
                var p = base.CreateParams;
                // ORs an extra extended style bit into the creation parameters; it applies
                // whenever the handle is recreated, which moves, ticks, Redraw and the Image
                // setter all trigger.
                p.ExStyle |= 0x20;
                return p;
            }
        }
        protected override void OnMove(EventArgs e)
        {
            RecreateHandle();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (_image != null)
            {
                // Centres the image: a 40-pixel-wide image in a 100-pixel-wide control is drawn at
                // x = 50 - 20 = 30, and integer division drops odd halves.
                e.Graphics.DrawImage(_image, Width / 2 - _image.Width / 2, Height / 2 - _image.Height / 2);
            }
        }
        /// <summary>
        /// Left empty so no background is drawn beneath the image.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        public void Redraw()
        {
            RecreateHandle();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                refresher.Stop();
                refresher.Tick -= TimerOnTick;
                refresher.Dispose();
            }
            base.Dispose(disposing);
        }
        private void TimerOnTick(object source, EventArgs e)
        {
            RecreateHandle();
            if (_image != null && _frameCount > 0)
            {
                _image.SelectActiveFrame(_dimension, _frame);
                // The frame just selected is shown, then the index wraps by modulo; with 4 frames
                // it runs 0, 1, 2, 3, 0. The _frameCount > 0 check keeps the modulo from dividing
                // by zero.
                _frame = (_frame + 1) % _frameCount;
            }
            // In the designer the timer stops after its first tick, so the image does not animate
            // there.
            if (DesignMode)
                refresher.Stop();
        }

        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
                // Only the first listed frame dimension is used; a single-frame image gives a
                // count of 1, so each tick keeps selecting frame 0.
                _dimension = new FrameDimension(_image.FrameDimensionsList[0]);
                _frameCount = _image.GetFrameCount(_dimension);
                _frame = 0;
                RecreateHandle();
            }
        }
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // The timer runs only when the new value and the current Visible are both true.
                refresher.Enabled = value && Visible;
                base.Enabled = value;
            }
        }
        public bool Running
        {
            get
            {
                return refresher.Enabled;
            }
            set
            {
                refresher.Enabled = value;
            }
        }
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                refresher.Enabled = value && Enabled;
                base.Visible = value;
            }
        }
    }
}
