/*
 * Renders each page of a PDF file as a raster image and writes it to disk. GetCGImages opens the
 * file and unlocks it when a password is given. For each page it gets a pixel size from the
 * requested DPI and the page rotation via CaliculateRect, draws the page onto a white RGB bitmap,
 * and yields the image with its zero-based page index. GetImageFiles takes that sequence, encodes
 * each image as JPEG or PNG with the DPI stored in its properties, disposes the image and yields
 * the written path. Both methods are lazy, so no page is rendered until the caller enumerates.
 */
using System;
using System.Collections.Generic;
using Foundation;
using CoreGraphics;
using ImageIO;
using MobileCoreServices;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Element;
using PdfKit;

namespace Elravo.Libraries.Mac.PDF
{
    public class ConvertFromPDF
    {
        //正方形ピクセルを1xで想定している数値（たぶん）
        float defaultDPI = 72;

        private NSObject _nsobj;
        public ConvertFromPDF(NSObject nsobj)
        {
            _nsobj = nsobj;
        }

        /// <summary>
        /// Yields one path per page in page order, and the caller must enumerate to the end for
        /// every page to be written. An empty outputpath means the system temp directory, and any
        /// type other than PNG is written as JPEG.
        /// </summary>
        public IEnumerable<string> GetImageFiles(string sourcePDFfile, int xDpi, int yDpi, ImageFileType imageFileType = ImageFileType.JPEG, string outputpath = "", string password = null)
        {
            string extension;
            string uttype;
            switch (imageFileType)
            {
                case ImageFileType.JPEG:
                    extension = "jpg";
                    uttype = (string)UTType.JPEG;
                    break;

                case ImageFileType.PNG:
                    extension = "png";
                    uttype = (string)UTType.PNG;
                    break;

                default:
                    extension = "jpg";
                    uttype = (string)UTType.JPEG;
                    break;
            }

            if (string.IsNullOrEmpty(outputpath))
            {
                outputpath = System.IO.Path.GetTempPath();
            }
            foreach (var cgimage in GetCGImages(sourcePDFfile, xDpi, yDpi, password))
            {
                // For example, report.pdf at 150 by 150 DPI gives report_150_150dpi_000.jpg for
                // its first page as JPEG. The page index is zero-based and padded to three digits.
                string filepath = System.IO.Path.Combine(outputpath, $"{System.IO.Path.GetFileNameWithoutExtension(sourcePDFfile)}_{xDpi}_{yDpi}dpi_{cgimage.pageIndex:D3}.{extension}");
                CGImageDestinationOptions options = new CGImageDestinationOptions
                {
                    LossyCompressionQuality = 1,
                };

                // Quality 1 is the highest lossy setting. The DPI is written both as generic image
                // properties and as JFIF density, so JPEG headers also carry the resolution.
                options.Dictionary.SetValueForKey(new NSNumber(xDpi), CGImageProperties.DPIWidth);
                options.Dictionary.SetValueForKey(new NSNumber(yDpi), CGImageProperties.DPIHeight);
                
                options.JfifDictionary = new CGImagePropertiesJfif();
                options.JfifDictionary.XDensity = xDpi;
                options.JfifDictionary.YDensity = yDpi;

                CGImagePropertiesPng png = new CGImagePropertiesPng();
                options.PngDictionary = png;

                using (var url = NSUrl.FromFilename(filepath))
                {
                    // The destination is created for exactly one image. Close writes the file, and
                    // it runs before the path is yielded.
                    using (var destination = CGImageDestination.Create(url, uttype ?? (string)UTType.JPEG, 1))
                    {
                        destination.AddImage(cgimage.image, options);
                        destination.Close();
                    }
                }
                // Each CGImage from GetCGImages is owned here and released once it is written.
                cgimage.image.Dispose();
                yield return filepath;
            }
        }


        /// <summary>
        /// The scale on each axis is DPI over 72, and pixel sizes are truncated to whole numbers.
        /// For example, a 612 by 792 point page at 150 DPI has a scale of about 2.083 and becomes
        /// 1275 by 1650 pixels. For a rotation of 90 or 270 the axes swap, so the pixel width comes
        /// from the page height times yScale.
        /// </summary>
        private (CGRect scaleBaseRect, CGRect imageRect, float xScale, float yScale) CaliculateRect(int xDpi, int yDpi, CGRect sourceRect, int rotationAngle)
        {
            float xScale = xDpi / defaultDPI;
            float yScale = yDpi / defaultDPI;

            //#横や縦が入れ替わったPNG | JPEG
            if (rotationAngle == 90 || rotationAngle == 270)
            {
                CGRect scaleBaseRect = new CGRect(
                    0,
                    0,
                    sourceRect.Height,
                    sourceRect.Width);
                CGRect imageRect = new CGRect(
                    0f,
                    0f,
                    (float)(int)(sourceRect.Height * yScale),
                    (float)(int)(sourceRect.Width * xScale));
                return (scaleBaseRect, imageRect, xScale, yScale);
            }
            else
            {
                return (sourceRect,
                    new CGRect(
                        0f,
                        0f,
                        (float)(int)(sourceRect.Width * xScale),
                        (float)(int)(sourceRect.Height * yScale)),
                    xScale, 
                    yScale);
            }
        }


        /// <summary>
        /// Images are yielded inside the using blocks, so the document and its data stay open until
        /// enumeration ends or the enumerator is disposed. Each bitmap context is released when the
        /// caller moves to the next page. The result of Unlock is not checked.
        /// </summary>
        public IEnumerable<(CGImage image, int pageIndex)> GetCGImages(string sourcePDFFile, int xDpi, int yDpi, string password = null)
        {
            using (var data = NSData.FromFile(sourcePDFFile))
            using (var doc = new PdfDocument(data))
            {
                if (password != null && doc.IsLocked)
                {
                    doc.Unlock(password);
                }
                for (int i = 0; i < doc.PageCount; i++)
                {
                    using (var page = doc.GetPage(i))
                    {
                        var rects = CaliculateRect(xDpi, yDpi, page.GetBoundsForBox(PdfDisplayBox.Media), (int)page.Rotation);
                        nint xPixel = (nint)rects.imageRect.Width;
                        nint yPixel = (nint)rects.imageRect.Height;

                        // Uses 8 bits per component and 4 bytes per pixel, with the first byte
                        // skipped and no alpha, so each row is four times the pixel width.
                        using (var context = new CGBitmapContext(null, xPixel, yPixel, 8, xPixel * 4, CGColorSpace.CreateDeviceRGB(), CGImageAlphaInfo.NoneSkipFirst))
                        {
                            // After this scaling, drawing coordinates are in PDF points, so the
                            // media box maps onto the pixel grid.
                            context.ScaleCTM(rects.xScale, rects.yScale);
                            // The page is drawn over an opaque white fill, so areas the page
                            // leaves empty come out white.
                            context.SetFillColor(1.0f, 1.0f, 1.0f, 1.0f);
                            context.FillRect(rects.imageRect);

                            page.Draw(PdfDisplayBox.Media, context);

                            yield return (context.ToImage(), i);
                        }
                    }
                }
            }
        }
    }
}
