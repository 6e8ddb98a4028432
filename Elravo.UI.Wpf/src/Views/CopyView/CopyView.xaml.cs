/*
 * Code-behind for an MvvmCross WPF view whose constructor only builds its XAML content.
 */
using System.Windows;
using MvvmCross.Platform;
using MvvmCross.Wpf.Views;
using System.Windows.Automation.Peers;
using MvvmCross.Platform.Platform;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.CopyView
{
    public partial class CopyView : MvxWpfView
    {
        public CopyView()
        {
            InitializeComponent();
        }
    }
}
