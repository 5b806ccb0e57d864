/*
 * String helpers used across the program, written as extension methods. The marker-based cutting
 * methods (SubstringFrom and SubstringTo, in first, last and repeated forms) are the base that
 * InsertInto, SubstringSeparate and RemoveTimezone-style parsing build on. Conversions link
 * strings to numbers, ISO timestamps, hex, Base64, PEM, gzip, colors and fonts, and several of
 * them return a neutral value (0, empty, DateTime.MinValue, Black) on bad input. Two hex parsers
 * report failures in a message box instead. ShowDialog and Show build small WinForms windows
 * through CreateForm and its key handlers. No state is shared, and all members are static.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
#pragma warning disable CS8604 // Possible null reference argument.
#pragma warning disable CS8600 // Converting null literal or possible null value to non-nullable type.
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8767 // Nullability of reference types in type of parameter
#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.

namespace ObdeVik
{
    public static class ExtString
    {
        /// <summary>
        /// True only for non-empty text that holds both a U+0002 and a U+0003 character somewhere,
        /// in any order.
        /// </summary>
        public static bool IsParameterString(this string value)
        {
            return !value.IsNullOrEmpty() && value.IndexOf('\u0002') >= 0 && value.IndexOf('\u0003') >= 0;
        }

        /// <summary>
        /// Delegates to the FromParameterString dictionary extension on a fresh dictionary, so the
        /// result holds only what that call adds.
        /// </summary>
        public static Dictionary<string, string> AsParameterDic(this string value)
        {
            return new Dictionary<string, string>().FromParameterString(value);
        }

        /// <summary>
        /// Returns the declared name of an enum value, e.g. DayOfWeek.Monday gives "Monday"; a
        /// value with no named member gives null from GetName, and a null argument fails on
        /// GetType.
        /// </summary>
        public static string Enumname(object currentEnum)
        {
            return System.Enum.GetName(currentEnum.GetType(), currentEnum);
        }

        /// <summary>
        /// Unlike string.GetHashCode, which .NET Core randomizes per process, this gives the same
        /// number in every run. Even-indexed chars feed hash1 and odd-indexed ones feed hash2, each
        /// step multiplying by 33 and XOR-ing the char in; the two are then combined with a fixed
        /// multiplier, and unchecked lets every step wrap on overflow.
        /// </summary>
        public static int GetDeterministicHashCode(this string str)
        {
            unchecked
            {
                int hash1 = 352654597;
                int hash2 = hash1;

                for (int i = 0; i < str.Length; i += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ str[i];
                    // For odd lengths the last char has no partner: "abc" feeds 'a' and 'c' to
                    // hash1 and only 'b' to hash2, and this break stops the read past the end.
                    if (i == str.Length - 1)
                        break;
                    hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
                }

                return hash1 + (hash2 * 1566083941);
            }
        }

        /// <summary>
        /// Parses base-16 text as a 32-bit two's-complement value: "FF" gives 255 and "FFFFFFFF"
        /// gives -1. Null or empty text gives 0. Invalid or too long text shows the exception in a
        /// message box and also returns 0, so 0 alone does not tell success from failure.
        /// </summary>
        public static int HexStringToInt32(this string hexString)
        {
            if (string.IsNullOrEmpty(hexString)) return 0;
            int value = 0;
            try
            {
                value = Convert.ToInt32(hexString, 16);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Unlike the Int32 variant this has no guard, so invalid text or a value above FF throws
        /// from Convert.ToByte.
        /// </summary>
        public static byte HexStringToByte(this string hexString)
        {
            return Convert.ToByte(hexString, 16);
        }

        /// <summary>
        /// The splitter is removed everywhere first, then each pair of chars becomes one byte:
        /// "0A-FF" with "-" gives {0x0A, 0xFF}, the reverse of what Base64ToHexString returns. A
        /// trailing odd char is dropped because the length is halved by integer division.
        /// </summary>
        public static byte[] HexStringToBytes(this string hexString, string splitter = "")
        {
            if (hexString == null) return null;
            string temp = string.IsNullOrEmpty(splitter) ? hexString : hexString.Replace(splitter, "");
            if (string.IsNullOrEmpty(temp)) return new byte[0];

            byte[] returnBytes = new byte[temp.Length / 2];
            int returnBytesLength = returnBytes.Length;
            int currentPosition = 0;
            for (int i = 0; i < returnBytesLength; i++)
            {
                currentPosition = i * 2;
                // A pair that is not hex stores 0 in its slot and shows a message box, then
                // parsing goes on with the next pair, so the array length is not affected.
                try { returnBytes[i] = byte.Parse(temp.Substring(currentPosition, 2), System.Globalization.NumberStyles.HexNumber); }
                catch
                {
                    returnBytes[i] = 0;
                    MessageBox.Show("Format Exception: angegebener Wert ist kein HexByte (" + temp.Substring(currentPosition, 2) + ")");
                }
            }
            return returnBytes;
        }

        /// <summary>
        /// Applies the single-occurrence SubstringFrom count times, each pass cutting after the
        /// next marker: "a.b.c" with "." and 2 gives "c". Once the marker is no longer found,
        /// further passes leave the text as is, and a count of 0 or less returns it unchanged.
        /// </summary>
        public static string SubstringFrom(this string text, string from, int occuranceCount)
        {
            string s = text;
            for (int i = 0; i < occuranceCount; i++) s = s.SubstringFrom(from);
            return s;
        }

        /// <summary>
        /// Collects the text up to and including each of the first count markers: "a.b.c" with "."
        /// and 2 gives "a." + "b." = "a.b.". If the marker is absent from what remains, SubstringTo
        /// and SubstringFrom both return that remainder whole, so it is appended again on each
        /// remaining pass.
        /// </summary>
        public static string SubstringTo(this string text, string to, int occuranceCount)
        {
            string s = text;
            string takethis = "";
            for (int i = 0; i < occuranceCount; i++)
            {
                takethis += s.SubstringTo(to, false);
                s = s.SubstringFrom(to);
            }
            return takethis;
        }

        /// <summary>
        /// Cuts at the first occurrence: "key=val=x" with "=" gives "val=x", or "=val=x" when
        /// withoutIt is false. Null or empty text gives "", and an empty or absent marker returns
        /// the text unchanged.
        /// </summary>
        public static string SubstringFrom(this string text, string startFrom, bool withoutIt = true)
        {
            if (text.IsNullOrEmpty()) return "";
            if (startFrom.IsNullOrEmpty()) return text;
            int pos = text.IndexOf(startFrom);
            if (!string.IsNullOrEmpty(startFrom)) if (pos >= 0)
                {
                    if (withoutIt) return text.Substring(pos + startFrom.Length);
                    else return text.Substring(pos);
                }
            return text;
        }

        /// <summary>
        /// Same as SubstringFrom but cuts at the last occurrence, e.g. dir\sub\file.txt with a
        /// backslash marker gives "file.txt".
        /// </summary>
        public static string SubstringBackwardFrom(this string text, string startFrom, bool withoutIt = true)
        {
            if (text.IsNullOrEmpty()) return "";
            if (startFrom.IsNullOrEmpty()) return text;
            int pos = text.LastIndexOf(startFrom);
            if (!string.IsNullOrEmpty(startFrom)) if (pos >= 0)
                {
                    if (withoutIt) return text.Substring(pos + startFrom.Length);
                    else return text.Substring(pos);
                }
            return text;
        }

        /// <summary>
        /// Keeps the text before the first occurrence: "key=val" with "=" gives "key", or "key="
        /// when withoutIt is false. A missing or empty marker returns the whole text, which
        /// InsertInto uses to detect that the marker is absent.
        /// </summary>
        public static string SubstringTo(this string text, string endOn, bool withoutIt = true)
        {
            if (text.IsNullOrEmpty()) return "";
            if (endOn.IsNullOrEmpty()) return text;
            int pos = text.IndexOf(endOn);
            if (!string.IsNullOrEmpty(endOn)) if (pos >= 0)
                {
                    if (withoutIt) return text.Substring(0, pos);
                    else return text.Substring(0, pos + endOn.Length);
                }
            return text;
        }

        /// <summary>
        /// Keeps everything before the last occurrence: "a.b.c" with "." gives "a.b", or "a.b."
        /// when withoutIt is false.
        /// </summary>
        public static string SubstringBackwardTo(this string text, string endOn, bool withoutIt = true)
        {
            if (text.IsNullOrEmpty()) return "";
            if (endOn.IsNullOrEmpty()) return text;
            int pos = text.LastIndexOf(endOn);
            if (!string.IsNullOrEmpty(endOn)) if (pos >= 0)
                {
                    if (withoutIt) return text.Substring(0, pos);
                    else return text.Substring(0, pos + endOn.Length);
                }
            return text;
        }

        /// <summary>
        /// Takes the first length chars off the front and leaves the rest in text: "ABCDEF" with 2
        /// returns "AB" and leaves "CDEF". The removal goes through SubstringFrom, which finds the
        /// cut piece at index 0 here. A length beyond the text throws from Substring.
        /// </summary>
        public static string SubstringSeparate(ref string text, int length)
        {
            if (text.IsNullOrEmpty()) return "";
            string s = text.Substring(0, length);
            text = text.SubstringFrom(s);
            return s;
        }

        /// <summary>
        /// Returns the piece at start, but text is cut after the first place that piece occurs,
        /// which drops everything before it as well: "ABCDEF" with start 2 and length 2 returns
        /// "CD" and leaves "EF". If the same chars also occur earlier, the cut happens at that
        /// earlier spot.
        /// </summary>
        public static string SubstringSeparate(ref string text, int start, int length)
        {
            if (text.IsNullOrEmpty()) return "";
            string s = text.Substring(start, length);
            text = text.SubstringFrom(s);
            return s;
        }

        /// <summary>
        /// Inserts directly after the first occurrence: "ab=cd" with "=" and "X" gives "ab=Xcd".
        /// A marker that is not found leaves the text unchanged.
        /// </summary>
        public static string InsertInto(this string text, string findFirst, string insertThis)
        {
            // SubstringTo hands back the text itself when the marker is missing or empty, so
            // equality here means there is nowhere to insert.
            if (text.SubstringTo(findFirst) == text) return text;
            return text.SubstringTo(findFirst, false) + insertThis + text.SubstringFrom(findFirst);
        }

        /// <summary>
        /// The ISO 'T' separator and 'Z' suffix become spaces before DateTime.TryParse reads the
        /// text with the current culture, so the result is not marked as UTC. Null or unparsable
        /// text gives DateTime.MinValue, which the Double and Long variants treat as their failure
        /// sentinel.
        /// </summary>
        public static DateTime IsoDateStringToDateTime(this string text)
        {
            if (text == null) return DateTime.MinValue;
            string gmt = text.Replace('T', ' ').Replace('Z', ' ');
            DateTime dtgmt;
            if (DateTime.TryParse(gmt, out dtgmt)) return dtgmt;
            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns the OLE Automation date (whole days plus the fraction of a day), or 0.0 when the
        /// text did not parse.
        /// </summary>
        public static double IsoDateStringToDouble(this string text)
        {
            DateTime dt = text.IsoDateStringToDateTime();
            if (dt == DateTime.MinValue) return 0.0;
            return dt.ToOADate();
        }

        /// <summary>
        /// Returns a Windows file time via ToFileTime, which treats the unspecified DateTime as
        /// local and converts it to UTC, or 0 when the text did not parse.
        /// </summary>
        public static long IsoDateStringToLong(this string text)
        {
            DateTime dt = text.IsoDateStringToDateTime();
            if (dt == DateTime.MinValue) return 0;
            return dt.ToFileTime();
        }

        /// <summary>
        /// Strips a trailing UTC offset. A '+' counts anywhere after index 0, but a '-' counts only
        /// past index 10, so the hyphens of a leading yyyy-MM-dd (at 4 and 7) are kept. For
        /// example, "yyyy-MM-ddT10:00:00-05:00" is cut at index 19, dropping "-05:00". Null is
        /// returned as is.
        /// </summary>
        public static string? RemoveTimezone(string isodate)
        {
            if (isodate == null) return isodate;
            string dt = "";
            int p = isodate.LastIndexOf("+");
            int m = isodate.LastIndexOf("-");
            if (p > 0) dt = isodate.Substring(0, p);
            else if (m > 0 && m > 10)
                dt = isodate.Substring(0, m);
            else dt = isodate;
            return dt;
        }

        /// <summary>
        /// Reads text as a number or, when it holds 'T' or 'Z', as an ISO timestamp converted to an
        /// OLE Automation date. A leading sign as in "-5" or "+5" reaches double.TryParse
        /// unchanged, because RemoveTimezone ignores a '+' at index 0 and a '-' at index 10 or
        /// below. Unparsable text gives 0.
        /// </summary>
        public static double AsDouble(this string? text)
        {
            if (text == null) return 0;
            string dt = text;
            if (dt.Contains("+") || dt.Contains("-"))
                dt = RemoveTimezone(text);
            if (dt.Contains("T") || dt.Contains("Z"))
                return dt.IsoDateStringToDouble();
            else
            {
                double d; double.TryParse(dt, out d);
                return d;
            }
        }

        public static string RemoveCRLFTAB(this string text)
        {
            StringBuilder sb = new StringBuilder(text);
            sb.Replace("\n", "");
            sb.Replace("\r", "");
            sb.Replace("\t", "");
            return sb.ToString();
        }

        /// <summary>
        /// Only lowercase umlauts and ß are replaced; uppercase Ä, Ö and Ü pass through unchanged.
        /// </summary>
        public static string ReplaceUmlaute(this string text)
        {
            StringBuilder sb = new StringBuilder(text);
            sb.Replace("ä", "ae");
            sb.Replace("ö", "oe");
            sb.Replace("ü", "ue");
            sb.Replace("ß", "ss");
            return sb.ToString();
        }

        /// <summary>
        /// Reverses the UTF-16 code units one by one; null comes back as null.
        /// </summary>
        public static string? Reverse(this string text)
        {
            if (text == null) return text;
            char[] cs = text.ToCharArray();
            Array.Reverse(cs);
            return new string(cs);
        }

        /// <summary>
        /// A null encoding falls back to Encoding.Default; null text gives null rather than an
        /// empty array.
        /// </summary>
        public static byte[]? AsBytes(this string text, Encoding enc)
        {
            if (text == null) return null;
            if (enc == null) return Encoding.Default.GetBytes(text);
            return enc.GetBytes(text);
        }

        /// <summary>
        /// Code page 1252 is also what DeflateGzip and InflateGzip use to move between text and
        /// bytes.
        /// </summary>
        public static byte[]? AsBytes1252(this string text)
        {
            return text.AsBytes(Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Null text yields null bytes, which Convert.ToBase64String rejects with an
        /// ArgumentNullException.
        /// </summary>
        public static string AsBase64(this string text, Encoding enc)
        {
            byte[]? bytes = text.AsBytes(enc);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Null, empty or malformed Base64 all give an empty array, not null, so callers can read
        /// Length without checks.
        /// </summary>
        public static byte[] Base64ToBytes(this string base64)
        {
            byte[] base64Bytes = new byte[0];
            if (!string.IsNullOrEmpty(base64))
            {
                try { base64Bytes = Convert.FromBase64String(base64); }
                catch { }
            }
            return base64Bytes;
        }

        /// <summary>
        /// BitConverter.ToString writes uppercase pairs joined by '-', e.g. "0A-FF", which
        /// HexStringToBytes reads back when given "-" as splitter; invalid Base64 gives an empty
        /// string.
        /// </summary>
        public static string Base64ToHexString(this string base64)
        {
            return BitConverter.ToString(base64.Base64ToBytes());
        }

        /// <summary>
        /// Decodes with the given encoding, or with Encoding.Default when it is null; invalid
        /// Base64 decodes to an empty string because Base64ToBytes returns an empty array.
        /// </summary>
        public static string? Base64ToString(this string base64, Encoding enc)
        {
            if (base64 == null) return base64;
            if (enc == null) return Encoding.Default.GetString(base64.Base64ToBytes());
            return enc.GetString(base64.Base64ToBytes());
        }

        public static string? Base64ToString1252(this string base64)
        {
            Encoding enc = Encoding.GetEncoding(1252);
            return enc.GetString(base64.Base64ToBytes());
        }

        /// <summary>
        /// Wraps Base64 in PEM armor. Existing line feeds are removed, then a line feed is written
        /// before every 64th char, so 100 chars become a header, a line of 64, a line of 36 and the
        /// END line. Only line feeds are stripped, so carriage returns stay in the body.
        /// </summary>
        public static string? AsPem(this string base64, string keyword = "CERTIFICATE")
        {
            if (base64 == null) return base64;

            string t = base64.Replace("\n", "");
            int l = t.Length;
            StringBuilder sb = new StringBuilder();
            sb.Append("-----BEGIN ");
            sb.Append(keyword);
            sb.Append("-----");
            for (int i = 0; i < l; i++)
            {
                if (i % 64 == 0) sb.Append("\n");
                sb.Append(t[i]);
            }
            sb.Append("\n-----END ");
            sb.Append(keyword);
            sb.Append("-----\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the body between the header and footer lines with line breaks removed. The
        /// search for "-----" starts at index 1 so it skips the dashes that open the text and finds
        /// the ones closing the BEGIN line; p then points just past them and e at the dashes
        /// opening the END line.
        /// </summary>
        public static string Base64FromPem(this string pemText)
        {
            if (string.IsNullOrEmpty(pemText)) return pemText;
            int p = pemText.IndexOf("-----", 1);
            p += 5;
            int e = pemText.IndexOf("-----", p);
            string val = "";
            // When p does not come before e, val stays empty and an empty string is returned.
            if (p > 0 && e > 0 && p < e)
                val = pemText.Substring(p, e - p);
            val = val.Replace("\n", "");
            val = val.Replace("\r", "");
            return val;
        }

        /// <summary>
        /// Shows text in a modal window and returns the text of its first control once the window
        /// closes, however it was closed (OK, Enter, Escape or the close box), so an edited value
        /// comes back even after Escape. In password mode that control is the masked TextBox,
        /// otherwise the RichTextBox; the using block disposes the form afterwards.
        /// </summary>
        public static string ShowDialog(this string text, string title = "", bool closeOnEnter = false, bool password = false)
        {
            string value = "";
            using (Form frm = ExtString.CreateForm(text, title, closeOnEnter, password))
            {
                frm.ShowDialog();
                value = frm.Controls[0].Text;
            }
            return value;
        }

        /// <summary>
        /// Shows the window modeless and returns at once; the form is not kept or disposed here,
        /// and closing a modeless form disposes it.
        /// </summary>
        public static void Show(this string text, string title = "", bool closeOnEnter = false)
        {
            Form frm = ExtString.CreateForm(text, title, closeOnEnter);
            frm.Show();
        }

        /// <summary>
        /// Builds the window shared by Show and ShowDialog. KeyPreview lets the form's Escape
        /// handler see keys before the focused child. Password mode gives a 200x80 form with a
        /// masked TextBox that closes on Enter or Escape, plus an OK button set as AcceptButton
        /// with DialogResult.OK. Otherwise a 640x640 RichTextBox fills the form, and Enter closes
        /// it only when closeOnEnter is set.
        /// </summary>
        private static Form CreateForm(string text, string title, bool closeOnEnter = false, bool password = false)
        {
            Form frm = new Form();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            if (password) frm.Size = new Size(200, 80);
            else frm.Size = new Size(640, 640);
            frm.Text = title;
            frm.KeyPreview = true;
            frm.KeyDown += ExtString.FormESC_KeyDown;
            if (password)
            {
                TextBox tb = new TextBox();
                tb.Dock = DockStyle.Fill;
                tb.UseSystemPasswordChar = true;
                tb.KeyDown += ExtString.RTB_KeyDown;
                // Added before the button so it is Controls[0], the control ShowDialog reads the
                // result from.
                frm.Controls.Add(tb);
                tb.Text = text;
                Button bt = new Button();
                bt.Text = "OK";
                bt.Dock = DockStyle.Bottom;
                bt.DialogResult = DialogResult.OK;
                frm.Controls.Add(bt);
                frm.AcceptButton = bt;
            }
            else
            {
                RichTextBox rtb = new RichTextBox();
                rtb.Dock = DockStyle.Fill;
                if (closeOnEnter) rtb.KeyDown += ExtString.RTB_KeyDown;
                // As the only control it is Controls[0], where ShowDialog reads the edited text.
                frm.Controls.Add(rtb);
                rtb.Text = text;
            }
            frm.TopMost = true;
            frm.BringToFront();
            return frm;
        }

        /// <summary>
        /// Bound to the form itself, so sender is the Form; with KeyPreview this closes on Escape
        /// pressed in any child.
        /// </summary>
        private static void FormESC_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) ((Form)sender).Close();
        }

        /// <summary>
        /// Closes the form that is the direct parent of the sending control, which holds for both
        /// the TextBox and the RichTextBox here since each is added straight to the form.
        /// </summary>
        private static void RTB_KeyDown(object? sender, KeyEventArgs e)
        {
            if (sender == null || ((Control)sender).Parent == null) return;
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) ((Form)((Control)sender).Parent).Close();
        }

        /// <summary>
        /// Returns the Levenshtein edit distance, the fewest single-char inserts, deletes or
        /// substitutions that turn s into t; "kitten" and "sitting" give 3. Lower means more
        /// similar, 0 means equal, and an empty side returns the other's length. The full
        /// (n+1)x(m+1) table needs memory proportional to the product of the lengths.
        /// </summary>
        public static int Similar(this string s, string t)
        {
            if (string.IsNullOrEmpty(s))
            {
                if (string.IsNullOrEmpty(t))
                    return 0;
                return t.Length;
            }

            if (string.IsNullOrEmpty(t))
            {
                return s.Length;
            }

            int n = s.Length;
            int m = t.Length;
            int[,] d = new int[n + 1, m + 1];

            // initialize the top and left of the table to 0, 1, 2, ...
            for (int i = 0; i <= n; d[i, 0] = i++) ;
            for (int j = 1; j <= m; d[0, j] = j++) ;

            for (int i = 1; i <= n; i++)
            {
                for (int j = 1; j <= m; j++)
                {
                    // d[i,j] is the distance between the first i chars of s and the first j of t,
                    // taken as the cheapest of a delete (from above), an insert (from the left) or
                    // a match or substitution (diagonal, free when the chars are equal).
                    int cost = (t[j - 1] == s[i - 1]) ? 0 : 1;
                    int min1 = d[i - 1, j] + 1;
                    int min2 = d[i, j - 1] + 1;
                    int min3 = d[i - 1, j - 1] + cost;
                    d[i, j] = Math.Min(Math.Min(min1, min2), min3);
                }
            }
            return d[n, m];
        }

        public static bool IsValidUshort(this string input)
        {
            ushort k;
            return ushort.TryParse(input, out k);
        }

        public static bool IsValidInt32(this string input)
        {
            int k;
            return int.TryParse(input, out k);
        }

        /// <summary>
        /// TryParse sets k to 0 on failure, so invalid, null or out-of-range text gives 0; AsLong,
        /// AsInt and AsUInt32 behave the same.
        /// </summary>
        public static int AsInt32(this string input)
        {
            int k; int.TryParse(input, out k);
            return k;
        }

        /// <summary>
        /// Collects every text between a start and end marker, scanning left to right with no
        /// overlap: "&lt;a&gt;x&lt;/a&gt;&lt;a&gt;y&lt;/a&gt;" with "&lt;a&gt;" and "&lt;/a&gt;"
        /// gives ["x", "y"]. Each search resumes after the previous end marker, and a start marker
        /// with no end after it stops the scan, dropping that tail.
        /// </summary>
        public static List<string> ExtractList(this string text, string musterAnfang, string musterEnde)
        {
            List<string> liste = new List<string>();
            if (text != null)
            {
                int start = -1;
                int end = 0;
                while ((start = text.IndexOf(musterAnfang, end)) != -1)
                {
                    start += musterAnfang.Length;
                    end = text.IndexOf(musterEnde, start);
                    if (end != -1)
                    {
                        liste.Add(text.Substring(start, end - start));
                        end += musterEnde.Length;
                        start = end;
                    }
                    else break;
                }
            }
            return liste;
        }

        /// <summary>
        /// Uses only the first start marker and the first end marker after it, then splits the part
        /// between on separator: "[a,b]" with "[", "]" and ',' gives ["", "a", "b"], the leading ""
        /// being added when addEmpty is set. If either marker is missing, only that optional "" is
        /// returned, and null text gives an empty list.
        /// </summary>
        public static List<string> ExtractList(this string text, string startOfList, string endOfList, char separator, bool addEmpty = true)
        {
            List<string> liste = new List<string>();
            if (text != null)
            {
                if (addEmpty) liste.Add("");
                int start = text.IndexOf(startOfList);
                if (start >= 0)
                {
                    string t = text.Substring(start + startOfList.Length);
                    int end = t.IndexOf(endOfList);
                    if (end >= 0)
                    {
                        t = t.Substring(0, end);
                        string[] items = t.Split(separator);
                        foreach (string item in items) liste.Add(item);
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Pulls key=value pairs from text shaped like "Point {X=1, Y=2}". The first pass splits on
        /// '{' and then on comma or space, giving X=1 and Y=2. The second pass splits the whole
        /// text on commas only; there "Point {X=1" again yields key X, which is skipped because the
        /// first value found for a key wins.
        /// </summary>
        public static Dictionary<string, string> ToDictionary(this string text)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (text != null)
            {
                string[] splits = text.Split('{');
                foreach (string split in splits)
                {
                    String[] subsplit = split.Split(new Char[] { ',', ' ' });
                    AppendToDictionary(subsplit, dic);
                }
                splits = text.Split(',');
                AppendToDictionary(splits, dic);
            }
            return dic;
        }

        /// <summary>
        /// Within each fragment, the parts at even positions after splitting on '=' are keys and
        /// the part after each is its value. Brackets become spaces and only the last word of a key
        /// is kept, so "Point {X" becomes "X". Values lose their brackets and outer whitespace, and
        /// a key with no following part gets "". A fragment without '=' is ignored.
        /// </summary>
        private static void AppendToDictionary(string[] split, Dictionary<string, string> dic)
        {
            string[] parts;
            int i;
            int n;
            foreach (string spl in split)
            {
                parts = spl.Split('=');
                i = 0;
                if (parts.Length > 1)
                {
                    foreach (string part in parts)
                    {
                        if (i % 2 == 0)
                        {
                            string k = part.Replace('(', ' ').Replace(')', ' ').Replace('}', ' ').Replace('{', ' ');
                            n = k.LastIndexOf(' ');
                            if (n > 0) k = k.Substring(n);
                            k = k.Trim();
                            if (!dic.ContainsKey(k))
                            {
                                string v = parts.Length > i + 1 ? parts[i + 1] : "";
                                v = v.Replace('(', ' ').Replace(')', ' ').Replace('}', ' ').Replace('{', ' ');
                                dic.Add(k, v.Trim());
                            }
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Compresses the code page 1252 bytes of the text with gzip and turns the result into a
        /// string with AsString1252; InflateGzip starts from AsBytes1252 of such a string.
        /// </summary>
        public static string DeflateGzip(this string text)
        {
            byte[] zipped;
            using (MemoryStream memory = new MemoryStream())
            {
                GZipStream zip = new GZipStream(memory, CompressionMode.Compress);
                byte[] b = text.AsBytes1252();
                zip.Write(b, 0, b.Length);
                zip.Flush();
                // Closing the GZipStream writes the final block and the gzip trailer into memory,
                // so the array must be read after this call.
                zip.Close();
                zipped = memory.ToArray();
                memory.Close();
            }
            return zipped.AsString1252();
        }

        public static string InflateGzip(this string text)
        {
            byte[] zipped = text.AsBytes1252();
            byte[] unzipped;
            using (MemoryStream memory = new MemoryStream(zipped))
            {
                GZipStream zip = new GZipStream(memory, CompressionMode.Decompress);
                using (MemoryStream unzipStream = new MemoryStream())
                {
                    byte[] buffer = new byte[1024];
                    while (true)
                    {
                        // Reads up to 1024 decompressed bytes at a time until Read returns 0 at
                        // the end of the stream; the zero-length write just before the break adds
                        // nothing.
                        int count = zip.Read(buffer, 0, buffer.Length);
                        unzipStream.Write(buffer, 0, count);
                        if (count == 0) break;
                    }
                    unzipStream.Flush();
                    zip.Close();
                    unzipped = unzipStream.ToArray();
                    unzipStream.Close();
                }
                memory.Close();
            }
            return unzipped.AsString1252();
        }

        /// <summary>
        /// Keeps only chars inside the inclusive range minChar to maxChar that are not in lToSkip:
        /// the range 'a' to 'z' with 'x' skipped turns "Ax-bxc" into "bc". A null skip list counts
        /// as empty, and null text gives null.
        /// </summary>
        public static string? RemoveCharsFromTo(this string text, char minChar, char maxChar, List<char> lToSkip)
        {
            if (text == null) return null;
            if (lToSkip == null) lToSkip = new List<char>();
            int l = text.Length;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < l; i++)
            {
                if (lToSkip.Contains(text[i])) continue;
                if (text[i] >= minChar && text[i] <= maxChar)
                    sb.Append(text[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads decimal "R|G|B" as written by AsString(Color), e.g. "255|128|0"; parts after the
        /// third are ignored. Fewer than three parts or null give Black, while non-numeric parts
        /// throw from int.Parse and values outside 0-255 throw from Color.FromArgb.
        /// </summary>
        public static Color AsColor(this string color)
        {
            if (color == null) return Color.Black;
            string[] rgb = color.Split('|');
            if (rgb.Length >= 3)
            {
                string r = rgb[0];
                string g = rgb[1];
                string b = rgb[2];
                int ir = int.Parse(r);
                int ig = int.Parse(g);
                int ib = int.Parse(b);
                return Color.FromArgb(ir, ig, ib);
            }
            return Color.Black;
        }

        /// <summary>
        /// Writes decimal R, G and B joined by '|'; alpha is not kept, so a round trip through
        /// AsColor gives an opaque color.
        /// </summary>
        public static string AsString(this Color color)
        {
            string r = color.R.ToString();
            string g = color.G.ToString();
            string b = color.B.ToString();
            return r + '|' + g + '|' + b;
        }

        /// <summary>
        /// Reads "Name|Size|Style"; the size goes through float.Parse with the current culture and
        /// throws if it does not parse. Fewer than three parts or null give null.
        /// </summary>
        public static Font? ToFont(this string font)
        {
            if (font == null) return null;
            string[] parts = font.Split('|');
            if (parts.Length >= 3)
            {
                string name = parts[0];
                string size = parts[1];
                string style = parts[2];
                float fs = float.Parse(size);
                FontStyle fstyle;
                // Only a single style name is matched; any other text, including a combined flag
                // list such as "Bold, Italic" from FontStyle.ToString, falls back to Bold.
                if (style == "Bold") fstyle = FontStyle.Bold;
                else if (style == "Italic") fstyle = FontStyle.Italic;
                else if (style == "Regular") fstyle = FontStyle.Regular;
                else if (style == "Strikeout") fstyle = FontStyle.Strikeout;
                else if (style == "Underline") fstyle = FontStyle.Underline;
                else fstyle = FontStyle.Bold;

                return new Font(name, fs, fstyle);
            }
            return null;
        }

        /// <summary>
        /// Writes the format ToFont reads; the size uses current-culture formatting, matching the
        /// float.Parse there.
        /// </summary>
        public static string? AsString(this Font font)
        {
            if (font == null) return null;
            string n = font.Name;
            string s = font.Size.ToString();
            string y = font.Style.ToString();
            return n + '|' + s + '|' + y;
        }

        /// <summary>
        /// bool.TryParse accepts only "True" or "False", ignoring case and surrounding whitespace;
        /// anything else gives false.
        /// </summary>
        public static bool AsBool(this string s)
        {
            bool f;
            bool.TryParse(s, out f);
            return f;
        }

        public static long AsLong(this string s)
        {
            long z;
            long.TryParse(s, out z);
            return z;
        }

        public static int AsInt(this string s)
        {
            int z;
            int.TryParse(s, out z);
            return z;
        }

        public static uint AsUInt32(this string s)
        {
            uint z;
            uint.TryParse(s, out z);
            return z;
        }

        /// <summary>
        /// Splits on ';', not ','. Since &amp;&amp; binds tighter than ||, an item is skipped when
        /// it is empty and skipEmpty is set, or when it is already present and uniqueOnly is set:
        /// "a;;b;a" gives ["a", "b"]. Null or empty input gives an empty list.
        /// </summary>
        public static List<string> CSVStringToList(this string s, bool skipEmpty = true, bool uniqueOnly = true)
        {
            List<string> items = new List<string>();
            if (!string.IsNullOrEmpty(s))
            {
                string[] groups = s.Split(';');
                foreach (string g in groups)
                {
                    if (skipEmpty && string.IsNullOrEmpty(g) || uniqueOnly && items.Contains(g))
                        continue;
                    items.Add(g);
                }
            }
            return items;
        }

        /// <summary>
        /// Each hex char becomes its 4-bit binary form, left-padded with zeros: "A3" gives
        /// "10100011". A char that is not hex throws from Convert.ToInt32.
        /// </summary>
        public static string HexStringToBinary(this string s)
        {
            return string.Join(string.Empty,
              s.Select(
                c => Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0')
              )
            );
        }

        /// <summary>
        /// Splits on the whole separator string and keeps empty entries, so "a,,b" with "," gives
        /// ["a", "", "b"].
        /// </summary>
        public static List<string> AsList(this string s, string separator)
        {
            string[] a = s.Split(new string[] { separator }, StringSplitOptions.None);
            return a.AsEnumerable().ToList();
        }

        /// <summary>
        /// By default drops empty entries before mapping each remaining piece through action.
        /// </summary>
        public static List<string> AsList(this string s, string separator, Func<string, string> action, StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries)
        {
            string[] a = s.Split(new string[] { separator }, options);
            return a.AsEnumerable().Select(x => action(x)).ToList();
        }

        public static string[] SplitNo(this string s, string splitter)
        {
            return s.Split(new string[] { splitter }, StringSplitOptions.None);
        }

        /// <summary>
        /// Any exception from the XmlIO calls returns s unchanged; HtmlDecode below does the same.
        /// </summary>
        public static string HtmlEncode(this string s)
        {
            try { return XmlIO.HtmlEncode(XmlIO.GetXmlDocumentFromString(s)); }
            catch { }
            return s;
        }

        public static string HtmlDecode(this string s)
        {
            try { return XmlIO.HtmlDecode(XmlIO.GetXmlDocumentFromString(s)); }
            catch { }
            return s;
        }

        /// <summary>
        /// Inserts separator at leftLength, by default the middle rounded down: "abcdef" with "-"
        /// gives "abc-def", and "abcde" gives "ab-cde". A leftLength past the end appends the
        /// separator, and null or empty is returned as is.
        /// </summary>
        public static string Separate(this string s, string separator, int leftLength = -1)
        {
            if (s.IsNullOrEmpty()) return s;
            if (leftLength < 0) leftLength = s.Length / 2;
            else if (leftLength > s.Length) leftLength = s.Length;
            return s.Substring(0, leftLength) + separator + s.Substring(leftLength);
        }

        /// <summary>
        /// Returns at most len leading chars; a negative len throws from Substring.
        /// </summary>
        public static string First(this string s, int len)
        {
            if (s.IsNullOrEmpty()) return s;
            return s.Substring(0, len > s.Length ? s.Length : len);
        }
    }
}
