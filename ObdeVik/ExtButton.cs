/*
 * Extension methods that open the standard color or font dialog for a button and write the choice
 * back to it only when the dialog closes with OK. A null button makes them stop at once, with
 * White as the color result.
 */
namespace ObdeVik
{
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;

    public static class ExtButton
    {
        public static Color ShowColorDialog(this Button b, Color customColor)
        {
            if (b == null) return Color.White;

            using (ColorDialog cd = new ColorDialog())
            {

                //add from control's backcolor
                cd.CustomColors = new int[] { ColorTranslator.ToOle(b.BackColor), ColorTranslator.ToOle(customColor) };
                // The dialog opens on the current back color. Cancel leaves BackColor as it was,
                // but the custom slots are still read afterwards and their first entry is
                // returned.
                cd.Color = b.BackColor;
                if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    b.BackColor = cd.Color;

                //Properly retain the customized colors
                if (cd.CustomColors.Length != 0) customColor = ColorTranslator.FromOle(cd.CustomColors[0]);
            }

            return customColor;
        }

        public static void ShowFontDialog(this Button b)
        {
            if (b == null) return;

            using (FontDialog fd = new FontDialog())
            {
                fd.Font = b.Font;
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    b.Font = fd.Font;
                    b.Text = fd.Font.AsString();
                }
            }
        }
    }
}
