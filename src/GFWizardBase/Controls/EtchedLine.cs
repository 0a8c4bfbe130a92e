using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GFWizardBase.Controls
{
    /// <summary>
    /// Provides a line that makes it look like it's etched into the form.
    /// </summary>
    public class EtchedLine : Control
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public EtchedLine()
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics graphics = pe.Graphics;

            using (Pen DarkLinePen = new Pen(Color.FromArgb(128, 128, 128)))
            {
                // Dark line on top and white below gives the etched look; swapping them makes a
                // raised ridge.
                graphics.DrawLine(DarkLinePen, new Point(0, 0), new Point(Width, 0));
            }
            graphics.DrawLine(Pens.White, new Point(0, 1), new Point(Width, 1));

            base.OnPaint(pe);
        }

        protected override Size DefaultSize
        {
            // Height 2 matches the two painted rows.
            get { return new Size(75, 2); }
        }

        /// <summary>
        /// Gets/Sets the width of the line
        /// </summary>
        [Browsable(true)]
        [Category("Layout")]
        [Description("Gets/Sets the width of the line")]
        public int Width
        {
            get { return this.Size.Width; }
            // Height is forced to 2 because painting covers only rows 0 and 1. This Width hides
            // Control.Width.
            set { this.Size = new Size(value, 2); }
        }
    }
}
