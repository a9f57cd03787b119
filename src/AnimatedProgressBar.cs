/*
 * Draws a bordered control in which a filled block slides across the width and turns back at each
 * edge while a 10 ms timer runs. Start puts the block at the left edge moving right and starts the
 * timer. Each tick moves the block and invalidates the control. OnPaint draws the block only while
 * the timer is enabled, so after Stop only the sunken border stays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HovedOpgave
{
    /// <summary>
    /// Progressbar med en blok, der hopper frem og tilbage
    /// mellem Start() og Stop().
    /// </summary>
    public class AnimatedProgressBar : Control
    {
        public enum BarStyle { BlockBounce }

        private Timer timer = new Timer();
        private int position = 0;
        private int retning = 1;

        public int BlockWidth { get; set; }
        public int BouncingSpeed { get; set; }
        public Color ProgressBarColor { get; set; }
        public BarStyle Style { get; set; }

        public AnimatedProgressBar()
        {
            BlockWidth = 12;
            BouncingSpeed = 1;
            ProgressBarColor = Color.DarkBlue;
            Style = BarStyle.BlockBounce;
            // UserPaint with double buffering lets OnPaint draw each frame without flicker, and
            // ResizeRedraw repaints on resize so the bounce range follows the new width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            timer.Interval = 10;
            timer.Tick += new EventHandler(timer_Tick);
        }

        #region Start / Stop
        public void Start()
        {
            position = 0;
            retning = 1;
            timer.Start();
            Invalidate();
        }

        public void Stop()
        {
            timer.Stop();
            Invalidate();
        }
        #endregion

        #region Animation
        private void timer_Tick(object sender, EventArgs e)
        {
            // max is the rightmost block offset inside the borders: width 100 with BlockWidth 12
            // gives 100-2-12 = 86, and a control narrower than the block gives 0.
            int max = Math.Max(0, ClientSize.Width - 2 - BlockWidth);
            // A speed below 1 still moves one pixel per tick.
            position += retning * Math.Max(1, BouncingSpeed);
            if (position >= max) { position = max; retning = -1; }
            // When max is 0 both checks fire and the block rests at 0.
            if (position <= 0) { position = 0; retning = 1; }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.SunkenOuter);
            // The block is drawn 1 px right of position and spans the height minus 4, keeping it
            // inside the border.
            if (timer.Enabled)
                using (SolidBrush brush = new SolidBrush(ProgressBarColor))
                    e.Graphics.FillRectangle(brush, 1 + position, 2, BlockWidth, ClientSize.Height - 4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
