namespace ObdeVik
{
    using System.Collections.Generic;

    public static class ExtList
    {
        /// <summary>
        /// Joins the items: ["a", "b"] with "," gives "a,b". A null list gives "".
        /// </summary>
        public static string AsString(this List<string> list, string separator)
        {
            if (list == null)
                return "";

            return string.Join(separator, list);
        }
    }
}
