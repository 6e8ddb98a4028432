/*
 * Virtualizing list box with a decode width of 2000 pixels. The width is halved to 1000 when an
 * ancestor UserControl has a DataContext and total physical memory is at most 4 GiB, and halved
 * again to 500 when that DataContext is a PrintPreviewViewModel with more than two columns.
 */
using Microsoft.VisualBasic.Devices;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views
{
    public class VirtualizationPrintPreviewListBox : VirtualizationListBox
    {
        protected override int DecodePixelWidth => GetDecodePixelWidth();

        private int GetDecodePixelWidth()
        {
            int width = 2000;

            object dataContext = this.FindVisualAncestor<UserControl>()?.DataContext;
            if (dataContext != null)
            {
                // Queried on every width read, since DecodePixelWidth calls this method each time.
                ulong totalPhysicalMemory = new ComputerInfo().TotalPhysicalMemory;
                if (totalPhysicalMemory <= (4UL * 1024 * 1024 * 1024))
                {
                    width /= 2;

                    var printPreviewViewModel = dataContext as PrintPreviewViewModel;
                    if (printPreviewViewModel != null)
                    {
                        if (printPreviewViewModel.Column > 2)
                        {
                            width /= 2;
                        }
                    }
                }
            }

            return width;
        }
    }
}
