/*
 * Option settings dialog window that turns off the transitions of its content control once it has
 * loaded.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using MahApps.Metro.Controls;

using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views.OptionSettingDialog
{
    /// <summary>
    /// OptionSettingDialogView.xaml の相互作用ロジック
    /// </summary>
    [SuppressMessage("Minor Code Smell", "S101:Types should be named in camel case", Justification = "<保留中>")]
    public partial class OptionSettingDialogView : MetroWindow
    {
        public OptionSettingDialogView()
        {
            InitializeComponent();
            // Done in Loaded because the MetroContentControl comes from the window template and is
            // only in the visual tree after loading; if none is found, the window is left
            // unchanged.
            this.Loaded += (s, e) =>
            {
                var content = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (content is not null)
                {
                    content.TransitionsEnabled = false;
                }
            };
        }
    }
}
