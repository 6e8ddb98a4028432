/*
 * Looks up enum pairs in a one-to-one table in either direction, throwing ArgumentException
 * without a message when the input is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.ADK.Connector
{
    internal class GenericConverter
    {
        public static TValue Convert<TKey, TValue>(Dictionary<TKey, TValue> dictionaly, TKey key) where TKey : struct where TValue : struct
        {
            if (!dictionaly.ContainsKey(key))
            {
                throw new ArgumentException();
            }
            return dictionaly[key];
        }

        /// <summary>
        /// Scans the values linearly and returns the key of the first matching pair enumerated; the
        /// argument's type chooses this overload over the key lookup.
        /// </summary>
        public static TKey Convert<TKey, TValue>(Dictionary<TKey, TValue> dictionaly, TValue value) where TKey : struct where TValue : struct
        {
            if (!dictionaly.ContainsValue(value))
            {
                throw new ArgumentException();
            }
            return dictionaly.FirstOrDefault(item => item.Value.Equals(value)).Key;
        }
    }
}
