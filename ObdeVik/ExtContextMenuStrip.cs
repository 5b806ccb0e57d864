namespace ObdeVik
{
    using System.Windows.Forms;
    using System.Reflection;
    using System.ComponentModel;

    /// <summary>
    /// Extensions for the <see cref="ContextMenuStrip"/> class.
    /// </summary>
    public static class ExtContextMenuStrip
    {
        /// <summary>
        /// Rebuilds the menu from import. Enabled menu items and separators are copied; disabled
        /// menu items are left out. Drop-down sub-items and images are not copied.
        /// </summary>
        public static void ImportFrom(this ContextMenuStrip cms, ToolStripItemCollection import)
        {
            if (cms == null || import == null)
                return;

            cms.Items.Clear();

            var cilen = import.Count;

            for (int c = 0; c < cilen; c++)
            {
                // Menu items, derived ones included, and separators are copied; every other item
                // type, such as a text box, combo box or label, is left out.
                if (import[c] is ToolStripMenuItem)
                {
                    var ctm = (ToolStripMenuItem)import[c];
                    if (ctm.Enabled)
                    {
                        var tm = new ToolStripMenuItem();
                        // The suffix keeps the copy's name distinct from the source item's name.
                        tm.Name = ctm.Name + "1";
                        tm.Size = ctm.Size;
                        tm.Text = ctm.Text;
                        tm.Enabled = ctm.Enabled;
                        tm.ToolTipText = ctm.ToolTipText;

                        //could be used for several other events, 
                        //@see https://stackoverflow.com/questions/8350316/c-how-to-dynamically-subscribe-to-events-of-an-object/8351107#8351107
                        FieldInfo info = typeof(Component).GetField("_events", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        object o = info?.GetValue(ctm);
                        info?.SetValue(tm, o);

                        cms.Items.Add(tm);
                    }
                }
                else if (import[c] is ToolStripSeparator)
                {
                    var cts = (ToolStripSeparator)import[c];
                    var ts = new ToolStripSeparator();
                    ts.Name = cts.Name + "1";
                    ts.Size = cts.Size;
                    //line color
                    ts.BackColor = cts.BackColor;
                    cms.Items.Add(ts);
                }
            }
        }
    }
}
