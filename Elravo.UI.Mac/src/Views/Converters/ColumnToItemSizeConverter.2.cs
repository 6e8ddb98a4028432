/*
 * Sizes collection view items from a column count. The width is the view's frame width less 25
 * points, split evenly among the columns, and the height follows the aspect ratio of the first
 * image held by the view model given at construction. Only print preview and scan result view
 * models are accepted, and scan result items get 25 extra points of height. Image dimensions come
 * from the bitmap service resolved through Mvx, and the public overload can be called directly
 * with the view.
 */
using AppKit;
using CoreGraphics;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Elravo.UI.Core.DisplayObjects;

namespace Elravo.UI.Mac.Views.Converters
{
    public class ColumnToItemSizeConverter : MvxValueConverter<int, CGSize>
    {
        private MvxViewModel vm;

        public ColumnToItemSizeConverter(MvxViewModel viewModel)
        {
            vm = viewModel;
        }

        protected override CGSize Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding parameter must be the NSView whose frame width is split; any other
            // object becomes null here.
            var nsView = parameter as NSView;
            return Convert(value, nsView);
        }

        public CGSize Convert(int column, NSView view)
        {
            // A zero column count returns an empty size before the division below is reached.
            if (column == 0)
            {
                return default(CGSize);
            }

            // Get size of collectionView.
            int size = (int)(view.Frame.Width - 25) / column;

            // Set width and height.
            int width = size;
            // Height starts equal to width, so items stay square when there is no image or its
            // size is not positive.
            int height = size;

            string path = string.Empty;

            // Get the path of the first image for print images or scan images
            if (vm is PrintPreviewViewModel)
            {
                ObservableCollection<PrintImage> printImages = (vm as PrintPreviewViewModel).PrintPreviewImageContainer.ImageCollection;
                if (printImages.Count > 0)
                {
                    path = printImages[0].PreviewImagePath;
                }
            }
            else if (vm is ScanResultViewModel)
            {
                // Get size of scan images
                ScanResultsObject scanImages = (vm as ScanResultViewModel).ScanResults;
                if (scanImages.Count > 0)
                {
                    path = scanImages[0].ScanImagePath;
                }
            }
            else
            {
                // Any other view model type throws here, whether or not an image exists.
                throw new ArgumentOutOfRangeException("vm");
            }

            if (!path.Equals(string.Empty))
            {
                // Image size
                PixelSize imageSize = Mvx.Resolve<IBitmapService>().GetImageSize(path);

                // Set the size of the image
                if (imageSize.Height > 0 && imageSize.Width > 0)
                {
                    // Example: a frame width of 325 with 3 columns gives size (325 - 25) / 3 =
                    // 100, and a 2000 by 3000 image gives 100 * 3000 / 2000 = 150, plus 25 for
                    // scan results. Multiplying before dividing limits integer truncation.
                    height = size * imageSize.Height / imageSize.Width;

                    if (vm is ScanResultViewModel)
                    {
                        // add height of name lable
                        height = height + 25;
                    }
                }
            }

            return new CGSize(width, height);
        }
    }
}
