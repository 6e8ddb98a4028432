/*
 * Adds ToCopiedList, which copies an IList's elements in order into a new List, so later adds or
 * removes on either list leave the other alone.
 */
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal static class ListExtend
    {
        internal static List<T> ToCopiedList<T>(this IList<T> src)
        {
            var returnList = new List<T>();
            foreach (var element in src)
            {
                returnList.Add(element);
            }
            return returnList;
        }
    }
}
