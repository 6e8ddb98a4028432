/*
 * Exposes two visibility settings for the top and bottom titles of a paper supply status panel as
 * dependency properties that callers set or bind; the constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// PaperSupplyStatusView.xaml 的交互逻辑
    /// </summary>
    public partial class PaperSupplyStatusView : UserControl
    {
        public PaperSupplyStatusView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Collapsed by default, so the top title takes no space unless a caller sets it to
        /// Visible.
        /// </summary>
        public static readonly DependencyProperty TopTitleVisibilityProperty = DependencyProperty.Register("TopTitleVisibility", typeof(Visibility), typeof(PaperSupplyStatusView), new PropertyMetadata(Visibility.Collapsed));

        public Visibility TopTitleVisibility
        {
            get { return (Visibility)GetValue(TopTitleVisibilityProperty); }
            set { SetValue(TopTitleVisibilityProperty, value); }
        }

        /// <summary>
        /// Also Collapsed by default, so with neither set, the panel shows no title.
        /// </summary>
        public static readonly DependencyProperty BottomTitleVisibilityProperty = DependencyProperty.Register("BottomTitleVisibility", typeof(Visibility), typeof(PaperSupplyStatusView), new PropertyMetadata(Visibility.Collapsed));

        public Visibility BottomTitleVisibility
        {
            get { return (Visibility)GetValue(BottomTitleVisibilityProperty); }
            set { SetValue(BottomTitleVisibilityProperty, value); }
        }

    }
}
