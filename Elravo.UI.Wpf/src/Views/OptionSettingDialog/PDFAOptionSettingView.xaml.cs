/*
 * Code-behind for a UserControl defined in XAML; the constructor only builds the markup, and the
 * attribute silences a naming-rule warning for the class name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.OptionSettingDialog
{
    /// <summary>
    /// PDFAOptionSettingView.xaml の相互作用ロジック
    /// </summary>
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "<保留中>")]
    public partial class PDFAOptionSettingView : UserControl
    {
        public PDFAOptionSettingView()
        {
            InitializeComponent();
        }
    }
}
