/*
 * Attached boolean property that, when true on a ComboBox, swallows mouse wheel and most key
 * presses while its drop-down is closed, so the selection can't be changed by scrolling or typing
 * over it. Setting the property true hooks two preview handlers onto the ComboBox, and setting it
 * false unhooks them. Alt+Down and Tab still get through, so the list can be opened and focus can
 * leave.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Elravo.UI.Wpf.Views.AttachedProperty
{
    /// <summary>
    /// ComboBoxのイベントを制御する
    /// </summary>
    internal class ComboBoxHelper: Behavior<ComboBox>
    {
        /// <summary>
        /// Defaults to false, so ComboBoxes without the attribute keep normal input; every value
        /// change runs PropertyChanged.
        /// </summary>
        public static readonly DependencyProperty IsWheelAndKeyDisabledProperty =
            DependencyProperty.RegisterAttached(
            "IsWheelAndKeyDisabled",
            typeof(bool),
            typeof(ComboBoxHelper), 
            new PropertyMetadata(
                false, PropertyChanged));
        public static bool GetIsWheelAndKeyDisabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsWheelAndKeyDisabledProperty);
        }
        public static void SetIsWheelAndKeyDisabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsWheelAndKeyDisabledProperty, value);
        }
        /// <summary>
        /// The target must be a ComboBox, or the cast throws InvalidCastException; the callback
        /// runs only on an actual value change, so setting true twice subscribes once.
        /// </summary>
        private static void PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var combo = (ComboBox)d;
            var enabled = (bool)e.NewValue;

            if (enabled)
            {
                combo.PreviewMouseWheel += ComboBox_PreviewMouseWheel;
                combo.PreviewKeyDown += ComboBox_PreviewKeyDown;
            }
            else
            {
                combo.PreviewMouseWheel -= ComboBox_PreviewMouseWheel;
                combo.PreviewKeyDown -= ComboBox_PreviewKeyDown;
            }
        }
        /// <summary>
        /// While the drop-down is closed, every key except Alt+Down and Tab is marked handled; once
        /// it is open, all keys pass, so arrow keys can move through the list.
        /// </summary>
        private static void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var cb = (ComboBox)sender;

            if (!cb.IsDropDownOpen)
            {
                // With Alt held, WPF reports Key.System and puts the real key in SystemKey, so
                // this branch matches Alt+Down, which opens the drop-down.
                if (e.Key == Key.System && e.SystemKey == Key.Down)
                {
                }
                else if (e.Key == Key.Tab)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// The wheel is blocked only while closed, so an open list can still be scrolled.
        /// </summary>
        private static void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var cb = (ComboBox)sender;

            if (!cb.IsDropDownOpen)
            {
                e.Handled = true;
            }
        }
    }
}
