/*
 * Virtualizing list box that decodes item images 700 pixels wide.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views
{
    public class VirtualizationScanResultListBox : VirtualizationListBox
    {
        protected override int DecodePixelWidth => 700;
    }
}
