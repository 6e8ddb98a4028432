/*
 * Turns a flag into a key equivalent string: a carriage return, which AppKit treats as the Return
 * key, when true, and an empty string, meaning no key equivalent, when false.
 */
using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    public class BooleanToEnterKeyEquivalent : MvxValueConverter<bool, string>
    {
        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value)
            {
                return "";
            }

            return "\r";
        }

        /// <summary>
        /// Converting back throws, so only one-way binding works.
        /// </summary>
        protected override bool ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)=>throw new NotImplementedException();
    }
}
