/*
 * Extension methods that fill a CheckedListBox from dictionary keys or a string list, and read
 * back the checked item texts. When keepChecked is true, each fill method first snapshots the
 * checked texts through GetCheckedList. It then re-checks any item whose text is in that snapshot,
 * so checks follow item text rather than position. FromDictionary and FromList clear the list
 * before filling, while AppendFromDictionary keeps existing items and adds only missing keys.
 * Dictionary values are never shown.
 */
namespace ObdeVik
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public static class ExtCheckedListBox
    {
        public static void AppendFromDictionary(this CheckedListBox clb, Dictionary<string, string> dic, bool keepChecked)
        {
            if (clb == null)
                return;

            // The snapshot is taken before any change; with a null or empty dictionary below,
            // nothing is modified at all.
            var checkedItems = keepChecked ? clb.GetCheckedList() : new List<string>();

            if (dic == null || dic.Count == 0)
                return;

            foreach (var item in dic.Keys)
            {
                // A key already present is not added again, yet it is still re-checked if it was
                // in the snapshot.
                if (clb.Items.Contains(item) == false)
                    clb.Items.Add(item);
                if (checkedItems.Contains(item))
                    clb.SetItemChecked(clb.Items.IndexOf(item), true);
            }
        }

        public static void FromDictionary(this CheckedListBox clb, Dictionary<string, string> dic, bool keepChecked)
        {
            if (clb == null)
                return;

            var checkedItems = keepChecked ? clb.GetCheckedList() : new List<string>();

            // Clear drops every check state, which is why the snapshot is taken first.
            clb.Items.Clear();

            if (dic == null || dic.Count == 0)
                return;

            foreach (var item in dic.Keys)
            {
                clb.Items.Add(item);
                if (checkedItems.Contains(item))
                    clb.SetItemChecked(clb.Items.IndexOf(item), true);
            }
        }

        /// <summary>
        /// Texts come from ToString of each checked item. A null lexcept keeps them all; otherwise
        /// a text found in it is skipped, e.g. checked A, B, C with lexcept {B} gives [A, C].
        /// </summary>
        public static List<string> GetCheckedList(this CheckedListBox clb, List<string> lexcept = null)
        {
            if (clb == null)
                return null;

            List<string> l = new List<string>();

            foreach (var v in clb.CheckedItems)
            {
                if (lexcept == null)
                    l.Add(v.ToString());
                else if (lexcept.Contains(v.ToString()) == false)
                    l.Add(v.ToString());
            }

            return l;
        }

        public static void FromDictionary(this CheckedListBox clb, Dictionary<int, Dictionary<string, string>> dic, bool keepChecked)
        {
            if (clb == null)
                return;

            var checkedItems = keepChecked ? clb.GetCheckedList() : new List<string>();

            clb.Items.Clear();

            if (dic == null || dic.Count == 0)
                return;

            // Only the keys of the first inner dictionary, in the outer dictionary's enumeration
            // order, become items; later inner dictionaries are ignored.
            var firstDic = dic.Values.FirstOrDefault();
            foreach (var item in firstDic.Keys)
            {
                clb.Items.Add(item);
                if (checkedItems.Contains(item))
                    clb.SetItemChecked(clb.Items.IndexOf(item), true);
            }
        }

        public static void FromList(this CheckedListBox clb, List<string> l, bool keepChecked)
        {
            if (clb == null)
                return;

            var checkedItems = keepChecked ? clb.GetCheckedList() : new List<string>();

            clb.Items.Clear();

            if (l == null || l.Count == 0)
                return;

            foreach (var item in l)
            {
                clb.Items.Add(item);
                if (checkedItems.Contains(item))
                    clb.SetItemChecked(clb.Items.IndexOf(item), true);
            }
        }

        public static void SetAllItemsChecked(this CheckedListBox clb, bool checkState)
        {
            if (clb == null)
                return;

            for (int idx = 0; idx < clb.Items.Count; idx++)
            {
                clb.SetItemChecked(idx, checkState);
            }
        }
    }
}
