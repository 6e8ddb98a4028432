/*
 * Computes how many tick marks a slider needs to place a mark at every given step from its minimum
 * to its maximum. Both bounds are read through delegates on each conversion, so the current limits
 * are used.
 */
using System;
using System.Globalization;
using AppKit;
using MvvmCross.Platform.Converters;
namespace Elravo.UI.Mac.Views.Converters
{
    /// <summary>
    /// スライダーの目盛数
    /// </summary>
    public class ChangeToTickMarksCountConverter : MvxValueConverter<int, nint>
    {
        #region Members
        /// <summary>
        /// 最小値のFunc
        /// </summary>
        readonly Func<int> minFunc;
        /// <summary>
        /// 最大値のFunc
        /// </summary>
        readonly Func<int> maxFunc;
        #endregion

        #region Constructor
        public ChangeToTickMarksCountConverter(Func<int> minFunc, Func<int> maxFunc)
        {
            this.minFunc = minFunc;
            this.maxFunc = maxFunc;
        }
        #endregion

        #region implement of MvxValueConverter
        protected override nint Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            var min = this.minFunc() ;
            // This counts whole steps plus one for the first mark: min 0, max 100, step 10 gives
            // 11, and step 30 gives 3 + 1 = 4 with the remainder dropped. A step of 0 throws
            // DivideByZeroException.
            return (this.maxFunc() - min) / value + 1;
        }
        #endregion
    }
}
