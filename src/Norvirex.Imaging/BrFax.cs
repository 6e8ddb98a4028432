// Norvirex.Imaging fax pages (written from 043's and 001's calls): fax page parameters and the platform-neutral fax image creator.
using System;
using System.Collections.Generic;
using Norvirex.Common.Device;
using Norvirex.IO;

namespace Norvirex.Common.Device
{
    /// <summary>
    /// Orientation of printed or faxed pages; Portrait/Landscape are the fax callers' spellings.
    /// </summary>
    public enum FenveNiaOrientation
    {
        FenveNiaOrientationPortrait,
        FenveNiaOrientationLandscape,
        FenveNiaOrientationAutoPortraitLandscape,
        Portrait = FenveNiaOrientationPortrait,
        Landscape = FenveNiaOrientationLandscape,
    }

    /// <summary>
    /// Standard is 200x100 dpi, Fine 200x200 dpi.
    /// </summary>
    public enum BrFaxResolution
    {
        Standard,
        Fine,
    }

    public enum BrFaxScaling
    {
        /// <summary>
        /// Fit the image on the page as it stands.
        /// </summary>
        Shrink,

        /// <summary>
        /// Turn a landscape image a quarter before fitting it.
        /// </summary>
        Rotate,
    }

    public enum BrFaxImageBinarizationPattern
    {
        Simple,
        Halftone,
    }

    public class BrFaxImageParameters
    {
        /// <summary>
        /// Grey level (0..255) below which a pixel turns black.
        /// </summary>
        public int BWThreshold { get; set; } = 128;
        public BrMediaSize PaperSize { get; set; } = BrMediaSize.Iso_A4_210x297mm;
        public BrFaxResolution Quality { get; set; }
        public BrFaxScaling Scale { get; set; }
        public FenveNiaOrientation Orientation { get; set; }
        public BrFaxImageBinarizationPattern BinarizationPattern { get; set; }

        public int XDpi => 200;

        public int YDpi => Quality == BrFaxResolution.Fine ? 200 : 100;
    }
}

namespace Norvirex.Imaging
{
    /// <summary>
    /// The line at the top of each faxed page.
    /// </summary>
    public class BrFaxImageHeaderInfo
    {
        public string Date { get; set; } = string.Empty;
        public string SenderAddress { get; set; } = string.Empty;
        public string SenderName { get; set; } = string.Empty;
        public string Page { get; set; } = string.Empty;
    }

    /// <summary>
    /// A fax paper: its size in millimetres.
    /// </summary>
    public class BrFaxPaper
    {
        public BrSizeF PaperSize { get; set; }
    }

    public interface IBrFaxImageCreator
    {
        /// <summary>
        /// The black-and-white page as it is sent, with its header line.
        /// </summary>
        IBrImage CreateFaxImage(IBrFileInfo source, BrFaxImageParameters parameters, BrFaxImageHeaderInfo header);

        /// <summary>
        /// The page fitted into width x height pixels, saved in cacheDir.
        /// </summary>
        IBrFileInfo CreateFaxImagePreview(IBrFileInfo source, BrFaxImageParameters parameters, BrFaxImageHeaderInfo header, int width, int height, IBrDirectoryInfo cacheDir);

        /// <summary>
        /// The paper (mm) and the area (inches) that the image is drawn in, below the header line.
        /// </summary>
        Tuple<BrFaxPaper, BrSizeF> GetImagingInfo(BrFaxImageParameters parameters, BrFaxImageHeaderInfo header);
    }

    /// <summary>
    /// Lays a source image out on a fax page and binarizes it; the platform draws the header and the simple
    /// threshold binarization.
    /// </summary>
    public abstract class AbstractBrFaxImageCreator : IBrFaxImageCreator
    {
        /// <summary>
        /// Height of the header line in inches.
        /// </summary>
        protected const double HeaderInch = 0.16;

        protected abstract IBrImage CreateSimpleBinarizedFaxImage(IBrImage faxBaseImage, int bwThreshold);

        /// <summary>
        /// The header drawn width pixels wide, and its height in pixels.
        /// </summary>
        protected abstract Tuple<IBrImage, float> CreateCustomHeader(int width, BrFaxImageHeaderInfo headerInfo, float fontScaleY);

        public Tuple<BrFaxPaper, BrSizeF> GetImagingInfo(BrFaxImageParameters parameters, BrFaxImageHeaderInfo header)
        {
            var mm = BrInchSize.GetMillimeterSize(parameters.PaperSize);
            var inch = BrInchSize.GetInchSize(parameters.PaperSize);
            double headerInch = header != null ? HeaderInch : 0;
            return Tuple.Create(new BrFaxPaper { PaperSize = mm }, new BrSizeF(inch.Width, inch.Height - headerInch));
        }

