/*
 * Sizes the items of a grid so that a given number of columns fits the width of a view passed as
 * the binding parameter. The height equals the width, except for scan results, which get extra
 * height when the first image has a readable size. The list that supplies that first image depends
 * on the concrete view model given to the constructor. The image size comes from the bitmap
 * service resolved from the MvvmCross IoC container.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using AppKit;
using CoreGraphics;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;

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
            // The binding parameter must be the NSView whose frame width is shared out among the
            // columns.
            NSView view = parameter as NSView;
            return Convert(value, view);
        }

        protected override int ConvertBack(CGSize value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public CGSize Convert(int column, NSView view)
        {
            // Zero columns give an empty size rather than a division by zero.
            if (column == 0)
            {
                return new CGSize();
            }
            // Integer gap per item that shrinks as columns grow: 3 columns give 25/3 = 8, so a
            // 600-point-wide view yields 600/3 - 8 = 192 for both width and height.
            int elementWidth = 25 / column;
            int width = (int)(view.Frame.Width / column - elementWidth);
            int height = width;

            string imagePath = string.Empty;
            // Inside each case, vm is the typed pattern variable, not the field. Only these three
            // view model types are accepted, and any other throws ArgumentOutOfRangeException.
            switch (vm)
            {
                case PrintPreviewViewModel vm:
                    IList<Core.DisplayObjects.PrintImage> images = vm.PrintPreviewImageContainer.ImageCollection;
                    if (images.Count > 0)
                    {
                        imagePath = images[0].PreviewImagePath;
                    }

                    break;
                case PrintPageSelectedViewModel vm:
                    IList<Core.DisplayObjects.PrintImage> printImages = vm.store.SelectedDocumentImageBaseCollection;
                    if (printImages.Count > 0)
                    {
                        imagePath = printImages[0].OriginalImagePath;
                    }

                    break;
                case ScanResultViewModel vm:
                    Core.ValueObjects.ScanResultsObject objectList = vm.ScanResults;
                    if (objectList.Count > 0)
                    {
                        imagePath = objectList[0].ScanImagePath;
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(vm));
            }

            // When there is no first image, the height stays equal to the width.
            if (!imagePath.Equals(string.Empty))
            {
                PixelSize imageSize = Mvx.IoCProvider.Resolve<IBitmapService>().GetImageSize(imagePath);
                // Only scan results get the extra height: with 3 columns the height grows by 45 -
                // 8 = 37, so 192 becomes 229.
                if (imageSize.Height > 0 && imageSize.Width > 0 && vm is ScanResultViewModel)
                {
                    height += 45 - elementWidth;
                }
            }

            return new CGSize(width, height);
        }
    }
}
