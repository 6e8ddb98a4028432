/*
 * Plain WPF user control whose code only loads its XAML.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
    public partial class OpenApplicationActionPartsView : UserControl
    {
        public OpenApplicationActionPartsView()
        {
            InitializeComponent();
        }
    }
}
