namespace ObdeVik
{
    using System;
    using System.Drawing;


    public static class ExtColor
    {
        // Get a color from the KnownColor enumeration.
        public static Color GetRandomKnownColor()
        {
            // Get an array of all of the known colors.
            KnownColor[] colors = (KnownColor[])Enum.GetValues(typeof(KnownColor));

            // Get a random element from the array.
            int color_num = ExtInt.GetRandomValue(colors.Length, 0);

            // Return the color.
            return Color.FromKnownColor(colors[color_num]);
        }
        // Get a random color.
        public static Color GetRandomColor()
        {
            int max_byte = 255;
            return Color.FromArgb(
                ExtInt.GetRandomValue(max_byte, 0),
                ExtInt.GetRandomValue(max_byte, 0),
                ExtInt.GetRandomValue(max_byte, 0));
        }
        // Get a random color up to a certain brightness.
        public static Color GetRandomColor(float maxBrightness)
        {
            Color c;
            // Retries with fresh random colours until one passes, so low limits take more
            // attempts.
            do
            {
                c = GetRandomColor();
            } while (c.GetBrightness() > maxBrightness);
            return c;
        }
    }
}
