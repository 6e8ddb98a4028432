/*
 * Code-behind for a user control whose layout lives entirely in its XAML; the constructor only
 * builds that markup.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.FileActionSetting
{

    /// <summary>
    /// SaveCloudActionSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class SaveCloudActionSettingView : UserControl
    {
        public SaveCloudActionSettingView()
        {
            InitializeComponent();
        }
    }
}
