/*
 * Virtualizing list box that decodes item images 400 pixels wide.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views
{
    public class VirtualizationDocumentPreviewListBox : VirtualizationListBox
    {
        protected override int DecodePixelWidth => 400;
    }
}
