/*
 * Extension helpers that walk a Windows Forms control tree through each Controls collection,
 * mostly depth-first with a control tested before its children. They set fonts, fore colors and
 * double buffering across a tree, and find controls by tag, name, type or focus. They also move
 * values between tagged controls and text, using the Tag string as the key. NumericUpDown values
 * are stored as numbers, check states as "1" or "0", and other non-label controls as their Text.
 * Type tests mostly compare exact runtime types, so subclasses take the generic text path.
 */
namespace ObdeVik
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Reflection;

    public static class ExtControl
    {
        /// <summary>
        /// Reads the value, steps it once with UpButton and writes the saved value back, so the
        /// control steps and returns to its earlier value.
        /// </summary>
        public static void LeaveAndUpdate(this NumericUpDown nud)
        {
            var val = nud.Value;
            nud.UpButton();
            nud.Value = val;
        }

        #region Drag&Drop
        /// <summary>
        /// Only data offering the FileDrop format gets the copy effect; anything else gets None,
        /// which refuses the drop.
        /// </summary>
        public static void DragEnterHelper(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion

        #region Double Buffered actions

        /// <summary>
        /// DoubleBuffered is a protected member of Control, so it is reached by reflection with
        /// NonPublic binding on the runtime type.
        /// </summary>
        public static void DoubleBufferedControl(this Control con, bool setting)
        {
            if (con == null)
                return;

            con.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(con, setting, null);
        }

        public static void DoubleBufferRecursive(this Control con, bool setting)
        {
            if (con == null)
                return;

            con.DoubleBufferedControl(setting);

            foreach (Control c in con.Controls)
                c.DoubleBufferRecursive(setting);
        }
        #endregion

        #region Display change
        /// <summary>
        /// Pending messages are processed, then the control stays hidden while every descendant
        /// gets the new font, and is shown again afterwards.
        /// </summary>
        public static void SetFontControl(this Control con, Font f)
        {
            if (con == null)
                return;

            con.Visible = false;
            Application.DoEvents();
            con.SetFontInControl(f);
            con.Visible = true;
        }
        private static void SetFontInControl(this Control con, Font f)
        {
            con.Font = f;

            foreach (Control c in con.Controls)
                c.SetFontInControl(f);

            // This is an exact type match: a class derived from DataGridView only gets its Font
            // set.
            if (con.GetType() == typeof(DataGridView))
            {
                var dgv = (DataGridView)con;

                dgv.DefaultCellStyle.Font = f;
                dgv.RowsDefaultCellStyle.Font = f;
                // Row height is 2.4 times the font size in points, e.g. 10 pt gives 24 px;
                // RowTemplate only shapes rows created after this.
                dgv.RowTemplate.Height = (int)(f.Size * 2.4);
                dgv.RowTemplate.MinimumHeight = (int)(f.Size * 2.4);
                
                dgv.Update();
                Application.DoEvents();
            }
        }

        public static void SetFont(this Control con, Font f)
        {
            if (con == null)
                return;

            con.Font = f;

            foreach (Control c in con.Controls)
                c.SetFont(f);
        }

        public static void SetForeColor(this Control con, Color col)
        {
            if (con == null)
                return;

            con.ForeColor = col;

            foreach (Control c in con.Controls)
                c.SetForeColor(col);
        }
        #endregion

        #region Search/Get Controls
        /// <summary>
        /// Looks only at direct children, not at the control itself or deeper levels, and returns
        /// the first whose Tag text equals tag, or null.
        /// </summary>
        public static Control GetControlByTag(this Control con, string tag)
        {
            Control retcon = null;

            if (con == null)
                return retcon;

            foreach (Control c in con.Controls)
            {
                if (c.Tag != null && c.Tag.ToString() == tag)
                {
                    retcon = c;
                    break;
                }
            }
            return retcon;
        }

        /// <summary>
        /// Collects controls whose runtime type is exactly T; a subclass of T is not included.
        /// </summary>
        public static List<T> GetControlList<T>(this Control con) where T : Control
        {
            List<T> l = new List<T>();
            Type t = typeof(T);
            con.GetControlByType(t, ref l);
            return l;
        }
        public static void GetControlByType<T>(this Control con, Type type, ref List<T> l) where T : Control
        {
            if (con == null)
                return;

            // A matching control is added and its children are not searched, so a T nested inside
            // another T is not collected. Contains keeps the list free of duplicates.
            if (con.GetType() == type && l.Contains((T)con) == false)
            {
                l.Add((T)con);
                return;
            }
            foreach (Control c in con.Controls)
                c.GetControlByType<T>(type, ref l);
        }

        /// <summary>
        /// Depth-first search that tests the control itself before its children and returns the
        /// first with an equal Name, or null.
        /// </summary>
        public static Control GetControlByName(this Control con, string name)
        {
            if (con == null)
                return null;
            if (con.Name == name)
                return con;
            foreach (Control c in con.Controls)
            {
                Control res = c.GetControlByName(name);
                if (res != null)
                    return res;
            }
            return null;
        }

        public static Control GetControlByTagRecursive(this Control con, string tag, Type type = null)
        {
            // The control itself is tested first, and when type is given it must match exactly as
            // well as the tag. A null tag matches the first control whose Tag is null.
            if (con.Tag?.ToString() == tag && (type == null || type == con.GetType()))
                return con;
            foreach (Control c in con.Controls)
            {
                Control res = c.GetControlByTagRecursive(tag, type);
                if (res != null)
                    return res;
            }
            return null;
        }

        /// <summary>
        /// searches the child controls recursively for the first control of the given type
        /// </summary>
        /// <param name="con"></param>
        /// <param name="type"></param>
        /// <param name="byBaseType"></param>
        /// <returns></returns>
        public static Control GetControlByType(this Control con, Type type, bool byBaseType = false)
        {
            if (con == null)
                return null;

            Control retcon = null;
            //Layer 1
            foreach (Control c in con.Controls)
            {
                // With byBaseType, the test is against each child's immediate base type only, so a
                // type further up the hierarchy never matches. The control itself is never tested.
                Type ct = byBaseType ? c.GetType().BaseType : c.GetType();
                if (ct == type)
                {
                    retcon = c;
                    break;
                }

                //Layer 2
                if (c.Controls.Count > 0)
                {
                    // A child's subtree is searched before its later siblings, so the first match
                    // in depth-first order wins.
                    retcon = c.GetControlByType(type, byBaseType);
                    if (retcon != null)
                    {
                        ct = byBaseType ? retcon.GetType().BaseType : retcon.GetType();
                        if (ct == type)
                            break;
                    }
                }
            }

            return retcon;
        }

        #endregion

        #region SaveLoad

        /// <summary>
        /// A DataGridView and a WebBrowser write their own content. Other tagged controls, except a
        /// Panel, write one tag;value; line ending in CRLF, e.g. Tag name and Text Bob give
        /// name;Bob;. In every case the children are then appended recursively.
        /// </summary>
        public static string ToStringCSV(this Control con)
        {
            if (con == null)
                return null;

            StringBuilder sb = new StringBuilder();

            if (con.GetType() == typeof(DataGridView))
            {
                sb.Append(((DataGridView)con).ToCSVString(false, true));
            }
            else if (con.GetType() == typeof(WebBrowser))
            {
                sb.Append(";\r\n");
                sb.Append(((WebBrowser)con).ToCSVString());
            }
            else if (con.Tag != null && con.GetType() != typeof(Panel))
            {
                sb.Append(con.Tag.ToString());
                sb.Append(";");
                // Check boxes are written as true or false here, unlike the "1"/"0" form used by
                // the dictionary methods.
                if (con.GetType() == typeof(CheckBox))
                    sb.Append(((CheckBox)con).Checked.ToString().ToLower());
                else
                    sb.Append(con.Text);
                sb.Append(";\r\n");
            }

            foreach (Control c in con.Controls)
            {
                sb.Append(c.ToStringCSV());
            }

            return sb.ToString();
        }


        public static void ClearChildControls(this Control con)
        {
            if (con == null)
                return;

            // Only direct children are cleared, and every one of them, labels and buttons
            // included, gets empty Text.
            foreach (Control c in con.Controls)
                c.Text = "";
        }

        public static void ToggleVisibility(this Control con)
        {
            if (con == null)
                return;

            con.Visible = !con.Visible;
        }
        public static void AddFillControl(this Control con, Control toadd)
        {
            if (con == null)
                return;

            con.Dock = DockStyle.Fill;
            con.Controls.Add(toadd);
        }

        /// <summary>
        /// Searches depth-first, control before children, and returns the first control reporting
        /// Focused, or null.
        /// </summary>
        public static Control GetFocused(this Control con)
        {
            if (con == null)
                return null;

            if (con.Focused)
                return con;

            foreach (Control c in con.Controls)
            {
                Control f = c.GetFocused();
                if (f != null)
                    return f;
            }
            return null;
        }
        #endregion

        #region Dictionary Translations

        public static void DictionaryToView(this Control con, Dictionary<string, string> dic)
        {
            // A null or empty dictionary leaves the whole tree untouched.
            if (dic.IsNullOrEmpty())
                return;

            string tag = con.Tag?.ToString();
            if (tag.IsNullOrEmpty() == false)
            {
                // The key loop only finds the entry whose key equals the tag, so the control gets
                // at most one value before the break ends the loop.
                foreach (var key in dic.Keys)
                {
                    if (tag == key)
                    {
                        if (con.GetType() == typeof(NumericUpDown))
                        {
                            // A failed parse leaves 0, and the value is clamped to the control's
                            // range, e.g. "abc" with Minimum 1 gives 1 and "250" with Maximum 100
                            // gives 100.
                            decimal val; decimal.TryParse(dic.GetValue(tag), out val);
                            decimal max = ((NumericUpDown)con).Maximum;
                            decimal min = ((NumericUpDown)con).Minimum;
                            val = val > max ? max : val;
                            val = val < min ? min : val;
                            ((NumericUpDown)con).Value = val;
                        }
                        else if (con.GetType() == typeof(CheckBox))
                        {
                            // Only the exact text "1" checks the box; any other value unchecks it.
                            var val = dic.GetValue(tag);
                            ((CheckBox)con).Checked = val == "1";
                        }
                        else
                        {
                            con.Text = dic.GetValue(tag);
                        }
                        break;
                    }
                }
            }

            // Children are visited whether or not this control matched, so every tagged control in
            // the tree can be filled.
            foreach (Control c in con.Controls)
                c.DictionaryToView(dic);
        }

        public static Dictionary<string, string> ViewToDictionary(this Control con)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            if (con != null)
            {
                // Only a grid passed in directly is read as a two-column table; a grid deeper in
                // the tree goes through the generic Text branch.
                if (con.GetType() == typeof(DataGridView))
                    dic = ((DataGridView)con).ToTwoColumnsDictionary();
                else
                    con.ViewToDictionary(ref dic);
            }

            return dic;
        }

        private static void ViewToDictionary(this Control con, ref Dictionary<string, string> dic)
        {
            var tag = con.Tag?.ToString();
            // The first control found for a tag wins, parents before children. A later duplicate
            // tag is skipped, which also keeps Add from throwing.
            if (tag.IsNullOrEmpty() == false && dic.ContainsKey(tag) == false)
            {
                if (con.GetType() == typeof(NumericUpDown))
                {
                    dic.Add(tag, ((NumericUpDown)con).Value.ToString());
                }
                else if (con.GetType() == typeof(CheckBox))
                {
                    dic.Add(tag, ((CheckBox)con).Checked ? "1" : "0");
                }
                else if (con.GetType() != typeof(Label))
                {
                    // Labels are left out; any other tagged control, containers included, is
                    // stored as its Text.
                    dic.Add(tag, con.Text);
                }
            }

            foreach (Control c in con.Controls)
                c.ViewToDictionary(ref dic);
        }

        /// <summary>
        /// Applies one value using the dictionary conventions. A NumericUpDown gets the value
        /// parsed with AsInt32 and clamped to its range, and a CheckBox is checked only by "1".
        /// Text is set only for controls whose direct base type is TextBoxBase or that are exactly
        /// a ComboBox.
        /// </summary>
        public static void SetValueFromString(this Control con, string value)
        {
            if (con.GetType() == typeof(NumericUpDown))
            {
                if (value != null)
                {
                    var intval = value.AsInt32();
                    if (intval < ((NumericUpDown)con).Minimum)
                        ((NumericUpDown)con).Value = ((NumericUpDown)con).Minimum;
                    else if (intval > ((NumericUpDown)con).Maximum)
                        ((NumericUpDown)con).Value = ((NumericUpDown)con).Maximum;
                    else
                        ((NumericUpDown)con).Value = intval;
                }
            }
            else if (con.GetType() == typeof(CheckBox))
                ((CheckBox)con).Checked = value == "1";
            else if (con.GetType().BaseType == typeof(TextBoxBase) || con.GetType() == typeof(ComboBox))
                con.Text = value;
        }
        #endregion
        #region Control Utils

        /// <summary>
        /// The search includes con itself. A control that is found is returned with the handler
        /// added to Click, and each call adds the handler once more.
        /// </summary>
        public static Control FindAndCreateEvent(this Control con, string find, EventHandler action)
        {
            var ctrl = con.GetControlByName(find);
            if (ctrl != null)
                ctrl.Click += action;

            return ctrl;
        }

        //get first visible item
        public static T GetFirstVisible<T>(this Control con) where T : Control
        {
            // Follows the GetControlList rules: exact type T, and no T nested in another T.
            // Visible reads false when a parent is hidden, so this returns the first control
            // visible along with its parents, or null.
            var l = con.GetControlList<T>();

            foreach (var ctrl in l)
                if (ctrl.Visible == true)
                    return ctrl;

            return null;
        }
        #endregion
    }
}
