/*
 * Swallows the native tab control's display-rectangle adjustment message at run time, so the base
 * control never handles it.
 */
using System;
using System.Windows.Forms;

namespace TelriTia.Controls
{
    class CustomTabControl : TabControl
    {
        private const int TCM_ADJUSTRECT = 0x1328;

        protected override void WndProc(ref Message m)
        {
            // The designer still passes this message to the base, so design view keeps the normal
            // layout.
            if (m.Msg == TCM_ADJUSTRECT && !this.DesignMode)
            {
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }
    }
}
