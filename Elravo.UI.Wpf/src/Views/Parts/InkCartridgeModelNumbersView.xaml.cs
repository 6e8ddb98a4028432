/*
 * Declares three layout settings, a list margin, an item font size and an item margin, as
 * dependency properties so the XAML that shows ink cartridge model numbers can be styled or bound
 * from outside; the constructor only loads that XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// InkCartridgeModelNumbersView.xaml 的交互逻辑
    /// </summary>
    public partial class InkCartridgeModelNumbersView : UserControl
    {
        public InkCartridgeModelNumbersView()
        {

            InitializeComponent();
        }
        /// <summary>
        /// Zero on all sides by default, so the list sits flush unless a margin is supplied.
        /// </summary>
        public static readonly DependencyProperty ItemsControlMarginProperty = DependencyProperty.Register("ItemsControlMargin", typeof(Thickness), typeof(InkCartridgeModelNumbersView), new PropertyMetadata(new Thickness(0)));
        public Thickness ItemsControlMargin
        {
            get { return (Thickness)GetValue(ItemsControlMarginProperty); }
            set { SetValue(ItemsControlMarginProperty, value); }
        }
        /// <summary>
        /// Defaults to 12; the literal is written as 12D so the boxed default is a double, matching
        /// the registered type, as Register requires.
        /// </summary>
        public static readonly DependencyProperty ItemFontSizeProperty = DependencyProperty.Register("ItemFontSize", typeof(double), typeof(InkCartridgeModelNumbersView), new PropertyMetadata(12D));
        public double ItemFontSize
        {
            get { return (double)GetValue(ItemFontSizeProperty); }
            set { SetValue(ItemFontSizeProperty, value); }
        }
        public static readonly DependencyProperty ItemMarginProperty = DependencyProperty.Register("ItemMargin", typeof(Thickness), typeof(InkCartridgeModelNumbersView), new PropertyMetadata(new Thickness(0)));
        public Thickness ItemMargin
        {
            get { return (Thickness)GetValue(ItemMarginProperty); }
            set { SetValue(ItemMarginProperty, value); }
        }
    }
}
