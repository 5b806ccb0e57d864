/*
 * Null-or-empty tests for several collection shapes, each treating a null reference as empty, so
 * callers need no separate null check.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Collections;

namespace ObdeVik
{
    public static class ExtCollection
    {
        public static bool IsNullOrEmpty(this CollectionBase collectionBase)
        {
            return (collectionBase is null || collectionBase.Count == 0);
        }
        public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
        {
            return (collection is null || collection.Count == 0);
        }
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            // Count() may enumerate the whole sequence; for a lazy or single-pass sequence, that
            // uses up the pass the caller would read.
            return (enumerable is null || enumerable.Count() == 0);
        }
        public static bool IsNullOrEmpty<T>(this IList<T> list)
        {
            return (list == null || list.Count == 0);
        }
        public static bool IsNullOrEmpty(this TreeNodeCollection collection)
        {
            return (collection == null || collection.Count == 0);
        }
    }
}
