/*
 * Builds WPF canvases that place one or more image files on a printable page, and renders canvases
 * to bitmaps, gray copies or image files. CreatePrintableImage converts media size, offset and
 * margins to pixels, then CreateNin1PrintableCanvas loads each file, decides page and per-image
 * rotation, and composes one matrix per image from rotation, scaling, alignment and the n-up cell
 * shift. SettingConverter supplies the uniform scale, and the size helpers supply cell sizes. The
 * orientation chosen for the first page goes back through a ref parameter so later pages of an
 * auto-rotated job reuse it. Failures while loading an image surface as ImageProcessingException.
 */
using Norvirex.AppDevKit.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Norvirex.AppDevKit.Print
{
    class ImageUtilWPF
    {
        /// <summary>
        /// Angle in degrees used both for turning a landscape page and for turning a single image;
        /// on WPF's y-down axes a positive angle turns clockwise.
        /// </summary>
        private const int LEFT_ROTATE = 90;
        private const int SIZE_1KB = 1024;
        /// <summary>
        /// Bytes per mebibyte, used to turn a byte estimate into a figure comparable with the
        /// Available MBytes counter.
        /// </summary>
        private const int SIZE_1MB = 1048576;

        /// <summary>
        /// AutoRotation lets CreateNin1PrintableCanvas choose Portrait or Landscape from the first
        /// image's shape, and also lets each image be turned to match its cell.
        /// </summary>
        internal enum PageOrientation
        {
            Portrait = 0,
            Landscape = 1,
            AutoRotation = 2,
        }

        /// <summary>
        /// Sets how an image is sized in its cell: FitToPrintableArea stretches each axis
        /// separately, the two Uniform modes keep the aspect ratio and either fit inside the cell
        /// or fill it and crop, CustomScaling uses given factors and alignment, and
        /// NoScalingAtPrintableAreaCenter centers the image at its natural size.
        /// </summary>
        internal enum PageScale
        {
            NoScaling = 0,
            FitToPrintableArea = 1,
            UniformFitToPrintableArea = 2,
            UniformFillPrintableArea = 3,
            CustomScaling = 4,
            NoScalingAtPrintableAreaCenter = 5,
        }

        /// <summary>
        /// Margins in the same units as MediaSize; CreatePrintableImage multiplies them by DPI to
        /// get the crop rectangle.
        /// </summary>
        internal class PaperMargin
        {
            public double Top { get; set; }
            public double Bottom { get; set; }
            public double Left { get; set; }
            public double Right { get; set; }
        }

        /// <summary>
        /// MediaSize, Offset and Margin are each multiplied by DPI to get pixel sizes, so they
        /// share one unit. OutputDPI only affects how the canvas size is rounded. The integer value
        /// of Layout caps how many files one page may take.
        /// </summary>
        public class PrintImageParameters
        {
            public Size MediaSize { get; set; }
            public Point Offset { get; set; }
            public PaperMargin Margin { get; set; }
            public Resolution DPI { get; set; }
            public Resolution OutputDPI { get; set; }
            public PageOrientation Orientation { get; set; }
            public PageScale ScalingType { get; set; }
            public PrintCustomScaling CustomScaling { get; set; }
            public PrintLayout Layout { get; set; }
            public PrintLayoutDirection LayoutDirection { get; set; }
        }
        /// <summary>
        /// Works out, for one image and one cell, whether the image needs a quarter turn to match
        /// the cell's shape, its size after that turn, and one scale factor that fits or fills the
        /// cell. Example: an 800x600 image in a 500x700 cell is turned, because the cell is tall
        /// and the image wide, giving 600x800. The height ratio 800/700≈1.14 is below the width
        /// ratio 600/500=1.2, so fit scales by 500/600≈0.833, while fill scales by 700/800=0.875.
        /// </summary>
        public class SettingConverter
        {
            public bool NeedRotation;
            public double Scaling;
            public bool FitToVerticalDirection;
            public double SetInputWidth;
            public double SetInputHeight;

            public SettingConverter(double inputWidth, double inputHeight, double drawWidth, double drawHeight, PageScale scaling, bool checkOrientation = true)
            {
                NeedRotation = false;
                FitToVerticalDirection = false;
                Scaling = 1;

                SetInputWidth = inputWidth;
                SetInputHeight = inputHeight;
                // When orientation is checked, a rotation is needed only if image and cell differ
                // in shape; a square image matches either shape, and a square cell counts as tall.
                if (checkOrientation)
                {
                    if (drawHeight >= drawWidth)
                    {
                        NeedRotation = inputHeight >= inputWidth ? false : true;
                    }
                    else
                    {
                        NeedRotation = inputHeight <= inputWidth ? false : true;
                    }
                }

                if (NeedRotation)
                {
                    SetInputWidth = inputHeight;
                    SetInputHeight = inputWidth;
                }
                else
                {
                    SetInputWidth = inputWidth;
                    SetInputHeight = inputHeight;
                }

                // The larger input-to-cell ratio marks the axis that limits a fit. Fit scales by
                // that axis, leaving spare room on the other axis. Fill scales by the other axis,
                // so the limiting axis overflows and is cropped later. FitToVerticalDirection
                // records whether the height is the axis that matches the cell exactly.
                if ((SetInputHeight / drawHeight) >= (SetInputWidth / drawWidth))
                {
                    if (scaling == PageScale.UniformFillPrintableArea)
                    {
                        Scaling = drawWidth / SetInputWidth;
                        FitToVerticalDirection = false;
                    }
                    else
                    {
                        Scaling = drawHeight / SetInputHeight;
                        FitToVerticalDirection = true;
                    }
                }
                else
                {
                    if (scaling == PageScale.UniformFillPrintableArea)
                    {
                        Scaling = drawHeight / SetInputHeight;
                        FitToVerticalDirection = true;
                    }
                    else
                    {
                        Scaling = drawWidth / SetInputWidth;
                        FitToVerticalDirection = false;
                    }
                }
            }
        }

        /// <summary>
        /// System-wide Windows counter of available physical memory in megabytes, created once when
        /// the class is first used.
        /// </summary>
        static PerformanceCounter RAM_COUNTER = new PerformanceCounter("Memory", "Available MBytes");
        /// <summary>
        /// Estimates the bytes a decoded image needs as width × height × channel, converts that to
        /// megabytes, and returns true only if the available megabytes right now exceed the
        /// estimate plus estimatedAvailableMemory. Example: 4000 × 3000 × 4 is about 45.8, so with
        /// 100 added the counter must read more than 145.8.
        /// </summary>
        public static bool MayProcessImage(double width, double height, double channel, double estimatedAvailableMemory)
        {
            var rest = RAM_COUNTER.NextValue();
            var readMemory = ((width * height) * channel)/SIZE_1MB;
            if (rest > 
                (readMemory + estimatedAvailableMemory))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Thrown by LoadBitmapImage and by the bitmap failure handlers, carrying the underlying
        /// exception.
        /// </summary>
        public class ImageProcessingException : Exception
        {
            public ImageProcessingException(string message, Exception baseException) : base(message, baseException) { }
        }

        /// <summary>
        /// Sizes the Image control to the bitmap's Width and Height, which WPF reports in
        /// device-independent units (pixel count scaled by 96 over the file's DPI), so later
        /// transforms work in those units rather than in raw pixels.
        /// </summary>
        public static System.Windows.Controls.Image CreateImage(FileInfo file)
        {
            var bitmap = LoadBitmapImage(file);
            return new Image()
            {
                Width = bitmap.Width,
                Height = bitmap.Height,
                Source = bitmap,
                Stretch = System.Windows.Media.Stretch.Uniform,
            };
        }

        /// <summary>
        /// Renders the canvas to a 96-dpi Pbgra32 bitmap and overwrites the blue, green and red
        /// bytes of each pixel in place with one weighted gray value, leaving alpha alone. It
        /// returns a new white canvas that holds that bitmap at its pixel size.
        /// </summary>
        public unsafe static System.Windows.Controls.Canvas CreateGrayCanvas(System.Windows.Controls.Canvas canvas)
        {
            var writable = SaveAsWriteableBitmap(canvas);
            var PixelW = writable.PixelWidth;
            var PixelH = writable.PixelHeight;
            // Lock gives exclusive access to BackBuffer for the pointer writes below and must be
            // matched by the Unlock after the loop.
            writable.Lock();
            var e = new Image();
            // Pbgra32 is 32 bits, so each pixel is 4 bytes in the order blue, green, red, alpha.
            int iBytePerPixel = writable.Format.BitsPerPixel / 8;
            var p = (byte*)writable.BackBuffer.ToPointer();
            {
                for (var pY = 0; pY < PixelH; pY++)
                {
                    for (var pX = 0; pX < PixelW; pX++)
                    {
                        // Rows advance by BackBufferStride rather than width × bytes per pixel,
                        // because a row in the buffer may be padded.
                        var pPixel = (p + pY * writable.BackBufferStride + pX * iBytePerPixel);
                        {
                            // BGR
                            // ex).255 * 0.11 + 255 * 0.59 + 255 * 0.30 = 255
                            // ex).255 * 0.11 + 0          + 255 * 0.30 = 112.2 → 112
                            // ex).255 * 0.11 + 0          + 0          = 27.05 → 27

                            byte gray = (byte)(pPixel[0] * 0.11 + pPixel[1] * 0.59 + pPixel[2] * 0.30);
                            pPixel[0] = gray;
                            pPixel[1] = gray;
                            pPixel[2] = gray;
            }
                    }
                }
            }
            writable.Unlock();

            // Sized in pixels and stretched to fill, so at 96 dpi the Image matches the rendered
            // bitmap one to one.
            e.Width = writable.PixelWidth;
            e.Height = writable.PixelHeight;
            e.Stretch = System.Windows.Media.Stretch.Fill;
            
            e.Source = writable;
            return new Canvas
            {
                Width = e.Width,
                Height = e.Height,
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White),
                Children =
                                  {
                                      e
                                  },
            };
        }

        /// <summary>
        /// Lays out the canvas at its own Width and Height and renders it at 96 dpi, so the bitmap
        /// has Width × Height pixels with fractions truncated. It is returned as a WriteableBitmap
        /// so its pixels can be edited directly.
        /// </summary>
        public static WriteableBitmap SaveAsWriteableBitmap(System.Windows.Controls.Canvas canvas)
        {
            if (canvas == null)
                throw new ArgumentNullException("");

            // The LayoutTransform is removed while rendering so that scaling applied for display
            // does not change the bitmap, and it is restored afterward.
            Transform orignalScale = canvas.LayoutTransform;
            canvas.LayoutTransform = null;

            Size size = new Size(canvas.Width, canvas.Height);
            // Measure and Arrange are needed because RenderTargetBitmap draws the element with its
            // current layout, and a canvas that is not on screen may never have been laid out.
            canvas.Measure(size);
            canvas.Arrange(new Rect(size));

            RenderTargetBitmap bmp = new RenderTargetBitmap(
                (int)size.Width, (int)size.Height, 96, 96, PixelFormats.Pbgra32);
            bmp.Render(canvas);

            canvas.LayoutTransform = orignalScale;

            return new WriteableBitmap(bmp);
        }

        /// <summary>
        /// Converts media size and offset to pixels at DPI, rounds the printable size down to whole
        /// OutputDPI pixels, and builds the n-up canvas for the printable area. It can also place
        /// that canvas on a full paper-sized canvas with the offset and margin crop applied. angle
        /// reports whether the page content was turned 90 degrees, and firstPageOrientation carries
        /// the first page's orientation into the calls for later pages.
        /// </summary>
        public static System.Windows.Controls.Canvas CreatePrintableImage(List<FileInfo> orgImages, PrintImageParameters param, out int angle, ref PageOrientation firstPageOrientation, bool withPaperMargin = false)
        {
            if (orgImages == null || param == null)
            {
                throw new ArgumentNullException("");
            }

            var mediaSize = param.MediaSize;
            var mediaOffset = param.Offset;
            var dpi = param.DPI;

            if (dpi == null)
                throw new ArgumentException("");

            // Example: 8.5 × 600 gives a paper width of 5100, and an offset of 0.25 gives 150 on
            // each side, so the printable canvas is 5100 − 2 × 150 = 4800 wide.
            double paperWidth = mediaSize.Width * dpi.XDpi;
            double paperHeight = mediaSize.Height * dpi.YDpi;
            double mediaoffsetX = mediaOffset.X * dpi.XDpi;
            double mediaoffsetY = mediaOffset.Y * dpi.YDpi;
            double fCanvasWidth = paperWidth - mediaoffsetX * 2;
            double fCanvasHeight = paperHeight - mediaoffsetY * 2;

            var outdpi = param.OutputDPI;
            // Rounds the printable size down to a whole count of OutputDPI pixels, converts it
            // back to DPI units, and then keeps two decimals. Example: 4801 at DPI 600 with
            // OutputDPI 300 gives truncate(2400.5) = 2400 output pixels, which is 2400 × 600/300 =
            // 4800 again.
            double fOutputCanvasWidth = Math.Truncate(fCanvasWidth * outdpi.XDpi / dpi.XDpi) * dpi.XDpi / outdpi.XDpi;
            double fOutputCanvasHeight = Math.Truncate(fCanvasHeight * outdpi.YDpi / dpi.YDpi) * dpi.YDpi / outdpi.YDpi;
            fCanvasWidth = Math.Truncate(fOutputCanvasWidth * 100) / 100;
            fCanvasHeight = Math.Truncate(fOutputCanvasHeight * 100) / 100;

            // The n-up canvas starts at zero in printable-area coordinates and may already carry a
            // rotating RenderTransform when the page is landscape.
            var canvasN1 = CreateNin1PrintableCanvas(orgImages, fCanvasWidth, fCanvasHeight, param, out angle, ref firstPageOrientation);
            if (withPaperMargin)
            {
                // The offset translation comes after the canvas's own transform in the group, so
                // any landscape rotation applies first and the result is then moved into the
                // printable area of the paper.
                Matrix trans = new Matrix();
                trans.Translate(mediaoffsetX, mediaoffsetY);
                var transGroup = new TransformGroup();
                transGroup.Children.Add(canvasN1.RenderTransform);
                transGroup.Children.Add(new MatrixTransform(trans));
                canvasN1.RenderTransform = transGroup;

                // Paper-sized white canvas; ClipToBounds keeps content moved past the paper edge
                // from being drawn.
                Canvas clipped = new Canvas();
                clipped.Width = paperWidth;
                clipped.Height = paperHeight;
                clipped.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                clipped.Children.Add(canvasN1);
                clipped.ClipToBounds = true;

                // Margins crop the paper canvas to the rectangle inside them, for example Left and
                // Right of 0.5 at 600 dpi on 5100-wide paper give a crop starting at 300 and 4500
                // wide. The cropped canvas is wrapped in another paper-sized white canvas, so the
                // page keeps its full size and the cropped band shows white.
                if (param.Margin != null)
                {
                    double cropLeft = param.Margin.Left * dpi.XDpi;
                    double cropTop = param.Margin.Top * dpi.YDpi;
                    double cropWidth = paperWidth - (param.Margin.Left + param.Margin.Right) * dpi.XDpi;
                    double cropHeight = paperHeight - (param.Margin.Top + param.Margin.Bottom) * dpi.YDpi;
                    Canvas outputCanvas = new Canvas();
                    outputCanvas.Width = paperWidth;
                    outputCanvas.Height = paperHeight;
                    outputCanvas.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                    outputCanvas.Children.Add(clipped);
                    outputCanvas.ClipToBounds = true;
                    clipped.Clip = new RectangleGeometry(new Rect(cropLeft, cropTop, cropWidth, cropHeight));
                    clipped = outputCanvas;
                }
                return clipped;
            }
            else
            {
                return canvasN1;
            }
        }


        /// <summary>
        /// Needs at least one file and no more than the integer value of Layout, plus a positive
        /// width and height, or it throws ArgumentException. For a landscape page it swaps width
        /// and height, lays out every image in that swapped frame, and at the end turns the whole
        /// canvas back by 90 degrees.
        /// </summary>
        private static System.Windows.Controls.Canvas CreateNin1PrintableCanvas(List<FileInfo> orgFiles,
            double width, double height, PrintImageParameters parameters, out int angle, ref PageOrientation refFirstOrientation)
        {
            if (orgFiles == null || parameters == null)
            {
                throw new ArgumentNullException();
            }

            if (orgFiles.Count < 1 || orgFiles.Count > (int)parameters.Layout
                || width <= 0 || height <= 0)
            {
                throw new ArgumentException();
            }

            // The first file is loaded before the loop because its size decides auto orientation;
            // isFirst lets the loop reuse that image instead of loading the file a second time.
            var isFirst = true;
            var image = CreateImage(orgFiles[0]);
            double fImageW = image.Width;
            double fImageH = image.Height;
            bool checkAutoOrientation = false;

            var layout = parameters.Layout;
            var layoutDirection = parameters.LayoutDirection;
            var scaletype = parameters.ScalingType;

            //Decide orientation for output page.
            var reqOrientation = parameters.Orientation;

            // Under AutoRotation the first page decides from its first image and area, and later
            // pages reuse the stored first-page result. For 2-in-1 the stored result has already
            // been through the 2-in-1 flip below, so it is flipped here first and that later flip
            // brings it back to the first page's value. checkAutoOrientation also turns on
            // per-image rotation.
            if (reqOrientation == PageOrientation.AutoRotation)
            {
                if (refFirstOrientation == PageOrientation.AutoRotation)
                {
                    reqOrientation = DecidePageOrientation(reqOrientation, width, height, fImageW, fImageH);
                }
                else
                {
                    reqOrientation = refFirstOrientation;
                    if (layout == PrintLayout.Layout_2in1)
                        reqOrientation = (reqOrientation == PageOrientation.Portrait) ? PageOrientation.Landscape : PageOrientation.Portrait;
                }
                checkAutoOrientation = true;
            }

            // 2-in-1 always flips the requested orientation. The layout direction is then remapped
            // so a Portrait result puts the two cells one above the other and a Landscape result
            // puts them side by side, matching the cell sizes computed for each orientation.
            if (layout == PrintLayout.Layout_2in1)
            {
                reqOrientation = (reqOrientation == PageOrientation.Portrait) ? PageOrientation.Landscape : PageOrientation.Portrait;
                if (reqOrientation == PageOrientation.Portrait)
                {
                    if (layoutDirection == PrintLayoutDirection.LeftThenBottom)
                        layoutDirection = PrintLayoutDirection.BottomThenLeft;
                    else if (layoutDirection == PrintLayoutDirection.RightThenBottom)
                        layoutDirection = PrintLayoutDirection.BottomThenRight;
                }
                else
                {
                    if (layoutDirection == PrintLayoutDirection.BottomThenLeft)
                        layoutDirection = PrintLayoutDirection.LeftThenBottom;
                    else if (layoutDirection == PrintLayoutDirection.BottomThenRight)
                        layoutDirection = PrintLayoutDirection.RightThenBottom;
                }
            }
            // Only the first page records its orientation; after that the ref value is left
            // unchanged for later pages.
            if (refFirstOrientation == PageOrientation.AutoRotation)
            {
                refFirstOrientation = reqOrientation;
            }
            angle = 0;
            // A landscape page is composed in a frame with width and height swapped and is turned
            // back by angle at the end. Example: a 4800 × 6600 area is drawn as 6600 × 4800.
            if (reqOrientation == PageOrientation.Landscape)
            {
                var t = width; width = height; height = t;
                angle = LEFT_ROTATE;
            }

            double nupImage_w, nupImage_h, nupCanvas_w, nupCanvas_h;
            // The first pair of outputs is each cell's drawing area; the second is the step from
            // one cell to the next, which includes the scaled gaps derived from the media offset.
            CalculatePrintLayoutPrintableCanvasSize(width, height, reqOrientation, parameters, out nupCanvas_w, out nupCanvas_h, out nupImage_w, out nupImage_h);

            var canvas = new Canvas();
            canvas.Width = width;
            canvas.Height = height;
            canvas.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            canvas.ClipToBounds = true;
            canvas.Clip = new RectangleGeometry(new Rect(0, 0, width, height));

            for (int nImageIndex = 0; nImageIndex < orgFiles.Count; nImageIndex++)
            {
                if(isFirst == false)
                {
                    image = CreateImage(orgFiles[nImageIndex]);
                    fImageW = image.Width;
                    fImageH = image.Height;
                }
               
                // The converter works against the cell area; with per-image rotation off it only
                // supplies the uniform scale.
                var setting = new SettingConverter(fImageW, fImageH, nupCanvas_w, nupCanvas_h, scaletype, checkAutoOrientation);

                RectangleGeometry bounds = null;

                // Steps are appended in the order they apply to the image: the optional quarter
                // turn, then scaling, then alignment inside the cell, then the shift to the cell's
                // n-up position.
                var matrix = new Matrix();
                // A 90-degree turn moves the image into negative x, so it is shifted right by its
                // height to start at the origin again, leaving an image of fImageH × fImageW.
                if (setting.NeedRotation)
                {
                    var rotateMatrix = new Matrix();
                    rotateMatrix.Rotate(LEFT_ROTATE);
                    matrix.Append(rotateMatrix);
                    var translateMatrix = new Matrix();
                    translateMatrix.Translate(fImageH, 0);
                    matrix.Append(translateMatrix);
                }
                // Custom scaling uses the caller's factor for each axis and aligns the scaled
                // image in the cell; Left and Top alignment keep the offset at zero, and a null
                // CustomScaling leaves the image unscaled at the cell origin. Example: a 600-wide
                // image at factor 0.5, centered in a 500-wide cell, gets setX = (500 − 300) / 2 =
                // 100.
                if (parameters.ScalingType == PageScale.CustomScaling)
                {
                    var custmScaling = parameters.CustomScaling;
                    if (custmScaling != null)
                    {

                        float setX = 0;
                        if (custmScaling.HAlign == Norvirex.AppDevKit.Common.HorizontalAlignment.Center)
                        {
                            setX = (float)((nupCanvas_w - (setting.SetInputWidth * custmScaling.XScaling)) / 2);
                        }
                        else if (custmScaling.HAlign == Norvirex.AppDevKit.Common.HorizontalAlignment.Right)
                        {
                            setX = (float)(nupCanvas_w - (setting.SetInputWidth * custmScaling.XScaling));
                        }

                        float setY = 0;
                        if (custmScaling.VAlign == Norvirex.AppDevKit.Common.VerticalAlignment.Center)
                        {
                            setY = (float)((nupCanvas_h - (setting.SetInputHeight * custmScaling.YScaling)) / 2);

                        }
                        else if (custmScaling.VAlign == Norvirex.AppDevKit.Common.VerticalAlignment.Bottom)
                        {
                            setY = (float)(nupCanvas_h - (setting.SetInputHeight * custmScaling.YScaling));
                        }

                        var scaleMatrix = new Matrix();
                        scaleMatrix.Scale(custmScaling.XScaling, custmScaling.YScaling);
                        matrix.Append(scaleMatrix);

                        if (setX > 0 || setY > 0 || setX < 0 || setY < 0)
                        {
                            var translateMatrix = new Matrix();
                            translateMatrix.Translate(setX, setY);
                            matrix.Append(translateMatrix);
                        }
                    }
                }
                else if (parameters.ScalingType == PageScale.NoScalingAtPrintableAreaCenter)
                {
                    // Centers the image at natural size; an image larger than its cell gets a
                    // negative offset, and the part outside is cut off by the page or cell clip.
                    float setX = (float)(nupCanvas_w - setting.SetInputWidth) / 2;
                    float setY = (float)(nupCanvas_h - setting.SetInputHeight) / 2;
                    var translateMatrix = new Matrix();
                    translateMatrix.Translate(setX, setY);
                    matrix.Append(translateMatrix);
                }
                else if (parameters.ScalingType == PageScale.FitToPrintableArea)
                {
                    // Scales each axis separately so the image exactly fills the cell, which does
                    // not keep the aspect ratio: a 600 × 800 image in a 500 × 700 cell is scaled
                    // by 0.833 and 0.875.
                    float setX = (float)(nupCanvas_w / setting.SetInputWidth);
                    float setY = (float)(nupCanvas_h / setting.SetInputHeight);
                    var scaleMatrix = new Matrix();
                    scaleMatrix.Scale(setX, setY);
                    matrix.Append(scaleMatrix);
                }
                else if (parameters.ScalingType != PageScale.NoScaling)
                {
                    // The uniform modes scale both axes by the converter's factor. NoScaling
                    // appends nothing here and leaves the image at natural size in the cell's
                    // top-left corner.
                    var scaleMatrix = new Matrix();
                    scaleMatrix.Scale(setting.Scaling, setting.Scaling);
                    matrix.Append(scaleMatrix);

                    // Fit centers on both axes: with the earlier example, 600 × 800 at 0.833
                    // becomes 500 × 666.7 in a 500 × 700 cell, so setX is 0 and setY is about
                    // 16.7.
                    if (parameters.ScalingType == PageScale.UniformFitToPrintableArea)
                    {
                        float setX = (float)((nupCanvas_w - setting.SetInputWidth * setting.Scaling) / 2);
                        float setY = (float)((nupCanvas_h - setting.SetInputHeight * setting.Scaling) / 2);
                        var translateMatrix = new Matrix();
                        translateMatrix.Translate(setX, setY);
                        matrix.Append(translateMatrix);
                    }
                    else
                    {
                        // Fill centers only across the overflowing axis. When the height matches
                        // exactly, the width is centered, and otherwise the height is. The
                        // overflow gets a negative offset and is cut off by the clip.
                        float setX = 0;
                        float setY = 0;
                        if (setting.FitToVerticalDirection)
                        {
                            setX = (float)((nupCanvas_w - setting.SetInputWidth * setting.Scaling) / 2);
                        }
                        else
                        {
                            setY = (float)((nupCanvas_h - setting.SetInputHeight * setting.Scaling) / 2);
                        }
                        var translateMatrix = new Matrix();
                        translateMatrix.Translate(setX, setY);
                        matrix.Append(translateMatrix);
                    }
                }

                // For layouts with more than one image the cell shift is added, and the cell
                // rectangle is moved the same way so each image is clipped to its own cell and a
                // filling or oversized image does not cover neighbouring cells.
                if (layout != PrintLayout.Layout_1in1)
                {
                    var nup = CreateNUpImageTransform(layout, layoutDirection, nImageIndex, nupImage_w, nupImage_h);
                    matrix.Append(nup);

                    // Clipping Area, position and size
                    var points = GetThreeCornersOfRectangle(new Rect(0, 0, nupCanvas_w, nupCanvas_h));
                    nup.Transform(points);
                    // The shift is a plain translation, so the moved corners give the cell
                    // rectangle at its new place with the same width and height.
                    bounds = new RectangleGeometry(new Rect(points[0].X, points[0].Y, points[1].X - points[0].X, points[2].Y - points[0].Y));
                }
                image.RenderTransform = new MatrixTransform(matrix);
                if (bounds != null)
                {
                    // Each clipped image sits in its own page-sized white canvas whose Clip is the
                    // cell rectangle.
                    var haveClipped = new Canvas();
                    haveClipped.Children.Add(image);
                    haveClipped.Width = width;
                    haveClipped.Height = height;
                    haveClipped.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
                    haveClipped.Clip = bounds;
                    haveClipped.ClipToBounds = true;
                    canvas.Children.Add(haveClipped);
                }
                else
                {
                    canvas.Children.Add(image);
                }
                isFirst = false;

            }

            // Turns the landscape-frame canvas 90 degrees and shifts it right by its frame height,
            // so a canvas drawn as 6600 × 4800 covers the original 4800 × 6600 area from the
            // origin.
            if (angle > 0)
            {
                var angleMatrix = new Matrix();
                var rotateMatrix = new Matrix();
                rotateMatrix.Rotate(angle);
                angleMatrix.Append(rotateMatrix);
                var translateMatrix = new Matrix();
                translateMatrix.Translate(height, 0);
                angleMatrix.Append(translateMatrix);
                canvas.RenderTransform = new MatrixTransform(angleMatrix);
            }

            return canvas;
        }

        /// <summary>
        /// Returns Portrait when image and printable area have the same shape and Landscape when
        /// they differ. An image as tall as it is wide counts as wide, and so does a square area.
        /// Example: a 600 × 800 image on a 4800 × 6600 area gives Portrait.
        /// </summary>
        private static PageOrientation DecidePageOrientation(PageOrientation orient, double printWidth, double printHeight, double imageWidth, double imageHeight)
        {
            if (imageHeight > imageWidth)
            {
                if (printHeight > printWidth)
                {
                    return PageOrientation.Portrait;
                }
                else
                {
                    return PageOrientation.Landscape;
                }
            }
            else
            {
                if (printHeight > printWidth)
                {
                    return PageOrientation.Landscape;
                }
                else
                {
                    return PageOrientation.Portrait;
                }
            }
        }

        // return length
        private static double PageToNUpCanvas(int nCanvas, double fImageL, double fOffsetL)
        {
            // For n cells along a length L with page offset o, the shared divisor nL + 2(n−1)o is
            // L plus the gaps between cells, and this returns the step from one cell to the next,
            // image plus both gaps. Example: n = 2, L = 1000, o = 50 gives 1000 × 1100 / 2100 ≈
            // 523.8; with n = 1 it is L + 2o.
            return fImageL * (fImageL + 2 * fOffsetL) / (((nCanvas * fImageL) + (2 * (nCanvas - 1) * fOffsetL)));
        }

        // return length
        private static double PageToNUpCanvasOffset(int nCanvas, double fImageL, double fOffsetL)
        {
            // Scaled gap on one side of a cell, L × o over the same divisor: about 23.8 for n = 2,
            // L = 1000, o = 50, so two of them make up the difference between the step and the
            // cell image.
            return fImageL * fOffsetL / (((nCanvas * fImageL) + (2 * (nCanvas - 1) * fOffsetL)));
        }
        // return length
        private static double PageToNUpImage(int nCanvas, double fImageL, double fOffsetL)
        {
            // Size of each cell's drawing area, L² over the divisor: about 476.2 for n = 2, L =
            // 1000, o = 50, so the second cell starts at 523.8 and ends exactly at 1000; with n =
            // 1 it is L.
            return fImageL * fImageL / (((nCanvas * fImageL) + (2 * (nCanvas - 1) * fOffsetL)));
        }

        /// <summary>
        /// Maps an image index to a column x and a row y of the grid; bottom-first directions fill
        /// column by column, all others row by row. Example: in 9-in-1, index 5 gives column 2, row
        /// 1 row by row, or column 1, row 2 column by column. A layout not listed, including
        /// 1-in-1, gives 0, 0.
        /// </summary>
        private static void ConvertIndexToArray(int index, PrintLayout layout, PrintLayoutDirection direction, out int x, out int y)
        {
            x = y = 0;
            switch (layout)
            {
                case PrintLayout.Layout_2in1:
                    if (direction == PrintLayoutDirection.BottomThenRight
                        || direction == PrintLayoutDirection.BottomThenLeft)
                    {
                        x = 0;
                        y = index % 2;
                    }
                    else
                    {
                        x = index % 2;
                        y = 0;
                    }
                    break;
                case PrintLayout.Layout_4in1:
                    if (direction == PrintLayoutDirection.BottomThenRight
                        || direction == PrintLayoutDirection.BottomThenLeft)
                    {
                        x = index / 2;
                        y = index % 2;
                    }
                    else
                    {
                        x = index % 2;
                        y = index / 2;
                    }
                    break;
                case PrintLayout.Layout_9in1:
                    if (direction == PrintLayoutDirection.BottomThenRight
                        || direction == PrintLayoutDirection.BottomThenLeft)
                    {
                        x = index / 3;
                        y = index % 3;
                    }
                    else
                    {
                        x = index % 3;
                        y = index / 3;
                    }
                    break;
                case PrintLayout.Layout_16in1:
                    if (direction == PrintLayoutDirection.BottomThenRight
                        || direction == PrintLayoutDirection.BottomThenLeft)
                    {
                        x = index / 4;
                        y = index % 4;
                    }
                    else
                    {
                        x = index % 4;
                        y = index / 4;
                    }
                    break;
            }
        }

        /// <summary>
        /// Translation that places an image in its grid cell by multiplying column and row by the
        /// cell step; index 3 in 4-in-1, row by row with a step of 523.8, lands at 523.8, 523.8.
        /// </summary>
        private static Matrix CreateNUpImageTransform(PrintLayout layout, PrintLayoutDirection direction, int index, double ncanvas_w, double ncanvas_h)
        {
            int x = 0, y = 0;
            ConvertIndexToArray(index, layout, direction, out x, out y);
            double pX = x * ncanvas_w;
            double pY = y * ncanvas_h;
            var m = new Matrix();
            m.Translate((float)pX, (float)pY);
            return m;
        }

        /// <summary>
        /// Converts the media offset to canvas units by the ratio of canvas length to printable
        /// media length; for example 4800 × 0.25 / (8.5 − 0.5) = 150. It then chooses cell counts
        /// per axis for the layout, with 2-in-1 splitting the height for portrait and the width for
        /// landscape, and runs the size helpers. The first two outputs get the cell drawing size
        /// and the last two the cell step; unknown layouts are treated as 1-in-1.
        /// </summary>
        private static void CalculatePrintLayoutPrintableCanvasSize(double orgCanvasWidth, double orgCanvasHeight, PageOrientation orient, PrintImageParameters param, out double nupCanvasWidth, out double nupCanvasHeight, out double nupPaperAreaWidth, out double nupPaperAreaHeight)
        {
            double offsetX = (orgCanvasWidth * param.Offset.X / (param.MediaSize.Width - 2 * param.Offset.X));
            double offsetY = (orgCanvasHeight * param.Offset.Y / (param.MediaSize.Height - 2 * param.Offset.Y));
            switch (param.Layout)
            {
                case PrintLayout.Layout_1in1:
                    nupCanvasWidth = PageToNUpImage(1, orgCanvasWidth, offsetX);
                    nupCanvasHeight = PageToNUpImage(1, orgCanvasHeight, offsetY);
                    nupPaperAreaWidth = PageToNUpCanvas(1, orgCanvasWidth, offsetX);
                    nupPaperAreaHeight = PageToNUpCanvas(1, orgCanvasHeight, offsetY);
                    break;
                case PrintLayout.Layout_2in1:
                    {
                        if (orient == PageOrientation.Portrait)
                        {
                            nupCanvasWidth = PageToNUpImage(1, orgCanvasWidth, offsetX);
                            nupCanvasHeight = PageToNUpImage(2, orgCanvasHeight, offsetY);
                            nupPaperAreaWidth = PageToNUpCanvas(1, orgCanvasWidth, offsetX);
                            nupPaperAreaHeight = PageToNUpCanvas(2, orgCanvasHeight, offsetY);
                        }
                        else
                        {
                            nupCanvasWidth = PageToNUpImage(2, orgCanvasWidth, offsetX);
                            nupCanvasHeight = PageToNUpImage(1, orgCanvasHeight, offsetY);
                            nupPaperAreaWidth = PageToNUpCanvas(2, orgCanvasWidth, offsetX);
                            nupPaperAreaHeight = PageToNUpCanvas(1, orgCanvasHeight, offsetY);
                        }
                    }
                    break;
                case PrintLayout.Layout_4in1:
                    {
                        nupCanvasWidth = PageToNUpImage(2, orgCanvasWidth, offsetX);
                        nupCanvasHeight = PageToNUpImage(2, orgCanvasHeight, offsetY);
                        nupPaperAreaWidth = PageToNUpCanvas(2, orgCanvasWidth, offsetX);
                        nupPaperAreaHeight = PageToNUpCanvas(2, orgCanvasHeight, offsetY);
                    }
                    break;
                case PrintLayout.Layout_9in1:
                    {
                        nupCanvasWidth = PageToNUpImage(3, orgCanvasWidth, offsetX);
                        nupCanvasHeight = PageToNUpImage(3, orgCanvasHeight, offsetY);
                        nupPaperAreaWidth = PageToNUpCanvas(3, orgCanvasWidth, offsetX);
                        nupPaperAreaHeight = PageToNUpCanvas(3, orgCanvasHeight, offsetY);
                    }
                    break;
                case PrintLayout.Layout_16in1:
                    {
                        nupCanvasWidth = PageToNUpImage(4, orgCanvasWidth, offsetX);
                        nupCanvasHeight = PageToNUpImage(4, orgCanvasHeight, offsetY);
                        nupPaperAreaWidth = PageToNUpCanvas(4, orgCanvasWidth, offsetX);
                        nupPaperAreaHeight = PageToNUpCanvas(4, orgCanvasHeight, offsetY);
                    }
                    break;
                default:
                    nupCanvasWidth = PageToNUpImage(1, orgCanvasWidth, offsetX);
                    nupCanvasHeight = PageToNUpImage(1, orgCanvasHeight, offsetY);
                    nupPaperAreaWidth = PageToNUpCanvas(1, orgCanvasWidth, offsetX);
                    nupPaperAreaHeight = PageToNUpCanvas(1, orgCanvasHeight, offsetY);
                    break;
            }
        }

        /// <summary>
        /// Top-left, top-right and bottom-left corners, enough to rebuild an axis-aligned rectangle
        /// after a translation.
        /// </summary>
        private static System.Windows.Point[] GetThreeCornersOfRectangle(System.Windows.Rect rect)
        {
            System.Windows.Point pt0 = new System.Windows.Point(rect.X, rect.Y);
            System.Windows.Point pt1 = new System.Windows.Point(rect.X + rect.Width, rect.Y);
            System.Windows.Point pt2 = new System.Windows.Point(rect.X, rect.Y + rect.Height);

            return new System.Windows.Point[] { pt0, pt1, pt2 };
        }
        /// <summary>
        /// Creates a BitmapImage from the file's full path between BeginInit and EndInit; any
        /// exception during that setup is wrapped in ImageProcessingException. Failures reported
        /// through the DownloadFailed or DecodeFailed events are thrown from their handlers
        /// instead.
        /// </summary>
        private static BitmapImage LoadBitmapImage(System.IO.FileInfo file)
        {
            try
            {
                var image = new BitmapImage();
                image.DownloadFailed += BitmapImage_DownloadFailed;
                image.DecodeFailed += BitmapImage_DecodeFailed;
                image.BeginInit();
                image.UriSource = new Uri(file.FullName, System.UriKind.RelativeOrAbsolute);
                image.EndInit();
                return image;
            }
            catch (Exception ex)
            {
                throw new ImageProcessingException("Any errors has occurred on BitmapImage initiliaze.", ex);
            }
        }

        static void BitmapImage_DecodeFailed(object sender, ExceptionEventArgs e)
        {
            throw new ImageProcessingException("Decode of BitmapImage has failed.", e.ErrorException);
        }

        static void BitmapImage_DownloadFailed(object sender, ExceptionEventArgs e)
        {
            throw new ImageProcessingException("Download of BitmapImage has failed.", e.ErrorException);
        }     
    }
    static class CanvasExtensions
    {
        /// <summary>
        /// Lays out and renders the canvas at 96 dpi as SaveAsWriteableBitmap does, but without
        /// removing its LayoutTransform. It writes one frame through the given encoder, or a new
        /// PNG encoder when none is given, and FileMode.Create replaces any existing file.
        /// </summary>
        public static void ToImage(this Canvas canvas, System.IO.FileInfo file, System.Windows.Media.Imaging.BitmapEncoder encoder = null)
        {
            Size size = new Size(canvas.Width, canvas.Height);
            canvas.Measure(size);
            canvas.Arrange(new Rect(size));

            RenderTargetBitmap bmp = new RenderTargetBitmap(
                (int)size.Width, (int)size.Height, 96, 96, PixelFormats.Pbgra32);
            bmp.Render(canvas);

            
            using(FileStream stream = file.Open(FileMode.Create))
            {
                encoder = encoder != null ? encoder : new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bmp));
                encoder.Save(stream);
            }
        }
    }
}
