/*
 * Code-behind for the scan result view. It forces one garbage collection when the control is
 * unloaded, and stops a grid's bring-into-view requests from scrolling the view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ScanResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanResultView : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanResultView()
        {
            InitializeComponent();

            this.Unloaded += new RoutedEventHandler(ScanResultView_Unloaded);
        }

        private void ScanResultView_Unloaded(object sender, RoutedEventArgs e)
        {
            // アンロード時に手動GCかけておく
            GC.Collect();

            // After unsubscribing, later unloads skip the collection, because the constructor
            // attaches the handler only once.
            this.Unloaded -= new RoutedEventHandler(ScanResultView_Unloaded);
        }


        private void UniformGrid_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops it from bubbling up to an enclosing ScrollViewer,
            // so an item getting focus does not scroll the view.
            e.Handled = true;
        }
    }
}
