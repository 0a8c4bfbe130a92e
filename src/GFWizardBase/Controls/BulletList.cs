using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Specialized;

namespace GFWizardBase.Controls
{
    /// <summary>
    /// Provides a list of stand-alone lines of text, each preceeded by a bullet.
    /// </summary>
    public class BulletList : Label
    {
        /// <summary>
        /// Created once in the constructor and exposed without a setter, so the designer fills this
        /// same collection through Content serialization. Changing it does not repaint the control.
        /// </summary>
        StringCollection items;
        private char bulletCharacter = '•';

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public BulletList()
        {
            items = new StringCollection();
        }

        /// <summary>
        /// Gets the items in this control
        /// </summary>
        [
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Category("Appearance"),
        Description("A collection of items to appear with a bullet"),
        Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")
        ]
        public virtual StringCollection Items
        {
            get { return items; }
        }

        /// <summary>
        /// Gets/Sets the character that will be displayed before each bulleted item
        /// </summary>
        [Browsable(true)]
        [DefaultValue('•')]
        [Category("Appearance")]
        [Description("Gets/Sets the character that will be displayed before each bulleted item")]
        public virtual char BulletCharacter
        {
            get { return bulletCharacter; }
            set { bulletCharacter = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            PointF nextPosition = new PointF(0, 0); //this is the next position for whatever we draw

            using (Brush fontBrush = new SolidBrush(ForeColor))
            {
                StringFormat format = StringFormat.GenericTypographic;    //set the string format

                // Measured with the default format, while drawing uses GenericTypographic, so the
                // step can differ slightly from the drawn height. An empty Text still reserves one
                // line height above the first bullet.
                SizeF nextLineSize = g.MeasureString(Text, Font);

                //first, draw the standard "Text" on the label
                g.DrawString(Text, Font, fontBrush, nextPosition, format);  //start drawing
                foreach (string item in items)
                {
                    // A space always separates the bullet from the item; an empty item draws the
                    // bullet alone.
                    String itemToWrite = BulletCharacter + " " + item;

                    //since we want a newline between the title and the first item
                    //but none between the rest of the items, increment the nextPosition.Y
                    //position by the line height in between, not before, writing.
                    nextPosition.Y += nextLineSize.Height;
                    nextLineSize = g.MeasureString(itemToWrite, Font);
                    Trace.WriteLine(nextPosition.ToString());

                    g.DrawString(itemToWrite, Font, fontBrush, nextPosition, format);
                }
            }
        }
    }
}
