namespace ObdeVik
{
    using System;

    public static class ExtInt
    {
        // One shared generator, so calls in quick succession do not repeat the same seed.
        private static readonly Random random = new Random();

        /// <summary>
        /// min is inclusive and max is exclusive: (3, 0) gives 0, 1 or 2, so a length can be
        /// passed as max to get an index.
        /// </summary>
        public static int GetRandomValue(int max, int min)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// "X" does not pad, so 1500 gives "5DC", as an HTTP chunk size line needs.
        /// </summary>
        public static string AsHex(this int number)
        {
            return number.ToString("X");
        }
    }
}
