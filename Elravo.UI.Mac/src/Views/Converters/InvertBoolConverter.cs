using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
    /// Bool に対して入力値と逆の値を返します。
    /// </summary>
    public class InvertBoolConverter : MvxValueConverter<bool, bool>
    {
        /// <summary>
        /// Convert the specified Value, TargetType, ParameterConvert and Culture.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
		/// <param name="culture">Culture.</param>
        protected override bool Convert(bool value, Type targetType, object parameter
            , CultureInfo culture)
        {
			// Negation is its own inverse, so a two-way binding round-trips. True shows as false
			// and comes back as true.
			return !value;
        }
        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <returns>The back.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
		/// <param name="culture">Culture.</param>
        protected override bool ConvertBack(bool value, Type targetType, object parameter
            , CultureInfo culture)
        {
			return !value;
        }
    }
}
