// Code-behind of the offering window that the balloon opens (no view was shipped): it closes when its view model asks.
using System.Windows;

namespace Elravo.Notifier.Wpf.View
{
    public partial class WebViewOfferingWindowView : Window
    {
        public WebViewOfferingWindowView()
        {
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                if (e.NewValue is WebViewOfferingWindowViewModel viewModel)
                {
                    viewModel.CloseAction = Close;
                }
            };
        }
    }
}
