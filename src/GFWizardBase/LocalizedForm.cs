/*
 * Provides a base Windows Forms window that fetches display strings through BaseWizard.GetString,
 * scales pixel sizes by the screen's vertical DPI, runs callbacks on the UI thread and animates
 * window resizes. ResizeWindow records a target size and per-tick step sizes, then a lazily
 * created 40 ms timer drives timer1_Tick, which moves the window toward the target while shifting
 * it to stay centred. scalingFactor is shared by the sizing helpers and stays 0 until
 * SetScalingFactor runs, so that call must come first for any scaling to take effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GFWizardBase
{
    public class LocalizedForm : Form
    {
        protected string _t(string key)
        {
            return BaseWizard.GetString(key);
        }

        /// <summary>
        /// Appends suffix to the looked-up text, for example a trailing colon or ellipsis after a
        /// label.
        /// </summary>
        protected string _t(string key, string suffix)
        {
            return _t(key) + suffix;
        }
        protected virtual void SetStrings()
        {

        }

        protected void SetScalingFactor()
        {
            // Zero means the factor has not been measured yet, so the DPI query runs at most once
            // per form unless the field is reset.
            if (this.scalingFactor == 0)
            {
                try
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        // Divides the vertical DPI by the 96 DPI baseline; 144 DPI gives 1.5 and
                        // 120 DPI gives 1.25.
                        scalingFactor = g.DpiY / 96;
                    }
                }
                catch
                {
                    // Falls back to no scaling if creating a Graphics object throws.
                    scalingFactor = 1.0F;
                }
            }
        }

        protected int GetScaledSize(int size)
        {
            // Factors of 1 or below, including the unmeasured 0, leave the size untouched. Larger
            // factors round up, so 429 at 1.5 becomes 643.5 and then 644.
            if (scalingFactor > 1.0F)
            {
                return (int)Math.Ceiling(scalingFactor * size);
            }
            return size;
        }

        protected float scalingFactor = 0;

        protected void InvokeAction(System.Action callback)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    // Runs the callback synchronously on the thread that owns the handle; any
                    // exception from Invoke is discarded.
                    this.Invoke(callback);
                }
                catch { }
            }
            else
            {
                callback();
            }
        }

        /// <summary>
        /// Per-tick step sizes in pixels, overwritten by every ResizeWindow call.
        /// </summary>
        int deltaX = 30;
        int deltaY = 30;

        /// <summary>
        /// Starts an animated resize toward w by h. Each 40 ms tick moves a fifth of the starting
        /// distance, at least a pixel, so a change completes in about five ticks. Going from 429 to
        /// 459 wide gives steps of 6.
        /// </summary>
        protected void ResizeWindow(int w, int h)
        {
            // Asking for the current size fires neither event and does not start the timer.
            if (w == this.Width && h == this.Height)
            {
                return;
            }
            if (BeforeResizeWindow != null)
            {
                BeforeResizeWindow();
            }
            InitializeTimer();
            targetWindowWidth = w;
            targetWindowHeight = h;
            // The direction is fixed once here, so each tick moves only one way and cannot
            // overshoot back and forth.
            shrinkWindowWidth = targetWindowWidth < this.Width;
            shrinkWindowHeight = targetWindowHeight < this.Height;
            deltaX = Math.Max(1, Math.Abs(targetWindowWidth - this.Width) / 5);
            deltaY = Math.Max(1, Math.Abs(targetWindowHeight - this.Height) / 5);
            timer1.Interval = 40;
            timer1.Enabled = true;
        }

        int targetWindowWidth = 0;
        int targetWindowHeight = 0;

        bool shrinkWindowWidth = false;
        bool shrinkWindowHeight = false;

        /// <summary>
        /// Public delegate fields fired by ResizeWindow before the animation starts and by
        /// timer1_Tick once it ends.
        /// </summary>
        public BeforeResizeWindowHandler BeforeResizeWindow;
        public AfterResizeWindowHandler AfterResizeWindow;

        protected virtual int GetDialogWidth()
        {
            // Scaled displays use the wider 459 base width; at 1.25 this gives 573.75, rounded up
            // to 574.
            int width = scalingFactor > 1.0F ? 459 : 429;
            return GetScaledSize(width);
        }

        protected virtual int GetDialogHeight()
        {
            return GetScaledSize(169);
        }

        private Point GetStatusLabelLocation()
        {
            // The vertical position uses base 223 on scaled displays and 233 otherwise, while the
            // x offset stays unscaled.
            int topPosition = scalingFactor > 1.0F ? 223 : 233;
            return new Point(55, GetScaledSize(topPosition));
        }

        private Point GetStatusIconLocation()
        {
            int topPosition = scalingFactor > 1.0F ? 223 : 233;
            return new Point(0, GetScaledSize(topPosition));
        }

        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

        private void InitializeTimer()
        {
            // The timer is created only once, so the Tick handler is attached once even across
            // repeated ResizeWindow calls.
            if (this.timer1 == null)
            {
                this.components = new System.ComponentModel.Container();
                this.timer1 = new System.Windows.Forms.Timer(this.components);
                this.timer1.Tick += new EventHandler(timer1_Tick);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LocalizedForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "LocalizedForm";
            this.ResumeLayout(false);

        }

        System.Windows.Forms.Label lblStatusText;

        private void timer1_Tick(object sender, EventArgs e)
        {
            bool hasChanged = false;
            int deltaWidth;
            int deltaHeight;
            int deltaTop = 0;
            int deltaLeft = 0;

            //Width
            if (!shrinkWindowWidth && this.Width < targetWindowWidth)
            {
                // The step is capped by the remaining distance, so the last step lands exactly on
                // the target.
                deltaWidth = Math.Min(targetWindowWidth - this.Width, this.deltaX);
                if (deltaWidth > 0)
                {
                    // Moves the left edge by half the growth to keep the window centred; growing
                    // by 6 shifts it left by 3. Integer division makes a 1-pixel step shift it by
                    // 0.
                    deltaLeft = -deltaWidth / 2;
                    this.Width = this.Width + deltaWidth;
                    hasChanged = true;
                }
            }
            if (shrinkWindowWidth && this.Width > targetWindowWidth)
            {
                deltaWidth = Math.Min(this.Width - targetWindowWidth, this.deltaX);
                if (deltaWidth > 0)
                {
                    deltaLeft = deltaWidth / 2;
                    this.Width = this.Width - deltaWidth;
                    hasChanged = true;
                }
            }
            //Height
            if (!shrinkWindowHeight && this.Height < targetWindowHeight)
            {
                deltaHeight = Math.Min(targetWindowHeight - this.Height, deltaY);
                if (deltaHeight > 0)
                {
                    deltaTop = -deltaHeight / 2;
                    this.Height = this.Height + deltaHeight;
                    hasChanged = true;
                }
            }
            if (shrinkWindowHeight && this.Height > targetWindowHeight)
            {
                deltaHeight = Math.Min(this.Height - targetWindowHeight, deltaY);
                if (deltaHeight > 0)
                {
                    deltaTop = deltaHeight / 2;
                    this.Height = this.Height - deltaHeight;
                    hasChanged = true;
                }
            }

            if (deltaLeft != 0 || deltaTop != 0)
            {
                int left = this.Location.X + deltaLeft;
                int top = this.Location.Y + deltaTop;
                // Clamps the position so recentering never pushes the window past the top or left
                // edge of the screen.
                if (left < 0)
                {
                    left = 0;
                }
                if (top < 0)
                {
                    top = 0;
                }
                this.Location = new Point(left, top);
            }
            // The animation ends on the first tick with no change, one tick after the target is
            // reached. AfterResizeWindow then fires and the timer stops.
            if (!hasChanged)
            {
                if (AfterResizeWindow != null)
                {
                    AfterResizeWindow();
                }
                targetWindowWidth = 0;
                targetWindowHeight = 0;
                timer1.Enabled = false;
            }
        }
    }
}
