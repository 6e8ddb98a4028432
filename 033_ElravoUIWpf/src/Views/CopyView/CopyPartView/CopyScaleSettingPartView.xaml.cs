using Elravo.Common;
using Elravo.Common.Data.Cache;
using System.Windows;
using System.Windows.Controls;
using Elravo.UI.Core.ViewModels.CopyViewModels;
using MvvmCross.Wpf.Views;

namespace Elravo.UI.Wpf.Views.CopyView.CopyPartView
{
    /// <summary>
    /// CopyScaleSettingPartView.xaml の相互作用ロジック
    /// </summary>
    public partial class CopyScaleSettingPartView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Builds the copy scale part from its XAML; no extra logic.
        /// </summary>
        public CopyScaleSettingPartView()
        {
            InitializeComponent();
        }
    }
}
