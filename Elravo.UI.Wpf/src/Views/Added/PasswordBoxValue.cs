// Written for the added views: a PasswordBox's Password is no dependency property, so this attached property carries
// what the user types to the view model's password property (and a password the view model loads back to the box).
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views
{
    public static class PasswordBoxValue
    {
        // The default is a value no view model holds, so that the first bound value (null or empty too) is a change
        // and hooks the box.
        public static readonly DependencyProperty ValueProperty = DependencyProperty.RegisterAttached(
            "Value", typeof(string), typeof(PasswordBoxValue),
            new FrameworkPropertyMetadata("\0", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public static string GetValue(DependencyObject element) => (string)element.GetValue(ValueProperty);

        public static void SetValue(DependencyObject element, string value) => element.SetValue(ValueProperty, value);

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is PasswordBox box)
            {
                box.PasswordChanged -= OnPasswordChanged;
                if (box.Password != ((string)e.NewValue ?? string.Empty))
                {
                    box.Password = (string)e.NewValue ?? string.Empty;
                }
                box.PasswordChanged += OnPasswordChanged;
            }
        }

        private static void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = (PasswordBox)sender;
            SetValue(box, box.Password);
        }
    }
}
