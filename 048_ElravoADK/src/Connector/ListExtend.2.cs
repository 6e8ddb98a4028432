/*
 * Copies an IList's elements in order into a new List, keeping the same element references.
 */
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
	internal static class ListExtend
	{
		internal static List<T> ToCopiedList<T> (this IList<T> src)
		{
			List<T> dest = new List<T> ();
			foreach (T value in src) {
				dest.Add (value);
			}
			return dest;
		}
	}
}
