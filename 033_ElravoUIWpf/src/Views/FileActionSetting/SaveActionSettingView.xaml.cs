using MvvmCross.Wpf.Views;
using Elravo.ADK.Common;
using Elravo.Common.Data.Cache;
using System.Windows;
using System.Windows.Controls;
using Elravo.Common.File.LocalShared.Data;
using WorkflowCommand.Common.File.Shared.Data;
using Elravo.Common.Log;
using Elravo.Common.Support;

namespace Elravo.UI.Wpf.Views.FileActionSetting
{
    /// <summary>
    /// SaveActionSettingView.xaml の相互作用ロジック
    /// </summary>
    public partial class SaveActionSettingView : UserControl
    {
        /// <summary>
        /// Builds the save action settings view from its XAML; all behaviour lives in the markup
        /// and bindings.
        /// </summary>
        public SaveActionSettingView()
        {
            InitializeComponent();
        }
    }
}
