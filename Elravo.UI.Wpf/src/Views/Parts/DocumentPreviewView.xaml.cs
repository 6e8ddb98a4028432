/*
 * Hosts the document preview markup, which needs no code beyond its constructor.
 */
using System.Windows.Controls;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// DocumentPreviewView.xaml 的互動邏輯
    /// </summary>
    public partial class DocumentPreviewView : UserControl
    {
        #region Constructor

        public DocumentPreviewView() { InitializeComponent(); }

        #endregion Constructor
    }
}
