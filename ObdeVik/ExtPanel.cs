/*
 * Lets a button collapse a panel to a short strip and restore it, keeping the state in the button
 * text and the full height in the panel Tag.
 */
using System.Windows.Forms;

namespace ObdeVik
{
    public static class ExtPanel
    {
        public static void ResizeClapPanel(this System.Windows.Forms.Panel p, System.Windows.Forms.Button b, bool changeDock = false, int customSize = 20)
        {
            if (b == null || p == null)
                return;

            if (b.Text == "1")
            {
                // Text "1" means collapsed, and Tag must then hold the int height saved by the
                // else branch.
                p.Size = new System.Drawing.Size(p.Size.Width, (int)p.Tag);
                p.Dock = changeDock ? System.Windows.Forms.DockStyle.Fill : p.Dock;
                b.Text = "0";
            }
            else
            {
                p.Tag = p.Size.Height;
                p.Size = new System.Drawing.Size(p.Size.Width, customSize);
                p.Dock = changeDock ? System.Windows.Forms.DockStyle.Top : p.Dock;
                b.Text = "1";
            }
        }
    }
}
