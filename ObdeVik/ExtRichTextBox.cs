/*
 * Adds RichTextBox helpers that step through search hits, colour words by rewriting the RTF, and
 * read semicolon-separated tables from the lines. The search methods share an index held by the
 * caller: MarkNextSearch leaves it one past the current hit's start, and UnmarkLastSearch steps
 * back from it to turn that hit yellow again. HighlightText relies on ChangeColortable putting its
 * colour at table index 3.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{

    public static class ExtRichTextBox
    {
        /// <summary>
        /// Yellow marks hits that are no longer current, red marks the current hit, and white is a
        /// cleared background.
        /// </summary>
        public static Color colorSelect = Color.Yellow;
        public static Color colorSingleSelect = Color.Red;
        public static Color colorDeselect = Color.White;

        public static void UnmarkLastSearch(this RichTextBox rtb, string suchwort, int wortIndex)
        {
            // With a hit at 5, MarkNextSearch leaves 6, and stepping back to 5 finds that hit
            // again; zero means there is nothing to unmark.
            if (rtb != null && wortIndex > 0)
            {
                wortIndex -= 1;
                wortIndex = rtb.Text.IndexOf(suchwort, wortIndex);
                if (wortIndex >= 0 && suchwort != null)
                {
                    rtb.Select(wortIndex, suchwort.Length);
                    rtb.SelectionBackColor = colorSelect;
                }
            }
        }
        public static void MarkNextSearch(this RichTextBox rtb, string suchwort, ref int wortIndex, bool doReplace = false, string replace = "")
        {
            if (rtb == null || suchwort == null) return;
            if(wortIndex >= 0)
            {
                // A miss sets wortIndex to -1, so later calls do nothing until the caller resets
                // it.
                wortIndex = rtb.Text.IndexOf(suchwort, wortIndex);
                if (wortIndex >= 0)
                {
                    rtb.Select(wortIndex, suchwort.Length);

                    if (doReplace)
                    {
                        // Replacing changes the text, so the replacement's own span is selected
                        // before colouring.
                        rtb.SelectedText = replace;
                        if(replace != null) rtb.Select(wortIndex, replace.Length);
                    }

                    rtb.SelectionBackColor = colorSingleSelect;
                    rtb.ScrollToCaret();
                    // Advancing by one rather than by the word length lets the next call find
                    // overlapping hits.
                    wortIndex += 1;
                }
            }
        }

        public static void MarkPrevSearch(this RichTextBox rtb, string suchwort, ref int wortIndex)
        {
            if (rtb == null || suchwort == null) return;
            char[] textChars = rtb.Text.ToCharArray();
            Array.Reverse(textChars);
            string reversedText = new string(textChars);
            char[] wordChars = suchwort.ToCharArray();
            Array.Reverse(wordChars);
            string reversedWord = new string(wordChars);
            // With a text length of 10 and wortIndex 6, the search starts at reversed position 4.
            // With wortIndex 0 nothing earlier is found, so the search wraps to the end.
            int index = reversedText.Length - wortIndex;
            if (index <= reversedText.Length)
            {
                int reversedHit = reversedText.IndexOf(reversedWord, index);
                if (reversedHit >= 0)
                {
                    // A reversed hit at r starts at length - r - word length in the original; with
                    // length 10, word length 3 and r 4, that start is 3.
                    wortIndex = reversedText.Length - reversedHit - suchwort.Length;
                    if (wortIndex >= 0)
                    {
                        rtb.Select(wortIndex, suchwort.Length);
                        rtb.SelectionBackColor = colorSingleSelect;
                        rtb.ScrollToCaret();
                        // Stepping back one stops the next call from finding the same hit; at 0 it
                        // stays, so the next call wraps.
                        if (wortIndex > 0) wortIndex -= 1;
                    }
                }
                else
                {
                    // Setting the text length makes the next call search from the end.
                    wortIndex = rtb.Text.Length;
                }
            }

        }

        /// <summary>
        /// Takes the line at startLineIdx as column names and each following line as a row keyed 0,
        /// 1, 2 in order; extra values are dropped, missing ones become empty, and empty or
        /// repeated names keep only their first value.
        /// </summary>
        public static Dictionary<int, Dictionary<string, string>> ToDictionary(this RichTextBox rtb, int startLineIdx, out int endLineIdx)
        {
            Dictionary<int, Dictionary<string, string>> rslt = new Dictionary<int, Dictionary<string, string>>();
            endLineIdx = 0;
            if (rtb == null)
                    return rslt;

            int lineCount = rtb.Lines.Count();
            if(lineCount > startLineIdx)
            {
                string[] keys = rtb.Lines[startLineIdx].Split(';');
                int keyCount = keys.Count();
                // endLineIdx stays 0 if the header line is out of range, becomes the line count if
                // the rows run to the end, and is otherwise the stopping line, which can be passed
                // back as startLineIdx to read the next block.
                endLineIdx = lineCount;

                for (int i = startLineIdx + 1; i < lineCount; i++)
                {
                    string[] val = rtb.Lines[i].Split(';');
                    int valCount = val.Count();
                    
                    // A line whose first field is "index" in any case, or a line with no semicolon
                    // such as an empty one, ends the rows.
                    if(valCount > 0 && (val[0].ToLower() == "index" || valCount == 1))
                    {
                        endLineIdx = i;
                        break;
                    }

                    if (valCount > 0)
                    {
                        Dictionary<string, string> sLine = new Dictionary<string, string>();
                        for (int c = 0; c < keyCount; c++)
                        {
                            if (c < valCount)
                            {
                                if (!string.IsNullOrEmpty(keys[c]) && !sLine.Keys.Contains(keys[c]))
                                    sLine.Add(keys[c], val[c]);
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(keys[c]) && !sLine.Keys.Contains(keys[c]))
                                    sLine.Add(keys[c], "");
                            }
                        }
                        rslt.Add(rslt.Keys.Count, sLine);
                    }
                }

            }
            return rslt;
        }
        public static void ClearSelectionColors(this RichTextBox myRtb)
        {
            if (myRtb == null)
                return;

            myRtb.SelectAll();
            myRtb.SelectionBackColor = colorDeselect;
            myRtb.SelectionColor = Color.Black;
            myRtb.DeselectAll();
        }
        public static void HighlightXmlLike(this RichTextBox myRtb)
        {
        }
        public static void StopSelection(this RichTextBox myRtb)
        {
            if (myRtb == null)
                return;

            // With an empty selection, these colours apply to text typed at the caret.
            myRtb.SelectionStart = 0;
            myRtb.SelectionLength = 0;
            myRtb.SelectionColor = Color.Black;
            myRtb.SelectionBackColor = Color.White;
        }
        private static void ChangeColortable(this RichTextBox myRtb, ref StringBuilder sb, Color color)
        {
            if (myRtb == null)
                return;

            // Black, white and the given colour take indices 1, 2 and 3, which is why
            // HighlightText uses \highlight3 or \cf3.
            String colortbl = @"{\colortbl ;\red0\green0\blue0;\red255\green255\blue255;\red" +
            color.R + @"\green" + color.G + @"\blue" + color.B + ";}\r\n";

            // These indices come from myRtb.Rtf but are applied to sb, so sb must still hold that
            // text. The second line is taken as the old colour table and removed only if it ends
            // before viewkind; the new table goes in at the first line break.
            int colorIdx = myRtb.Rtf.IndexOf("\r\n");
            if (colorIdx >= 0)
            {
                int secondIdx = myRtb.Rtf.IndexOf("\r\n", colorIdx + 1);
                int viewIdx = myRtb.Rtf.IndexOf("viewkind");
                if (viewIdx > secondIdx && secondIdx != -1)
                {
                    sb.Remove(colorIdx, (secondIdx - colorIdx));
                }
                sb.Insert(colorIdx, colortbl, 1);
            }
        }
        public static void HighlightText(this RichTextBox myRtb, string word, Color color, bool backColor = false)
        {
            if (myRtb == null || string.IsNullOrEmpty(word))
                return;

            myRtb.SuspendLayout();
            StringBuilder sb = new StringBuilder(myRtb.Rtf);

            // Each call redefines index 3, so text coloured by an earlier call also shows the new
            // colour.
            ChangeColortable(myRtb, ref sb, color);
            // Only the body from the first \pard on is searched, and a hit right after a backslash
            // and letters or digits is part of a control word and stays. \highlight0 or \cf0 ends
            // the colour, and the trailing space ends the control word.
            string rtf = sb.ToString();
            // Without \pard, IndexOf gives -1 and the whole RTF is searched.
            int body = Math.Max(0, rtf.IndexOf(@"\pard"));
            string on = backColor ? @"\highlight3 " : @"\cf3 ", off = backColor ? @"\highlight0 " : @"\cf0 ";
            // The word is escaped so regex characters match literally; for example, \pard xab with
            // the word ab becomes \pard x\cf3 ab\cf0 followed by a space.
            myRtb.Rtf = rtf.Substring(0, body) + System.Text.RegularExpressions.Regex.Replace(rtf.Substring(body),
                @"(?<!\\[a-zA-Z0-9-]*)" + System.Text.RegularExpressions.Regex.Escape(word), m => on + m.Value + off);
            myRtb.StopSelection();
            myRtb.ResumeLayout();
        }

    }

}
