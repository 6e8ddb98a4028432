/*
 * Copies any IList element by element into a new List, so the result shares no storage with the
 * source; a null source fails at the foreach.
 */
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal static class ListExtend
    {
        internal static List<T> ToCopiedList<T>(this IList<T> src)
        {
            var copiedList = new List<T>();
            foreach (var item in src)
            {
                copiedList.Add(item);
            }

            return copiedList;
        }
    }
}
