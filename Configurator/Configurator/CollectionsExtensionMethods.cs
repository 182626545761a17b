/*
 * Replaces a list's items with a sequence's, copying the sequence first so passing the list itself
 * still works.
 */
using System.Collections.Generic;
using System.Linq;

namespace Configurator
{
    public static class CollectionsExtensionMethods
    {
        public static void ReplaceContentsWith<T>(this List<T> a, IEnumerable<T> b)
        {
            var tmp = b.ToList();
            a.Clear();
            a.AddRange(tmp);
        }
    }
}
