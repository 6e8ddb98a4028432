/*
 * Writes the image of the first non-empty path as a single TIFF or JPEG file at outputPath, with
 * the given resolution and optional color profiles; other entries are ignored. SaveAs loads that
 * image and copies it onto a white canvas of the same size. It then reads the canvas pixels in a
 * format chosen by bitPerPixel and hands them to a ScanImageUtil save call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Scan;
using Norvirex.Imaging;
using static Norvirex.Imaging.BrPixels;
using Elravo.Functions.ADK;
using IBrFileInfo = Norvirex.IO.IBrFileInfo;

namespace Elravo.ADK
{
    public class ADKScanCoreDataSaveAs : IADKScanCoreDataSaveAs
    {
        public void SaveAs(List<(string, int)> filePaths, int bitPerPixel, string outputPath, int horizontalResolution,
            int verticalResolution, byte[] colorColorProfile = null, byte[] monoColorProfile = null,
            bool resizeToLetterOrLegal = false)
        {
            var files = new List<IBrFileInfo>();
            files.AddRange(filePaths.Where(s => !string.IsNullOrEmpty(s.Item1))
                .Select(f => Norvirex.Environment.Current.FileSystem.CreateBrFileInfo(f.Item1)));
            if (files.Count < 1)
            {
                // With no non-empty path, nothing is written and no output file is produced.
                return;
            }

            GC.Collect();

            var target = Norvirex.Environment.Current.ImageFactory.CreateImageObject(files[0]);

            using (var image = Norvirex.Environment.Current.ImageFactory.CreateWhiteImageObject(target.Width, target.Height))
            {
                BrAffineMatrix affineMatrix = BrAffineMatrix.MakeIdentityMatrix();
                BrRectangle srcRect = new BrRectangle(0, 0, target.Width, target.Height);
                // The identity matrix and a source rectangle covering the whole image draw it
                // unscaled at the origin, so the canvas ends up as a copy over white.
                image.DrawTransformedImage(target, affineMatrix, srcRect, null);

                // 1 bit saves a TIFF from CMYK32x8 pixels, 8 saves a JPEG from Gray8 pixels, and
                // 24 or any other value, such as 16, saves a JPEG from RGBx32x8 pixels.
                // bitPerPixel itself is passed through unchanged.
                switch (bitPerPixel)
                {
                    case 1:
                        ScanImageUtil.ScanResultSaveAsTiff(image.GetPixels(BrColorFormat.CMYK32x8).PixelsData,
                            image.Width, image.Height, bitPerPixel,
                            outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, resizeToLetterOrLegal);
                        break;
                    case 8:
                        ScanImageUtil.ScanResultSaveAsJpeg(image.GetPixels(BrColorFormat.Gray8).PixelsData,
                            image.Width, image.Height, bitPerPixel,
                            outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, resizeToLetterOrLegal);
                        break;
                    case 24:
                    default:
                        ScanImageUtil.ScanResultSaveAsJpeg(image.GetPixels(BrColorFormat.RGBx32x8).PixelsData,
                            image.Width, image.Height, bitPerPixel,
                            outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, resizeToLetterOrLegal);
                        break;
                }
            }
        }
    }
}
