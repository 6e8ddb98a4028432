/*
 * Code-behind for a user control whose constructor only builds its XAML content.
 */
using MvvmCross.Wpf.Views;
using System.Windows;
using System.Windows.Controls;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views.FileActionSetting
{
    /// <summary>
    /// SaveActionSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class SaveActionSettingView : UserControl
    {
        public SaveActionSettingView()
        {
            InitializeComponent();
        }
    }
}
