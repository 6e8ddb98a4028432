/*
 * Positions each photo's unselect button whenever it becomes visible. It finds the Grid around the
 * button and the Image named "Image" inside that Grid, then sets the button's top and right
 * margins from their sizes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// SelectPhotoPoolView.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectPhotoPoolView : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectPhotoPoolView()
        {
            InitializeComponent();
        }

        private void unselectButton_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var unselectButton = sender as Button;
            // IsVisibleChanged fires when the button hides as well, so the code returns unless
            // Visibility is Visible.
            if (unselectButton.Visibility != Visibility.Visible)
            {
                return;
            }
            var tuple = this.FindParts(unselectButton);
            this.AdjustUnselectButtonPosition(unselectButton, tuple.Item1, tuple.Item2);
        }
        private Tuple<Grid, Image> FindParts(Button unselectButton)
        {
            var ancestorGrid = unselectButton.FindVisualAncestor<Grid>();
            // The name match ignores case, and the first matching Image is used.
            var image = ancestorGrid.Descendants<Image>().Where(i => string.Equals(i.Name, "Image", StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            return new Tuple<Grid, Image>(ancestorGrid, image);
        }
        private void AdjustUnselectButtonPosition(Button unselectButton, Grid ancestorGrid, Image image)
        {
            // The formula treats the image as centered in the grid. Example: grid 200x150, image
            // 160x120 and button 20x20 give hMargin (200-160)/2 - 10 + 2 = 12 and vMargin
            // (150-120)/2 - 10 + 2 = 7.
            var hMargin = (ancestorGrid.ActualWidth - image.ActualWidth) / 2 - unselectButton.Width / 2 + 2;
            var vMargin = (ancestorGrid.ActualHeight - image.ActualHeight) / 2 - unselectButton.Height / 2 + 2;
            unselectButton.Margin = new Thickness(0, vMargin, hMargin, 0);
        }

    }
}
