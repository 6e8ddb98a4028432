/*
 * Stops a ComboBox from changing its selection by mouse wheel or keys while its drop-down is
 * closed. Turning the attached bool on subscribes tunnelling PreviewMouseWheel and PreviewKeyDown
 * handlers that mark events handled before the ComboBox sees them, and turning it off unsubscribes
 * them. While the drop-down is open, both handlers let everything through, so the list can still
 * be scrolled and navigated.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Elravo.UI.Wpf.Views.AttachedProperty
{
    /// <summary>
    /// ComboBoxのマウスホイール、カーソルキーによる項目の変更を禁止するプロパティ
    /// </summary>
    internal class ComboBoxHelper : Behavior<ComboBox>
    {
        public static readonly DependencyProperty IsWheelAndKeyDisabledProperty =
            DependencyProperty.RegisterAttached("IsWheelAndKeyDisabled",
            typeof(bool), typeof(ComboBoxHelper), new PropertyMetadata(false, PropertyChanged));

        public static bool GetIsWheelAndKeyDisabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsWheelAndKeyDisabledProperty);
        }

        public static void SetIsWheelAndKeyDisabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsWheelAndKeyDisabledProperty, value);
        }

        private static void PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var comboBox = (ComboBox)d;
            if ((bool)e.NewValue)
            {
                comboBox.PreviewMouseWheel += ComboBox_PreviewMouseWheel;
                comboBox.PreviewKeyDown += ComboBox_PreviewKeyDown;
            }
            else
            {
                comboBox.PreviewMouseWheel -= ComboBox_PreviewMouseWheel;
                comboBox.PreviewKeyDown -= ComboBox_PreviewKeyDown;
            }
        }

        private static void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Alt+Down is let through so the user can still open the list from the keyboard, and
            // Tab so focus can move on; any other key is swallowed while the list is closed.
            if(false == ((ComboBox)sender).IsDropDownOpen)
            {
                if(e.Key == Key.System && e.SystemKey == Key.Down)
                {
                    // do nothing
                }
                else if (e.Key != Key.Tab)
                {
                    e.Handled = true;
                }
            }
        }

        private static void ComboBox_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (false == ((ComboBox)sender).IsDropDownOpen)
            {
                e.Handled = true;
            }
        }
    }
}