        public IBrImage CreateFaxImage(IBrFileInfo source, BrFaxImageParameters p, BrFaxImageHeaderInfo header)
        {
            var factory = Norvirex.Environment.Current.ImageFactory;
            var inch = BrInchSize.GetInchSize(p.PaperSize);
            int width = (int)Math.Round(inch.Width * p.XDpi);
            int height = (int)Math.Round(inch.Height * p.YDpi);
            IBrImage headerImage = null;
            int headerHeight = 0;
            if (header != null)
            {
                var made = CreateCustomHeader(width, header, (float)p.YDpi / p.XDpi);
                headerImage = made.Item1;
                headerHeight = (int)Math.Ceiling(made.Item2);
            }

            var page = factory.CreateWhiteImageObject(width, height);
            using (var src = factory.CreateImageObject(source))
            {
                // the source is taken as square pixels; the page's y resolution may be half the x one
                double areaW = width, areaH = (height - headerHeight) * (double)p.XDpi / p.YDpi;
                bool turn = p.Scale == BrFaxScaling.Rotate && (src.Width > src.Height) != (areaW > areaH);
                double w = turn ? src.Height : src.Width, h = turn ? src.Width : src.Height;
                double s = Math.Min(areaW / w, areaH / h);
                var m = turn ? BrAffineMatrix.Rotation(90).Concat(BrAffineMatrix.Translation(src.Height, 0)) : new BrAffineMatrix();
                m = m.Concat(BrAffineMatrix.Scale(s, s * p.YDpi / p.XDpi))
                    .Concat(BrAffineMatrix.Translation((areaW - w * s) / 2, headerHeight));
                page.DrawTransformedImage(src, m);
            }

            if (headerImage != null)
            {
                using (headerImage)
                {
                    page.DrawTransformedImage(headerImage, new BrAffineMatrix());
                }
            }

            IBrImage binarized = p.BinarizationPattern == BrFaxImageBinarizationPattern.Halftone ? Halftone(page) : CreateSimpleBinarizedFaxImage(page, p.BWThreshold);
            if (!ReferenceEquals(binarized, page))
            {
                page.Dispose();
            }

            return binarized;
        }

        public IBrFileInfo CreateFaxImagePreview(IBrFileInfo source, BrFaxImageParameters parameters, BrFaxImageHeaderInfo header, int width, int height, IBrDirectoryInfo cacheDir)
        {
            var factory = Norvirex.Environment.Current.ImageFactory;
            using (var page = CreateFaxImage(source, parameters, header))
            {
                // back to square pixels, fitted into the preview box
                double pw = page.Width, ph = page.Height * (double)parameters.XDpi / parameters.YDpi;
                double s = Math.Min(width / pw, height / ph);
                using (var preview = factory.CreateWhiteImageObject(Math.Max(1, (int)(pw * s)), Math.Max(1, (int)(ph * s))))
                {
                    preview.DrawTransformedImage(page, BrAffineMatrix.Scale(s, s * parameters.XDpi / parameters.YDpi));
                    var file = cacheDir.CreateNewFile("FaxPreview_" + System.IO.Path.GetRandomFileName() + ".png");
                    preview.SaveTo(file, BrImageFormat.PNG);
                    return file;
                }
            }
        }

        /// <summary>
        /// Ordered (4x4 Bayer) dithering of the page's grey levels.
        /// </summary>
        private static IBrImage Halftone(IBrImage page)
        {
            int[] bayer = { 0, 8, 2, 10, 12, 4, 14, 6, 3, 11, 1, 9, 15, 7, 13, 5 };
            var gray = page.CreateGray8Pixels();
            for (int y = 0; y < gray.Height; y++)
            {
                for (int x = 0; x < gray.Width; x++)
                {
                    int i = y * gray.BytesPerRow + x;
                    int threshold = (bayer[(y & 3) * 4 + (x & 3)] * 16) + 8;
                    gray.PixelsData[i] = gray.PixelsData[i] < threshold ? (byte)0 : (byte)255;
                }
            }

            return Norvirex.Environment.Current.ImageFactory.CreateImageObject(gray);
        }
    }

    /// <summary>
    /// The fax image creator of this platform: threshold binarization, and the header drawn with a system font.
    /// </summary>
    internal class SharpBrFaxImageCreator : AbstractBrFaxImageCreator
    {
        protected override IBrImage CreateSimpleBinarizedFaxImage(IBrImage faxBaseImage, int bwThreshold)
        {
            var gray = faxBaseImage.CreateGray8Pixels();
            for (int i = 0; i < gray.PixelsData.Length; i++)
            {
                gray.PixelsData[i] = gray.PixelsData[i] < bwThreshold ? (byte)0 : (byte)255;
            }

            return Norvirex.Environment.Current.ImageFactory.CreateImageObject(gray);
        }

        protected override Tuple<IBrImage, float> CreateCustomHeader(int width, BrFaxImageHeaderInfo headerInfo, float fontScaleY)
        {
            int height = Math.Max(1, (int)Math.Round(HeaderInch * 200 * fontScaleY));
            // the date and sender address are set apart on the left, as the Mac creator draws them
            var pixels = BrFaxHeaderText.Draw(width, height, (float)(HeaderInch * 200), fontScaleY,
                " " + headerInfo.Date + "        " + headerInfo.SenderAddress, headerInfo.SenderName, headerInfo.Page);
            return Tuple.Create(Norvirex.Environment.Current.ImageFactory.CreateImageObject(pixels), (float)height);
        }
    }
}
