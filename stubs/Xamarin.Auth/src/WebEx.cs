// Stand-in for Xamarin.Utilities.WebEx (Xamarin.Auth): decoding of a query or fragment string.
using System;
using System.Collections.Generic;

namespace Xamarin.Utilities
{
    public static class WebEx
    {
        /// <summary>
        /// "?a=1&amp;b=2" or "#a=1" gives { a: 1, b: 2 }; an empty string gives an empty map.
        /// </summary>
        public static IDictionary<string, string> FormDecode(string encodedString)
        {
            var values = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(encodedString))
            {
                return values;
            }
            var text = encodedString.TrimStart('?', '#');
            foreach (var part in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var index = part.IndexOf('=');
                var key = index < 0 ? part : part.Substring(0, index);
                var value = index < 0 ? "" : part.Substring(index + 1);
                values[Uri.UnescapeDataString(key.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return values;
        }
    }
}
