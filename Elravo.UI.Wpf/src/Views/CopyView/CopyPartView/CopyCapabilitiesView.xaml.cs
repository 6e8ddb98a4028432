/*
 * Code-behind for a user control that only builds its XAML content through InitializeComponent.
 */
using Elravo.Common;
using System.Windows;
using System.Windows.Controls;
using MvvmCross.Wpf.Views;

namespace Elravo.UI.Wpf.Views.CopyView.CopyPartView
{
    /// <summary>
    /// CopyCapabilitiesView.xaml の相互作用ロジック
    /// </summary>
    public partial class CopyCapabilitiesView : UserControl
    {
        public CopyCapabilitiesView()
        {
            InitializeComponent();
        }
    }
}
