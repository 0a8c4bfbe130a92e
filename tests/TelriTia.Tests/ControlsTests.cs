/*
 * Renders the GFWizardBase controls off screen with DrawToBitmap and checks their pixels.
 */
using System.Drawing;
using System.Linq;
using GFWizardBase.Controls;
using Xunit;

namespace TelriTia.Tests
{
    public class ControlsTests
    {
        static Bitmap Draw(System.Windows.Forms.Control control)
        {
            Bitmap bitmap = new Bitmap(control.Size.Width, control.Size.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        [Fact]
        public void BulletList_DrawsItsTextThenOneLinePerItem()
        {
            BulletList list = new BulletList { Text = "x", Size = new Size(100, 120), BackColor = Color.White, ForeColor = Color.Black };
            list.Items.AddRange(new[] { "a", "", "c" });

            using (Bitmap bitmap = Draw(list))
            {
                // Marks each pixel row that holds any dark pixel, then counts runs of such rows.
                // The text plus three items gives 4, so the empty item must still ink rows of its
                // own.
                bool[] inked = Enumerable.Range(0, bitmap.Height)
                    .Select(y => Enumerable.Range(0, bitmap.Width).Any(x => bitmap.GetPixel(x, y).GetBrightness() < 0.5f))
                    .ToArray();
                // A row starts a run when it is dark and it is either the top row or the row above
                // it is not dark.
                int lines = Enumerable.Range(0, inked.Length).Count(y => inked[y] && (y == 0 || !inked[y - 1]));
                Assert.Equal(4, lines);
            }
        }

        [Fact]
        public void EtchedLine_PaintsADarkRowOverAWhiteRowAndKeepsItsHeight()
        {
            EtchedLine line = new EtchedLine();
            line.Width = 50;
            // Setting Width leaves the height at 2 pixels.
            Assert.Equal(new Size(50, 2), line.Size);

            using (Bitmap bitmap = Draw(line))
            {
                // At the middle column the top row is gray 128,128,128 and the bottom row is
                // white.
                Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), bitmap.GetPixel(25, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(25, 1).ToArgb());
            }
        }
    }
}
