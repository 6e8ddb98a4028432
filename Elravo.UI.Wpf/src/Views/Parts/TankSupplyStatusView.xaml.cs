/*
 * Loads the XAML for a tank supply status panel and adds no properties or logic of its own.
 */
using Elravo.UI.Core.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// TankSupplyStatusView.xaml 的交互逻辑
    /// </summary>
    public partial class TankSupplyStatusView : UserControl
    {
        public TankSupplyStatusView()
        {
            InitializeComponent();
        }
    }
}
