/*
 * Attached SmoothValue property for ProgressBar: setting it starts a 250 ms animation of the bar's
 * Value from the previous SmoothValue to the new one instead of jumping.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace Elravo.UI.Wpf.Views.Helper
{
    /// <summary>
    /// ProgressBarのValueの変更に滑らかな変化をつける機能を提供します
    /// 利用の際はMainWindow.xamlで参照する必要があります。
    /// xmlns:xyz="clr-namespace:Elravo.UI.Wpf.Views.Helper"
    /// </summary>
    public class ProgressBarSmoother
    {
        // Using a DependencyProperty as the backing store for SmoothValue.
        // This enables animation, styling, binding, etc...
        public static readonly DependencyProperty SmoothValueProperty =
            DependencyProperty.RegisterAttached(nameof(SmoothValueProperty).Replace("Property", ""),
                typeof(double), typeof(ProgressBarSmoother), new(default(double), OnPropertyChanged));

        public static double GetSmoothValue(DependencyObject obj)
        {
            return (double)obj.GetValue(SmoothValueProperty);
        }
        public static void SetSmoothValue(DependencyObject obj, double value)
        {
            obj.SetValue(SmoothValueProperty, value);
        }

        /// <summary>
        /// アニメーション付きでプログレスバーの値を変更する
        /// </summary>
        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The animation starts from the old SmoothValue, not the bar's displayed Value.
            // Compose hands off to any running animation instead of cutting it. The target must be
            // a ProgressBar, or the null-forgiving cast throws a NullReferenceException.
            var animation = new DoubleAnimation((double)e.OldValue, (double)e.NewValue,
                new(TimeSpan.FromMilliseconds(250)));
            (d as ProgressBar)!.BeginAnimation(RangeBase.ValueProperty, animation, HandoffBehavior.Compose);
        }
    }
}
