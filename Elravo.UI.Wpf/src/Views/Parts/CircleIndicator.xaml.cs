/*
 * Defines a user control that exposes a bindable Message string for its markup to show.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// CircleIndicator.xaml 的互動邏輯
    /// </summary>
    public partial class CircleIndicator : UserControl
    {
        /// <summary>
        /// Message is registered with a default of null, so the control has no text until a value
        /// is set or bound.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
        DependencyProperty.Register("Message", typeof(string),
            typeof(CircleIndicator), new UIPropertyMetadata(null));

        public string Message
        {
            get => (string)GetValue(MessageProperty);
            set => SetValue(MessageProperty, value);
        }

        public CircleIndicator() { InitializeComponent(); }
    }
}
