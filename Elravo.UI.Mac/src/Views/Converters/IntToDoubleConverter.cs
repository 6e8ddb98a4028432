using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
	/// int型の値を double型の型に変換するためのバリューコンバーター機能です。
    /// </summary>
    public class IntToDoubleConverter: MvxValueConverter<int, double>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntToDoubleConverter"/> class.
        /// </summary>
        public IntToDoubleConverter()
        {
        }
        
        #region プロパティ
        /// <summary>
        /// Convert the specified Value, TargetType, ParameterConvert and Culture.
        /// </summary>
        /// <param name="value">I value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        protected override double Convert(int value, Type targetType, object parameter
            , CultureInfo culture)
        {
            // Every int fits exactly in a double, so this widening loses nothing. For example, 150
            // becomes 150.0.
            return value;
        }
        #endregion
    }
}
