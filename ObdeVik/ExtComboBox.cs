/*
 * Extension methods that add, remove and select ComboBox items by their text; a null combo box or
 * source makes each one do nothing. Every add path checks Items.Contains first. A text is
 * therefore added only once, whether it comes from dictionary keys, a string list, a single string
 * or a grid's column headers.
 */
namespace ObdeVik
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System;

    public static class ExtComboBox
    {
        public static void AddItemsFromDictionary<T>(this ComboBox cb, Dictionary<string, T> dic)
        {
            if (cb == null || dic == null)
                return;

            // Keys are copied into a new list, so the values of type T never reach the combo box.
            cb.AddItemsFromList(new List<string>(dic.Keys));
        }
        public static void AddItemsFromList(this ComboBox cb, List<string> l)
        {
            if (cb == null || l == null)
                return;

            foreach (var i in l)
                if (cb.Items.Contains(i) == false)
                    cb.Items.Add(i);
        }

        public static void AddItem(this ComboBox cb, string itemText)
        {
            if (cb == null)
                return;

            if (cb.Items.Contains(itemText) == false)
                cb.Items.Add(itemText);
        }

        public static void DeleteItem(this ComboBox cb, string itemText)
        {
            if (cb == null)
                return;

            if (cb.Items.Contains(itemText) == true)
                cb.Items.Remove(itemText);
        }

        public static void DeleteSelectedItemAndSelectNext(this ComboBox cb)
        {
            if (cb == null)
                return;

            // The item matching the current Text is removed, then the first remaining item is
            // selected rather than the one after it; an empty list clears the text.
            if (cb.Items.Contains(cb.Text) == true)
                cb.Items.Remove(cb.Text);

            if (cb.Items.Count > 0)
                cb.SelectedItem = cb.Items[0];
            else
                cb.Text = "";
        }

        public static void AddItemsFromDGV(this ComboBox cb, DataGridView dgv)
        {
            if (cb == null || dgv == null)
                return;

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (cb.Items.Contains(col.HeaderText) == false)
                    cb.Items.Add(col.HeaderText);
            }
        }

        public static void SelectFirst(this ComboBox cb)
        {
            if (cb == null)
                return;

            if (cb.Items.Count > 0)
                cb.SelectedItem = cb.Items[0];
            else
                cb.Text = "";
        }
    }
}
