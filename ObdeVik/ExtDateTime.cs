namespace ObdeVik
{
    using System;
    using System.Globalization;

    public static class ExtDateTime
    {
        /// <summary>
        /// "yyyy-MM-ddTHH:mm:ss" without an offset; callers append one such as "+01:00".
        /// ExtString.IsoDateStringToDateTime reads the text back.
        /// </summary>
        public static string AsIsoDate(this DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
