using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
	/// int型の値を nint型の型に変換するためのバリューコンバーター機能です。
    /// </summary>
    public class IntToNintConverter : MvxValueConverter<int, nint>
    {
        /// <summary>
        /// Convert the specified Value, TargetType, ParameterConvert and Culture.
        /// </summary>
        /// <param name="value">Avalue.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        protected override nint Convert(int value, Type targetType, object parameter
            , CultureInfo culture)
        {
            // The implicit int-to-nint conversion never loses data, because nint is at least 32
            // bits wide.
            return value;
        }
    }
}
