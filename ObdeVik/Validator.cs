/*
 * Validates text in Windows Forms controls by colouring them COLOR_NOK on bad input and COLOR_OK
 * on good input. The two CheckValue overloads run per edit: they save accepted text in
 * AccessibleDescription and, on failure, restore that text and place the caret at the index just
 * checked. CheckTimeValue and CheckValueAndRange call CheckValue first and then only add red
 * marking. Text beginning with IgnoreChar skips CheckValue and FormatIPAdress.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik;
public static class Validator
{
	public static Color COLOR_NOK => Color.Red;
	public static Color COLOR_OK => Color.Black;
	/// <summary>
	/// Expects HHMM: "2360" passes the digit check, but m=60 exceeds 59, so it turns red. Any
	/// length other than 4 is also red.
	/// </summary>
	public static void CheckTimeValue(this Control con)
	{
		CheckValue(con, NUM09);
		if (con.ForeColor != COLOR_NOK && con.Text.Length == 4)
		{
			string hs = con.Text.Substring(0, 2);
			string ms = con.Text.Substring(2, 2);
			int h = int.Parse(hs);
			int m = int.Parse(ms);
			if (h > 23)
				con.ForeColor = COLOR_NOK;
			if (m > 59)
				con.ForeColor = COLOR_NOK;
		}
		else
			con.ForeColor = COLOR_NOK;
	}
	/// <summary>
	/// Never resets to COLOR_OK, so a red colour set earlier stays.
	/// </summary>
	public static void CheckStartsWith(this Control con, string text)
	{
		if (!con.Text.StartsWith(text))
			con.ForeColor = COLOR_NOK;
	}
	public static void CheckFixedValues(this Control con, List<string> lallowed)
	{
		if (!lallowed.Contains(con.Text))
			con.ForeColor = COLOR_NOK;
		else
			con.ForeColor = COLOR_OK;
	}
	/// <summary>
	/// Checks only the character before the caret: text "ab" with the caret at 2 gives i=1 and
	/// tests 'b' against the byte range and the except list.
	/// </summary>
	public static void CheckValue(this Control con, byte rangeMin, byte rangeMax, List<byte> except = null)
	{
		string s = con.Text;
		int i = ((TextBoxBase)con).SelectionStart;
		if (s.Length >= i && i != 0)
			i--;
		char ch = new();
		if (!s.IsNullOrEmpty())
			ch = s[i];
		if (s.StartsWith(IgnoreChar.ToString()))
			return;
		byte b = (byte)ch;
		bool check = b >= rangeMin && b <= rangeMax;
		if (!except.IsNullOrEmpty())
			check = check && !except.Contains(b);
		con.ForeColor = check ? COLOR_OK : COLOR_NOK;
		// The accepted text is stored so a later failing edit can roll back to it.
		if (check)
			con.AccessibleDescription = s;
		if (!check && !s.IsNullOrEmpty())
		{
			con.Text = con.AccessibleDescription;
			((TextBoxBase)con).SelectionStart = i;
		}
	}
	public static void CheckValueAndRange(this Control con, string regexPattern, int min, int max)
	{
		CheckValue(con, regexPattern);
		if (int.TryParse(con.Text, out int i))
		{
			if (i < min || i > max)
				con.ForeColor = COLOR_NOK;
		}
		else
			con.ForeColor = COLOR_NOK;
	}
	/// <summary>
	/// With min 1, max 10 and default 5: "0" becomes "5", "12" becomes "10", and non-numeric text
	/// becomes "5".
	/// </summary>
	public static void CheckAndCorrectValue(this ToolStripTextBox tb, int min, int max, int idefault)
	{
		if (int.TryParse(tb.Text, out int iValue))
		{
			if (iValue < min)
				tb.Text = idefault.ToString();
			else if (iValue > max)
				tb.Text = max.ToString();
		} //parse error
		else
			tb.Text = idefault.ToString();
	}
	/// <summary>
	/// Text that starts with this character bypasses the CheckValue and FormatIPAdress checks.
	/// </summary>
	public static char IgnoreChar = '$';
	public static string IPV4 = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
	/// <summary>
	/// These patterns are anchored only at the end; CheckValue requires the match to equal the
	/// whole text, so "a12" against NUM09 matches "12" and fails.
	/// </summary>
	public static string ABC09 = @"[a-zA-Z0-9]+$";
	public static string ABC09_SPACEMINUS = @"[-a-zA-Z0-9\s]+$";
	public static string ABC09_SPACEMINUSUNDERSCORE = @"[_a-zA-Z0-9\s-]+$";
	public static string ABC09_SPACEMINUSUNDERSCOREDOPPELPUNKT = @"[:_a-zA-Z0-9\s-]+$";
	public static string NUM09 = @"[0-9]+$";
	public static void CheckValue(this Control con, string regexPattern)
	{
		string s = con.Text;
		int i = ((TextBoxBase)con).SelectionStart;
		if (s.Length >= i && i != 0)
			i--;
		char ch = new();
		if (!s.IsNullOrEmpty() && i >= 0 && i < s.Length)
		{
			try
			{
				ch = s[i];
			}
			catch
			{
				ch = s[i];
			}
		}
		if (s.StartsWith(IgnoreChar.ToString()))
			return;
		bool nowCheck = System.Text.RegularExpressions.Regex.Match(s, regexPattern).Value == s;
		con.ForeColor = nowCheck ? COLOR_OK : COLOR_NOK;
		if (nowCheck)
			con.AccessibleDescription = s;
		if (!nowCheck && !s.IsNullOrEmpty())
		{
			// A failing IPV4 text is kept, but left red, while the last typed character is a digit
			// or dot, so a partial address can be typed.
			if (regexPattern == IPV4 && (char.IsDigit(ch) || ch == '.'))
				return;
			else
			{
				con.Text = con.AccessibleDescription;
				((TextBoxBase)con).SelectionStart = i;
			}
		}
	}
	public static void FormatIPAdress(this TextBox tb, bool addleadingZero = true)
	{
		if (tb.TextLength == tb.MaxLength || tb.Text.StartsWith(IgnoreChar.ToString()))
			return;
		int i = tb.SelectionStart;
		if (tb.Text.Length >= i && i != 0)
			i--;
		int textLengthOld = tb.TextLength;
		if (System.Text.RegularExpressions.Regex.Match(tb.Text, IPV4).Value == tb.Text)
		{
			string[] ipParts = tb.Text.SplitNo(".");
			if (ipParts.Length >= 4)
			{
				if (addleadingZero)
				{
					ipParts[0] = ipParts[0].AsInt().ToString("D3");
					ipParts[1] = ipParts[1].AsInt().ToString("D3");
					ipParts[2] = ipParts[2].AsInt().ToString("D3");
					ipParts[3] = ipParts[3].AsInt().ToString("D3");
				}
				else
				{
					ipParts[0] = ipParts[0].AsInt().ToString();
					ipParts[1] = ipParts[1].AsInt().ToString();
					ipParts[2] = ipParts[2].AsInt().ToString();
					ipParts[3] = ipParts[3].AsInt().ToString();
				}
				tb.Text = ipParts[0] + "." + ipParts[1] + "." + ipParts[2] + "." + ipParts[3];
			}
			int textLengthNew = tb.TextLength;
			// The caret moves by the length change: this example adds 4 characters, so the caret
			// index i moves 4 to the right.
			int diff = textLengthNew - textLengthOld;
			if (i + diff >= 0)
				tb.SelectionStart = i + diff;
		}
	}
}
