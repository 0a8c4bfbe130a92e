/*
 * Opens a window showing a GFWizardBase bullet list above an etched line, as the application's
 * main form.
 */
using System;
using System.Windows.Forms;

namespace ControlsExample
{
    /// <summary>
    /// Shows a BulletList with a Text line and three items, one of them empty, above an EtchedLine.
    /// </summary>
    public class ExampleForm : Form
    {
        private GFWizardBase.Controls.BulletList bulletList1;
        private GFWizardBase.Controls.EtchedLine etchedLine1;

        public ExampleForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.bulletList1 = new GFWizardBase.Controls.BulletList();
            this.etchedLine1 = new GFWizardBase.Controls.EtchedLine();
            this.SuspendLayout();
            // 
            // bulletList1
            // 
            this.bulletList1.Items.AddRange(new string[] {
            "First item",
            "",
            "Third item"});
            this.bulletList1.Location = new System.Drawing.Point(12, 12);
            this.bulletList1.Name = "bulletList1";
            this.bulletList1.Size = new System.Drawing.Size(260, 80);
            this.bulletList1.TabIndex = 0;
            this.bulletList1.Text = "The BulletList control:";
            // 
            // etchedLine1
            // 
            this.etchedLine1.Location = new System.Drawing.Point(12, 100);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Width = 260;
            this.etchedLine1.TabIndex = 1;
            // 
            // ExampleForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 120);
            this.Controls.Add(this.bulletList1);
            this.Controls.Add(this.etchedLine1);
            this.Name = "ExampleForm";
            this.Text = "GFWizardBase controls";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new ExampleForm());
        }
    }
}
