/*
 * Sets the column count of the UniformGrid inside a ListBox's template from the width of its
 * ScrollViewer.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Elravo.UI.Wpf.Views.Helper
{
    public class UniformGridCustomization
    {
        /// <summary>
        /// Gap added to each item's width when counting how many columns fit.
        /// </summary>
        private static readonly int margin = 30;

        /// <summary>
        /// グリッドに並べるアイテムの数が変わった時に、Uniformの縦一行に並べるアイテムの数を
        /// ベースサイズとマージンから再設定するメソッド
        /// </summary>
        /// <param name="listBox"></param>
        /// <param name="baseGrid"></param>
        public static void SetColumns(ListBox listBox, Grid baseGrid)
        {
            // With no items the grid is left unchanged.
            if (listBox.Items.Count == 0)
            {
                return;
            }

            var grid = listBox.Descendants<UniformGrid>().FirstOrDefault();
            var scroll = listBox.Descendants<ScrollViewer>().FirstOrDefault();
            // Example: a 700-wide ScrollViewer and a 200-wide baseGrid give 700 / 230 = 3.04,
            // truncated to 3. Both template parts must exist, or the dereference throws.
            var col = (int)(scroll.ActualWidth / (baseGrid.ActualWidth + margin));
            // Keeps the count between one column and one column per item.
            if (col == 0)
            {
                col = 1;
            }
            else if (col > listBox.Items.Count)
            {
                col = listBox.Items.Count;
            }
            grid.Columns = col;
        }
    }
}
