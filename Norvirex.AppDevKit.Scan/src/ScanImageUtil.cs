/*
 * Merges the first one or two scanned page images into a single 2-in-1 image and saves it, and
 * also passes raw scanned rows straight to ScanCoreDataSaveAs to be saved as TIFF or JPEG.
 * MergeImages builds a white canvas sized either to stack the two images (FrontOnTop) or to place
 * them side by side. It draws the first image, then the second image after it, centering the
 * narrower one when stacking. The file format then follows from the color depth.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Norvirex;
using Norvirex.AppDevKit.Scan;
using Norvirex.IO;
using Norvirex.Imaging;
using static Norvirex.Imaging.BrPixels;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Provides static methods that could be useful when working with ScanCore.
    /// </summary>
    public static class ScanImageUtil
    {
        /// <summary>
        /// Returns null when the list is empty or saving fails, and filePath on success. Only the
        /// first two files are used. Errors while loading or drawing are not caught here and reach
        /// the caller.
        /// </summary>
        public static string MergeImages(List<IBrFileInfo> orgImageFiles, Scan2in1Method scan2In1Method, string filePath, int horizontalResolution, int verticalResolution, int maxColorDepth, byte[] colorColorProfile = null, byte[] monoColorProfile = null)
        {
            IBrImageFactory brImageFactory = Environment.Current.ImageFactory;
            if (orgImageFiles.Count < 1) return null;

            // Forces a collection before two full page images and the merged canvas are loaded at
            // once.
            GC.Collect();

            using (IBrImage orgImage1 = brImageFactory.CreateImageObject(orgImageFiles[0]))
            {
                // With only one file, a white image of the first image's size stands in as the
                // second page, so the output is still twice the size of one page.
                using (IBrImage orgImage2 = orgImageFiles.Count >= 2 ? brImageFactory.CreateImageObject(orgImageFiles[1]) : brImageFactory.CreateWhiteImageObject(orgImage1.Width, orgImage1.Height))
                {
                    int imgWidth = 0;
                    int imgHeight = 0;
                    // Stacking example: 1000x1400 over 1200x1400 gives a 1200x2800 canvas. Side by
                    // side, the same images give 2200x1400.
                    if (scan2In1Method == Scan2in1Method.FrontOnTop)
                    {
                        imgWidth = Math.Max(orgImage1.Width, orgImage2.Width);
                        imgHeight = orgImage1.Height + orgImage2.Height;
                    }
                    else
                    {
                        imgWidth = orgImage1.Width + orgImage2.Width;
                        imgHeight = Math.Max(orgImage1.Height, orgImage2.Height);
                    }

                    using (IBrImage imgMerge = brImageFactory.CreateWhiteImageObject(imgWidth, imgHeight))
                    {
                        BrAffineMatrix matrix = BrAffineMatrix.MakeIdentityMatrix();
                        // srcRect and matrix are reused for both draws. For each draw, the
                        // translation in matrix.Tx/Ty is kept equal to srcRect.X/Y.
                        BrRectangle srcRect = new BrRectangle(0, 0, orgImage1.Width, orgImage1.Height);

                        // 片面原稿の場合
                        if (scan2In1Method == Scan2in1Method.FrontOnTop && orgImage1.Width < orgImage2.Width)
                        {
                            // Example: widths 1000 and 1200 give an offset of (1200-1000)/2 = 100.
                            // The first image is then drawn 100 pixels in from the left.
                            srcRect.X = (orgImage2.Width - orgImage1.Width) / 2;
                            matrix.Tx = srcRect.X;
                        }

                        imgMerge.DrawTransformedImage(orgImage1, matrix, srcRect, null);

                        // Resets the position for the second image: in the row below the first
                        // image when stacking, or in the column to its right otherwise.
                        if (scan2In1Method == Scan2in1Method.FrontOnTop)
                        {
                            srcRect.X = 0;
                            srcRect.Width = orgImage2.Width;
                            srcRect.Y = orgImage1.Height;
                            srcRect.Height = orgImage2.Height;
                            matrix.Tx = srcRect.X;
                            matrix.Ty = srcRect.Y;
                            if (orgImage1.Width > orgImage2.Width)
                            {
                                // Centers a narrower second image under a wider first one. For
                                // example, widths 1200 and 1000 give an offset of 100.
                                srcRect.X = (orgImage1.Width - orgImage2.Width) / 2;
                                matrix.Tx = srcRect.X;
                            }
                        }
                        else
                        {
                            srcRect.X = orgImage1.Width;
                            srcRect.Width = orgImage2.Width;
                            srcRect.Y = 0;
                            srcRect.Height = orgImage2.Height;
                            // matrix.Ty stays 0 from the identity matrix here, because only the
                            // stacking branch changes it.
                            matrix.Tx = srcRect.X;
                        }

                        imgMerge.DrawTransformedImage(orgImage2, matrix, srcRect, null);

                        try
                        {
                            ScanCoreDataSaveAs scanCoreDataSaveAs = new ScanCoreDataSaveAs();

                            // A depth of 1 saves 1-bit TIFF, a depth of 8 saves grayscale JPEG,
                            // and any other value saves 24-bit RGB JPEG. Letter/legal resizing is
                            // switched off in every case.
                            switch (maxColorDepth)
                            {
                                case 1: //MonoBinary
                                    scanCoreDataSaveAs.Tiff(imgMerge.GetPixels(BrColorFormat.BW1).PixelsData, imgMerge.Width, imgMerge.Height, maxColorDepth, filePath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, false);
                                    break;
                                case 8: //MonoGray
                                    scanCoreDataSaveAs.Jpeg(imgMerge.GetPixels(BrColorFormat.Gray8).PixelsData, imgMerge.Width, imgMerge.Height, maxColorDepth, filePath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, false);
                                    break;
                                default: //Color or others
                                    scanCoreDataSaveAs.Jpeg(imgMerge.GetPixels(BrColorFormat.RGB888).PixelsData, imgMerge.Width, imgMerge.Height, maxColorDepth, filePath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, false);
                                    break;
                            }

                        }
                        catch
                        {
                            // Only exceptions thrown while encoding or writing the file turn into
                            // a null result.
                            return null;
                        }
                    }
                }
            }

            return filePath;
        }
        /// <summary>
        /// Saves scanned rows as a TIFF file (the Mac ADK's save step).
        /// </summary>
        public static void ScanResultSaveAsTiff(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile, byte[] monoColorProfile, bool resizeToLetterOrLegal)
        {
            // Creates a new ScanCoreDataSaveAs on each call and forwards every argument unchanged.
            new ScanCoreDataSaveAs().Tiff(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, resizeToLetterOrLegal);
        }

        /// <summary>
        /// Saves scanned rows as a JPEG file (the Mac ADK's save step).
        /// </summary>
        public static void ScanResultSaveAsJpeg(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile, byte[] monoColorProfile, bool resizeToLetterOrLegal)
        {
            // Same forwarding as the TIFF variant, but through the JPEG writer.
            new ScanCoreDataSaveAs().Jpeg(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, resizeToLetterOrLegal);
        }

        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            // Compares MIME types with ordinal string equality. Returns null when no installed
            // encoder matches.
            return ImageCodecInfo.GetImageEncoders().ToList().FirstOrDefault(i => i.MimeType == mimeType);
        }
    }
}
