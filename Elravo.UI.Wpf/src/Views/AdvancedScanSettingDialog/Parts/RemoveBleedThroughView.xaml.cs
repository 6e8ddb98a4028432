/*
 * Code-behind for a UserControl whose constructor does nothing but build its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Logique d'interaction pour RemoveBleedThroughView.xaml
    /// </summary>
    public partial class RemoveBleedThroughView : UserControl
    {
        public RemoveBleedThroughView()
        {
            // Loads the element tree described in the XAML file.
            InitializeComponent();
        }
    }
}
