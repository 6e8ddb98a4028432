/*
 * Keeps the file list scrolled to its newest first entry whenever a bound value on the list
 * updates.
 */
using System.Windows.Controls;
using System.Windows.Data;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// FileVisitView.xaml 的互動邏輯
    /// </summary>
    public partial class FileVisitView : UserControl
    {
        #region Private Fields

        private object preFirstItem;

        #endregion Private Fields

        #region Constructor

        public FileVisitView() { InitializeComponent(); }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// The list is scrolled only when the first item differs from the one seen last time, so a
        /// refresh that keeps the same head item leaves the user's scroll position alone.
        /// </summary>
        private void ListBox_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            if (listBox.Items != null
                && listBox.Items.Count > 0
                && !listBox.Items[0].Equals(preFirstItem))
            {
                preFirstItem = listBox.Items[0];
                listBox.ScrollIntoView(listBox.Items[0]);
            }
        }

        #endregion Private Methods
    }
}
