/*
 * Code-behind for a user control whose constructor only builds its XAML-defined content, with no
 * logic of its own.
 */
using Elravo.Common;
using System.Windows;
using System.Windows.Controls;
using MvvmCross.Wpf.Views;

namespace Elravo.UI.Wpf.Views.CopyView.CopyPartView
{
    /// <summary>
    /// CopyScaleSettingPartView.xaml の相互作用ロジック
    /// </summary>
    public partial class CopyScaleSettingPartView : System.Windows.Controls.UserControl
    {
        public CopyScaleSettingPartView()
        {
            InitializeComponent();
        }
    }
}
