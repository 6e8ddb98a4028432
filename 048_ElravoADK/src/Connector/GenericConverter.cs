/*
 * Looks up enum mappings in a dictionary in either direction and throws ArgumentException when the
 * key or value is absent.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    class GenericConverter
    {
        public static TValue Convert<TKey, TValue>(Dictionary<TKey, TValue> dictionaly, TKey key)
            where TKey : struct
            where TValue : struct
        {
            if (!dictionaly.ContainsKey(key))
            {
                throw new ArgumentException();
            }

            return dictionaly[key];
        }

        public static TKey Convert<TKey, TValue>(Dictionary<TKey, TValue> dictionaly, TValue value)
            where TKey : struct
            where TValue : struct
        {
            if (!dictionaly.ContainsValue(value))
            {
                throw new ArgumentException();
            }

            // The reverse lookup scans every entry. When several keys share the value, the first
            // one enumerated is returned, so reverse tables need unique values to give a
            // predictable result.
            return dictionaly.FirstOrDefault(item => item.Value.Equals(value)).Key;
        }
    }
}
