/*
 * WPF user control with no logic beyond loading its XAML markup.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
    public partial class SaveCloudActionConfiguredParameterPartsPartsView : UserControl
    {
        public SaveCloudActionConfiguredParameterPartsPartsView()
        {
            InitializeComponent();
        }
    }
}
