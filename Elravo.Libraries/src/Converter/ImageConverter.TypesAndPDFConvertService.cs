using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using static Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.WinDesktop.Util;
using RotateDegree = Elravo.Common.Descriptor.element.InputFileInfo.Types.RotateDegree;

namespace Elravo.Libraries.Converter
{
    /// <summary>
    /// Image conversion class
    /// </summary>
    public partial class ImageConverter : ErrorBase, IImageConverter
    {
        /// <summary>
        /// List of supported file formats for input
        /// </summary>
        public static readonly List<FileType> supportedInput = new List<FileType>
        {
            FileType.BMP,
            FileType.GIF,
            FileType.JPEG,
            FileType.PNG,
            FileType.TIFF
        };

        /// <summary>
        /// List of supported file formats for output
        /// </summary>
        public static readonly List<FileType> supportedOutput = new List<FileType>
        {
            FileType.BMP,
            FileType.JPEG,
            FileType.PNG,
            FileType.TIFF,
            FileType.PDF
        };

        /// <summary>
        /// List of supported file formats for output with CSDK
        /// </summary>
        public static readonly List<FileType> supportedOutputWithCSDK = new List<FileType>
        {
            FileType.BMP,
            FileType.JPEG,
            FileType.PNG,
            FileType.TIFF,
            FileType.PDF,
            FileType.TXT,
            FileType.HTML,
            FileType.RTF,
            FileType.PDFA
        };

        /// <summary>
        /// List of supported file formats for input with CSDK
        /// </summary>
        public static readonly List<FileType> supportedInputWithCSDK = new List<FileType>
        {
            FileType.BMP,
            FileType.GIF,
            FileType.JPEG,
            FileType.PNG,
            FileType.TIFF
        };

        /// <summary>
        /// List of languages supported by OCR
        /// </summary>
        private static List<string> OCRSupportLanguages = new List<string>
        {
            "ja", "en", "fr", "de", "it", "es", "pt", "nl", "nb", "sv", "da", "zh-cn", "ru", "cs", "hu", "pl",
            "fi", "zh-tw", "bg", "ro", "sk", "ko", "tr", "id", "th", "pt-BR", "uk", "sl", "sr", "hr", "vi"
        };

        #region internal struct

        /// <summary>
        /// image information structure
        /// </summary>
        public struct ImageInfo
        {
            /// <summary>
            /// image width
            /// </summary>
            public uint Width { get; set; }

            /// <summary>
            /// image height
            /// </summary>
            public uint Height { get; set; }

            /// <summary>
            /// resolution (width)
            /// </summary>
            public uint ResolutionX { get; set; }

            /// <summary>
            /// resolution (height)
            /// </summary>
            public uint ResolutionY { get; set; }

            /// <summary>
            /// image format (NativeMethods.IMGFILE_FORMAT)
            /// </summary>
            public int Format { get; set; }

            internal NativeMethods.IMGFILE_INFO GetImageFileInfo()
            {
                return new NativeMethods.IMGFILE_INFO
                {
                    nFileFormat = Format,
                    dwImgPixelX = Width,
                    dwImgPixelY = Height,
                    dwResoX = ResolutionX,
                    dwResoY = ResolutionY
                };
            }
        }

        /// <summary>
        /// structure for image files
        /// </summary>
        public struct FileImage
        {
            /// <summary>
            /// File Path
            /// </summary>
            public string Path { get; set; }
            public ImageInfo ImageInfo { get; set; }
            public MetadataSetting Metadata { get; set; }
        }

        #endregion

        private class ImageSourceContainer
        {
            internal List<InputFileInfo> intputFiles { get; set; }

            public ImageSourceContainer()
            {
                intputFiles = new List<InputFileInfo>();
            }
        }

        #region Private method

        /// <summary>
        /// Returns the first archive entry of the first embedded resource whose name contains the
        /// given text. The entry is copied into a new memory stream rewound to the start, which the
        /// caller owns. Any failure, including no matching resource, returns null.
        /// </summary>
        internal static MemoryStream GetEmbeddedFontMemoryStream(string resourceFileName)
        {
            try
            {
                var assm = System.Reflection.Assembly.GetExecutingAssembly();
                var resourceNames = assm.GetManifestResourceNames();
                var embeddedFileName =
                    resourceNames.First(name => name.Contains(resourceFileName));
                using (Stream rs = assm.GetManifestResourceStream(embeddedFileName))
                {
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'ZipArchive' is unsupported on: 'ios', 'maccatalyst', 'tvos'
                    using (var archive = new System.IO.Compression.ZipArchive(rs, System.IO.Compression.ZipArchiveMode.Read))
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'ZipArchive' is unsupported on: 'ios', 'maccatalyst', 'tvos'
                    {
                        using (var entryStream = archive.Entries?.First()?.Open())
                        {
                            var retStream = new MemoryStream();
                            entryStream.CopyTo(retStream);
                            retStream.Seek(0, SeekOrigin.Begin);
                            return retStream;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// When no compare value is used, any non-empty source counts as a match. Otherwise the
        /// trimmed compare value is matched without regard to case, either exactly or as a
        /// substring. A compare value that is blank after trimming never matches.
        /// </summary>
        internal static bool IsStringMatched(string sourceValue, string compareValue,
            StringCompareType compareType, bool shouldUseCompareValue)
        {
            if (shouldUseCompareValue)
            {
                var targetOption = compareValue.Trim();
                if (string.IsNullOrEmpty(targetOption))
                {
                    //I think that both empty means unmatch (meaning not successful to make up file path at all).
                    return false;
                }

#pragma warning disable IDE0066 // Disable "can use switch"
                if (compareType == StringCompareType.FULL_MATCH)
                {
                    // Ordinal comparison ignores the current culture, so results do not change
                    // with the user's locale.
                    return sourceValue.Equals(targetOption, StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    return sourceValue.IndexOf(targetOption, StringComparison.OrdinalIgnoreCase) >= 0;
                }
#pragma warning restore IDE0066
            }
            else
            {
                return !string.IsNullOrEmpty(sourceValue);
            }
        }
        #endregion

        /// <summary>
        /// Make the black and white reverse.
        /// </summary>
        /// <param name="filePath">The output file path</param>
        /// <returns></returns>
        public async Task<bool> ConvertTiffToInvertBlackAndWhite(string filePath)
        {
            try
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Trace, "Start Invert BlackAndWhite", LogOutput.TypeMethodTrace, null, LogOutput.oc(filePath)).ConfigureAwait(false);
                var resultOfInvertBlackAndWhite = false;
                // The working copy sits beside the source with a random name and the same
                // extension, so it is on the same volume. It is deleted only on success; on any
                // failure it stays on disk.
                var outputWorkingFilePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetRandomFileName() + Path.GetExtension(filePath));

                // Options taken from the first frame of the original are reused when the inverted
                // image is written back, so that frame's settings carry over to the result. They
                // stay null when the file has no frames or no frame options.
                Aspose.Imaging.ImageOptions.TiffOptions tiff = null;
                using (var firstTiffImage = (Aspose.Imaging.FileFormats.Tiff.TiffImage)Aspose.Imaging.Image.Load(filePath))
                {
                    if (firstTiffImage.Frames.Count() > 0 && firstTiffImage.Frames[0].FrameOptions != null)
                    {
                        tiff = firstTiffImage.Frames[0].FrameOptions;
                        // Setting rows per strip to the largest value means each page can fit in
                        // one strip when it is saved again.
                        tiff.RowsPerStrip = 65535; //Max value of uint16
                    }
                }

                // Only 1-bit indexed pages are inverted. Any other pixel format writes no working
                // file, so the load below throws and the method logs the error and returns false.
                using (var firstOMPDFBitmapImage = (Bitmap)Image.FromFile(filePath))
                {
                    if (firstOMPDFBitmapImage.PixelFormat == PixelFormat.Format1bppIndexed)
                    {
                        var bmpdata =
                            firstOMPDFBitmapImage.LockBits(
                                new System.Drawing.Rectangle(0, 0, firstOMPDFBitmapImage.Width, firstOMPDFBitmapImage.Height),
                                ImageLockMode.ReadWrite, firstOMPDFBitmapImage.PixelFormat);
                        // Stride is taken as an absolute value because bottom-up bitmaps report a
                        // negative stride. Each row is padded to 4 bytes, so a 100-pixel-wide page
                        // uses 16 bytes per row, and 10 rows give 160 bytes.
                        var numberBytes = Math.Abs(bmpdata.Stride) * firstOMPDFBitmapImage.Height;
                        var data = new byte[numberBytes];
                        Marshal.Copy(bmpdata.Scan0, data, 0, numberBytes);
                        for (int i = 0; i < numberBytes; i++)
                        {
                            // For a byte, 255 minus the value flips every bit, so 0xF0 becomes
                            // 0x0F. Each pixel changes between palette index 0 and 1, and the row
                            // padding bits are flipped as well.
                            data[i] = (byte)(255 - data[i]);
                        }

                        Marshal.Copy(data, 0, bmpdata.Scan0, numberBytes);

                        firstOMPDFBitmapImage.UnlockBits(bmpdata);
                        var frameCount = firstOMPDFBitmapImage.GetFrameCount(FrameDimension.Page);
                        if (frameCount <= 1)
                        {
                            // Saving with RawFormat keeps the container format of the source instead
                            // of the default PNG.
                            firstOMPDFBitmapImage.Save(outputWorkingFilePath, firstOMPDFBitmapImage.RawFormat);
                        }
                        else
                        {
                            // Later pages are read from a second copy of the file, inverted and
                            // appended to the working file after the first page.
                            var tiffEncoder = ImageCodecInfo.GetImageEncoders().First(ici => ici.FormatID == ImageFormat.Tiff.Guid);
                            using (var saveParams = new EncoderParameters(1))
                            using (var otherPages = (Bitmap)Image.FromFile(filePath))
                            {
                                saveParams.Param[0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
                                firstOMPDFBitmapImage.Save(outputWorkingFilePath, tiffEncoder, saveParams);
                                saveParams.Param[0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);
                                for (int page = 1; page < frameCount; page++)
                                {
                                    otherPages.SelectActiveFrame(FrameDimension.Page, page);
                                    InvertOneBitPixels(otherPages);
                                    firstOMPDFBitmapImage.SaveAdd(otherPages, saveParams);
                                }
                                saveParams.Param[0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.Flush);
                                firstOMPDFBitmapImage.SaveAdd(saveParams);
                            }
                        }
                    }
                }

                using (var secondTiffImage = (Aspose.Imaging.FileFormats.Tiff.TiffImage)Aspose.Imaging.Image.Load(outputWorkingFilePath))
                {
                    if (secondTiffImage.Frames.Count() > 0 && secondTiffImage.Frames[0].FrameOptions != null)
                    {
                        // The original file is overwritten only after the inverted working copy
                        // loads and has a usable first frame.
                        secondTiffImage.Save(filePath, tiff);
                        resultOfInvertBlackAndWhite = true;
                    }
                }

                if (resultOfInvertBlackAndWhite)
                {
                    File.Delete(outputWorkingFilePath);
                }

                return resultOfInvertBlackAndWhite;
            }
            catch (Exception ex)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Error, "InvertBlackAndWhite failed: " + ex.Message, LogOutput.TypeCritical, null, LogOutput.oc(filePath)).ConfigureAwait(false);
                return false;
            }
        }

#if IMAGECONVERTER_OTHER_VERSION // another version of DigitalImprinter (ImageConverter.ConvertErrorAndDigitalImprinter.cs holds the built one); it needs a DigitalImprinter class that exists nowhere
        /// <summary>
        /// This function adds an imprinter to the TIFF-format image document.
        /// </summary>
        /// <param name="filePath">The TIFF file path within which this function adds the imprint.</param>
        /// <param name="param">Parameter</param>
        /// <returns>true : success, false : failed</returns>
        public async Task<bool> DigitalImprinter(string filePath, DigitalImprinterParam param)
        {
            // A digital imprint is applied to a TIFF in place, and the file at the path is
            // replaced. Colour profile buffers are allocated in unmanaged memory here and must be
            // freed before every return. Each free is guarded by a zero check and followed by a
            // reset, so running a release block twice does nothing.
            await LogOutput.LogWriteAsync(LogOutput.Event.Debug, "", LogOutput.TypeMethodTrace, null, LogOutput.oc(filePath, param)).ConfigureAwait(false);

            var digitalImprinter = new DigitalImprinter(param);

            NativeMethods.COLOR_PROFILE profile = new NativeMethods.COLOR_PROFILE();
            profile.color.lpData = IntPtr.Zero;
            profile.mono.lpData = IntPtr.Zero;

            // The profile is set only when both the colour and the monochrome profiles are
            // present; if either is null, both pointers stay zero.
            if (param.ExtraColorProfile != null && param.ExtraColorProfile.colorColorProfile != null && param.ExtraColorProfile.monoColorProfile != null)
            {
                profile.color.dwSize = (uint)param.ExtraColorProfile.colorColorProfile.Length;
                profile.color.lpData = Marshal.AllocHGlobal((int)profile.color.dwSize);
                Marshal.Copy(param.ExtraColorProfile.colorColorProfile, 0, profile.color.lpData,
                    param.ExtraColorProfile.colorColorProfile.Length);

                profile.mono.dwSize = (uint)param.ExtraColorProfile.monoColorProfile.Length;
                profile.mono.lpData = Marshal.AllocHGlobal((int)profile.mono.dwSize);
                Marshal.Copy(param.ExtraColorProfile.monoColorProfile, 0, profile.mono.lpData,
                    param.ExtraColorProfile.monoColorProfile.Length);
            }

            //Get TIFF info
            var sourceImage = Image.FromFile(filePath);
            var tiff = sourceImage.GetTiffInfo();
            sourceImage.Dispose();
            // The number of samples per pixel decides whether the colour or the monochrome set of
            // settings is used for every later step.
            var fullColorMode = digitalImprinter.IsFullColorMode(tiff.dataSamplePerPixel);

            var binarizeImage = fullColorMode ? param.BinarizeColorImage : param.BinarizeMonochromeImage;
            var binarizeValue = fullColorMode ? Converter.binarizeColorImageValue : Converter.binarizeMonochromeImageValue;

            var (removeTextInImage, removeTextDensity) = fullColorMode ? (param.RemoveTextInColorImage, param.RemoveTextDensityInColorImage)
                                                         : (param.RemoveTextInMonochromeImage, param.RemoveTextDensityInMonochromeImage);

            // One branch picks all eight shadow settings, so colour and monochrome values are
            // never mixed.
            var (shadowEnabled, shadowDensity, shadowPos, distance, density, minInnerWidth, areaMax, useBuiltInShadow)
                = fullColorMode ?
                (
                    param.IsShadowEnabledInColorImage,
                    param.ShadowDensityInColorImage,
                    Converter.shadowPositionInColorImageValue,
                    Converter.shadowDistanceInColorImageValue,
                    Converter.shadowDensityInColorImageValue,
                    Converter.minInnerWidthInColorImageDefault,
                    Converter.areaMaxInColorImageValue,
                    param.UseBuiltInProgramForShadowInColorImage
                )
                    :
                (
                    param.IsShadowEnabledInMonochromeImage,
                    param.ShadowDensityInMonochromeImage,
                    Converter.shadowPositionInMonochromeImageValue,
                    Converter.shadowDistanceInMonochromeImageValue,
                    Converter.shadowDensityInMonochromeImageValue,
                    Converter.minInnerWidthInMonochromeImageDefault,
                    Converter.areaMaxInMonochromeImageValue,
                    param.UseBuiltInProgramForShadowInMonochromeImage
                );

            //Process image data.
            if (!digitalImprinter.Convert(tiff.dataBuffers, binarizeImage, binarizeValue,
                    removeTextInImage, removeTextDensity, shadowEnabled, shadowDensity, shadowPos,
                    distance, density, minInnerWidth, areaMax, useBuiltInShadow, false, profile))
            {
                return false;
            }

            Bitmap bitmap = null;
            // The bitmap reads pixels straight from the pinned buffer without copying. The buffer
            // must stay pinned until the save has finished.
            if (tiff.rasterType == Converter.rasterTypeChunky)
            {
                //Create the bitmap image from the converted image data.
                GCHandle ghandle = GCHandle.Alloc(tiff.dataBuffers, GCHandleType.Pinned);
                try
                {
                    bitmap = new Bitmap(tiff.imageWidth, tiff.imageHeight, tiff.imageWidth * 3, PixelFormat.Format24bppRgb, ghandle.AddrOfPinnedObject());

                    //Save Tiff data to the original file
                    bitmap.Save(filePath, ImageFormat.Tiff);
                }
                finally
                {
                    bitmap?.Dispose();
                    ghandle.Free();
                }
            }
            else if (tiff.rasterType == Converter.rasterTypePlanar)
            {
                using (var bmp = new System.Drawing.Bitmap(filePath))
                {
                    // Planar data is written only when the decoded file has the same dimensions as
                    // the TIFF info; otherwise the method logs InvalidImageLength and fails.
                    if (bmp.Width == tiff.imageWidth && bmp.Height == tiff.imageHeight)
                    {
                        //Create Grayscale tiff image
                        var tiffCodecs = ImageCodecInfo.GetImageEncoders();
                        var imageCodecInfo = tiffCodecs.Where(ici => ici.FormatID == ImageFormat.Tiff.Guid).FirstOrDefault();
                        EncoderParameters encodeParams = new EncoderParameters(1);
                        // Single-page output is encoded with CCITT Group 4 compression.
                        encodeParams.Param[0] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
                        int savedPageCount = 0;

                        Bitmap tiffImage = null;

                        try
                        {
                            // Each pass takes one row of imageWidth bytes. For example, a
                            // 2000-pixel-wide page with imageLength 6,000,000 runs 3000 passes.
                            for (int index = 0; index < tiff.imageLength; index += tiff.imageWidth)
                            {
                                //Create the grayscale bitmap image from the converted image data.
                                var dataBuffersArray = new byte[tiff.imageWidth];
                                Array.Copy(tiff.dataBuffers, index, dataBuffersArray, 0, tiff.imageWidth);

                                //Create binarize data
                                var dataBinarizeBuffersArray = digitalImprinter.Convert(tiff.dataBuffers, binarizeImage, binarizeValue,
                                removeTextInImage, removeTextDensity, shadowEnabled, shadowDensity, shadowPos,
                                distance, density, minInnerWidth, areaMax, useBuiltInShadow, false);

                                GCHandle ghandleForGray = GCHandle.Alloc(dataBuffersArray, GCHandleType.Pinned);
                                // Each row is wrapped as a 1-pixel-high 8-bit indexed bitmap over
                                // the pinned row copy.
                                Bitmap bitmap4Tiff = new Bitmap(tiff.imageWidth, 1, tiff.imageWidth, PixelFormat.Format8bppIndexed, ghandleForGray.AddrOfPinnedObject());

                                GCHandle ghandleTiffImage = GCHandle.Alloc(tiffImage, GCHandleType.Normal);
                                GCHandle ghandlebitmap4Tiff = GCHandle.Alloc(bitmap4Tiff, GCHandleType.Normal);

                                //Save Tiff data to the original file
                                using (var ms = new MemoryStream())
                                {
                                    // The first row creates the file through GDI+ with the
                                    // resolution and CCITT4 options. Later rows go through the WPF
                                    // TIFF encoder instead.
                                    if (tiffImage == null)
                                    {
                                        bitmap4Tiff.Save(ms, ImageFormat.Tiff);
                                        tiffImage = (Bitmap)System.Drawing.Image.FromStream(ms);
                                        //Set Resolution
                                        var resolutionXValue = param.ExtraOption == null ? tiff.resolutionX : param.ExtraOption.ResolutionX;
                                        var resolutionYValue = param.ExtraOption == null ? tiff.resolutionY : param.ExtraOption.ResolutionY;
                                        tiffImage.SetResolution(resolutionXValue, resolutionYValue);

                                        tiffImage?.Save(filePath, imageCodecInfo, encodeParams);

                                        savedPageCount += 1;
                                    }
                                    else
                                    {
                                        System.IntPtr pixel = bitmap4Tiff.GetHbitmap();
                                        System.IntPtr mask = IntPtr.Zero;
                                        BitmapSource bmpSrc = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(pixel, mask, System.Windows.Int32Rect.Empty, null);
                                        var bmpCodec = new TiffBitmapEncoder();
                                        bmpCodec.Frames.Add(BitmapFrame.Create(bmpSrc));
                                        savedPageCount += 1;
                                        // File.Create truncates any existing file before the
                                        // encoder writes to it.
                                        using (Stream stream = File.Create(filePath))
                                        {
                                            bmpCodec.Save(stream);
                                        }
                                        DeleteGdiObject(pixel);
                                    }
                                }

                                ghandleTiffImage.Free();
                                ghandlebitmap4Tiff.Free();
                                bitmap4Tiff.Dispose();
                                ghandleForGray.Free();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Every exception, an ArgumentException included, is logged as
                            // critical and returns false.
                            switch (ex.GetType().ToString())
                            {
                                //Since the reach limit of file size in a certain amount of writing, and closing is also display failure.
                                default:
                                    await LogOutput.LogWriteAsync(LogOutput.Event.Critical, ex.Message, LogOutput.TypeMethodTrace, null, LogOutput.oc(filePath)).ConfigureAwait(false);
                                    return false;
                                case "System.ArgumentException":
                                    goto default;
                            }
                        }
                        finally
                        {
                            ///Free memory
                            if (profile.color.lpData != IntPtr.Zero)
                            {
                                Marshal.FreeHGlobal(profile.color.lpData);
                                profile.color.lpData = IntPtr.Zero;
                            }

                            if (profile.mono.lpData != IntPtr.Zero)
                            {
                                Marshal.FreeHGlobal(profile.mono.lpData);
                                profile.mono.lpData = IntPtr.Zero;
                            }
                        }
                    }
                    else
                    {
                        await LogOutput.LogWriteAsync(LogOutput.Event.Critical, "imageWidth and imageHeight don't match buffer length.", LogOutput.TypeMethodTrace,
                           ErrorManager.MakeErrorInfo(CommonCoreErrorReason.InvalidImageLength), LogOutput.oc(filePath)).ConfigureAwait(false);
                        return false;
                    }
                }
            }
            else
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.Critical, "rasterType is invalid", LogOutput.TypeMethodTrace,
                    ErrorManager.MakeErrorInfo(CommonCoreErrorReason.InvalidRasterType), LogOutput.oc(filePath)).ConfigureAwait(false);
                return false;
            }
            ///Free memory
            if (profile.color.lpData != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(profile.color.lpData);
                profile.color.lpData = IntPtr.Zero;
            }

            if (profile.mono.lpData != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(profile.mono.lpData);
                profile.mono.lpData = IntPtr.Zero;
            }
            return true;

        }

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteGdiObject(IntPtr hObject);
#endif

        /// <summary>
        /// Flips every bit of the active frame when it is 1-bit indexed.
        /// </summary>
        private static void InvertOneBitPixels(Bitmap page)
        {
            if (page.PixelFormat != PixelFormat.Format1bppIndexed)
            {
                return;
            }
            var bmpdata = page.LockBits(new System.Drawing.Rectangle(0, 0, page.Width, page.Height),
                ImageLockMode.ReadWrite, page.PixelFormat);
            var numberBytes = Math.Abs(bmpdata.Stride) * page.Height;
            var data = new byte[numberBytes];
            Marshal.Copy(bmpdata.Scan0, data, 0, numberBytes);
            for (int i = 0; i < numberBytes; i++)
            {
                data[i] = (byte)(255 - data[i]);
            }
            Marshal.Copy(data, 0, bmpdata.Scan0, numberBytes);
            page.UnlockBits(bmpdata);
        }

        /// <summary>
        /// The bytes are copied into an 8-bit grey WPF bitmap source.
        /// </summary>
        private BitmapSource CreateTrueGrayBitmapSourceFromBytes(
    byte[] bytes, int bitmapWidth, int bitmapHeight, int xdpi, int ydpi)
        {
            int verticalSize = bitmapHeight;
            // Rows are padded to a multiple of 4 bytes, so a width of 10 gives a stride of 12. The
            // buffer must then hold 12 × height bytes.
            int horizontalSize = ((bitmapWidth / 4) + ((bitmapWidth % 4 != 0) ? 1 : 0)) * 4;

            BitmapSource bmpSource = BitmapSource.Create(
                bitmapWidth, bitmapHeight,
                xdpi, ydpi,
                System.Windows.Media.PixelFormats.Gray8, null,
                bytes, horizontalSize);
            return bmpSource;
        }

        /// <summary>
        /// Maps each supported rotation to its GDI+ flag. A degree missing from the map throws on
        /// lookup.
        /// </summary>
        private static readonly Dictionary<RotateDegree, System.Drawing.RotateFlipType> rotateDictionary = new Dictionary<RotateDegree, System.Drawing.RotateFlipType>
        {
            {RotateDegree.RotateDegree0, System.Drawing.RotateFlipType.RotateNoneFlipNone},
            {RotateDegree.RotateDegree90, System.Drawing.RotateFlipType.Rotate90FlipNone},
            {RotateDegree.RotateDegree180, System.Drawing.RotateFlipType.Rotate180FlipNone},
            {RotateDegree.RotateDegree270, System.Drawing.RotateFlipType.Rotate270FlipNone}
        };

        /// <summary>
        /// Holds the same mapping for Aspose rotations and must stay in step with the GDI+ table.
        /// </summary>
        private static readonly Dictionary<RotateDegree, Aspose.Imaging.RotateFlipType> asposeRotateDictionary = new Dictionary<RotateDegree, Aspose.Imaging.RotateFlipType>
        {
            {RotateDegree.RotateDegree0, Aspose.Imaging.RotateFlipType.RotateNoneFlipNone},
            {RotateDegree.RotateDegree90, Aspose.Imaging.RotateFlipType.Rotate90FlipNone},
            {RotateDegree.RotateDegree180, Aspose.Imaging.RotateFlipType.Rotate180FlipNone},
            {RotateDegree.RotateDegree270, Aspose.Imaging.RotateFlipType.Rotate270FlipNone}
        };
        #region Private Method
        /// <summary>
        /// The extensions are given without a leading dot. PdfA has no entry here.
        /// </summary>
        private static Dictionary<FileType, string> ImageFileExtensionDic =
            new Dictionary<FileType, string>()
            {
                { FileType.BMP, "bmp" },
                { FileType.JPEG, "jpg" },
                { FileType.GIF, "gif" },
                { FileType.PDF, "pdf" },
                { FileType.PNG, "png" },
                { FileType.TIFF, "tif" },
                { FileType.TXT, "txt" },
                { FileType.RTF, "rtf" },
                { FileType.HTML, "htm" },
            };
        #endregion


        #region PDF

        ///<summary>
        ///This class provides the method that gets the PDFParamter.
        /// </summary>
        internal class PDFConvertService
        {

            /// <summary>
            /// When barcode utility support is requested, the setup goes through the ID variant
            /// with the barcode-utility activation type and no extra data.
            /// </summary>
            private static bool SetupBrImgPDF(uint pdfType, string password, bool SupportBarcodeUtility = false)
            {
                bool succeeded = false;
                if (SupportBarcodeUtility)
                {
                    succeeded = NativeMethods.BrImgPdfSetupId(pdfType, password, IntPtr.Zero,
                             NativeMethods.ID_TYPE.ACTIVATE_BARCODEUTIL);
                }
                else
                {
                    succeeded = NativeMethods.BrImgPdfSetup(pdfType, password);
                }

                return succeeded;
            }

            /// <summary>
            /// Combines all images into one PDF through the native writer and then copies it to the
            /// named output path. It returns the error code and the resulting path: the final path
            /// on success, the temporary PDF path on a close or copy failure, and an empty string
            /// on open or setup failures. Work happens in a fresh GUID folder under the temp path,
            /// which the finally block removes.
            /// </summary>
            internal static Tuple<ImageConverter.ConvertError, string> Convert(
                 IEnumerable<FileImage> images,
                 Elravo.Common.Descriptor.Converter.ImageFormatConvertParam param, 
                 Action<ImageConvertCallbackResult> callback,
                 CancellationToken token, 
                 string pdfPassword = null,
                 int index = 0,
                 ExtraColorProfile extraColorProfile = null)
            {

                LogOutput.LogWriteAsync(LogOutput.Event.Debug, "", LogOutput.TypeMethodTrace, null, LogOutput.oc(images, param, callback, token,pdfPassword)).Wait();

                NativeMethods.COLOR_PROFILE profile = new NativeMethods.COLOR_PROFILE();
                profile.color.lpData = IntPtr.Zero;
                profile.mono.lpData = IntPtr.Zero;

                var tempPath = Path.GetTempPath();
                var tempDirectoryName = Guid.NewGuid().ToString("N");
                var tempDirectoryPath = Path.Combine(tempPath, tempDirectoryName);

                try
                {
                    Directory.CreateDirectory(tempDirectoryPath);
                    var firstValidImageFilePath = GetFirstValidImageFilePath(param);
                    var dateTime = GetFirstFileCreationOrScannedDate(param, firstValidImageFilePath);
                    var errList = new List<Tuple<ConvertError, string>>();

                    // With no name blocks, a standard rule is built from the first valid image's
                    // name. PDF/A takes the plain PDF extension.
                    var nameRule = param.OutputFileNameRule.NameBlockCount == 0 ? NameRuleUtility.CreateFileNameRule(NameRuleUtility.CreateTypicalNameBlockList(null,
                            Path.GetFileNameWithoutExtension(firstValidImageFilePath)),
                            param.OutputFileType == FileType.PDFA ? Elravo.Libraries.Converter.ImageConverter.GetExtension(FileType.PDF) : Elravo.Libraries.Converter.ImageConverter.GetExtension(param.OutputFileType)) : param.OutputFileNameRule;

                    var loop = 0;
                    var pdfPath = @"";
                    var savedPageCount = 0;
                    var totalPage = (uint)images.Count();

                    //We currently support PDF output only for monochrome files.Optimization will not be used if the percentage ratio of text between black and white is 10% or higher.
                    var IsCheckHighCompMode = false;

                    // The flag stays true only when every image allows high compression.
                    foreach (FileImage img in images)
                    {
                        IsCheckHighCompMode = IsCheckHighCompModeAvailable(img);
                        if (!IsCheckHighCompMode)
                        {
                            break;
                        }
                    }

                    foreach (FileImage temImage in images)
                    {

                        // The PDF is opened and configured only before the first page.
                        if (loop == 0)
                        {
                            //PDF open
                            pdfPath = Path.Combine(tempDirectoryPath, string.Format("{0:04}_",index) + Path.ChangeExtension(Path.GetRandomFileName(), "pdf"));

                            var pdfOpenResult = NativeMethods.BrImgPdfOpenOverWrite(pdfPath, true);
                            if (!pdfOpenResult)
                            {
                                LogOutput.LogWriteAsync(LogOutput.Event.Critical, "PDFOpenError - " + pdfPath, LogOutput.TypeCritical, null).Wait();
                                // 259 and 247 follow the classic Windows path limits of 260
                                // characters for a file and 248 for a directory, each including
                                // the terminator. Over either limit, the failure is reported as a
                                // path-too-long error.
                                if (pdfPath.Length > 259 || Path.GetDirectoryName(pdfPath).Length > 247)
                                {
                                    return new Tuple<ConvertError, string>(ConvertError.PDFPathTooLong, string.Empty);
                                }
                                return new Tuple<ConvertError, string>(ConvertError.PDFOpenError, string.Empty);
                            }

                            bool pdfSettingResult = true;
                            // A password takes precedence over the output type, so a
                            // password-protected PDF is never high-compression or PDF/A.
                            if (!string.IsNullOrEmpty(pdfPassword))
                            {
                                pdfSettingResult = SetupBrImgPDF((uint)BsCsdk.CsdkBrpdfType.Brpdf_type_password, pdfPassword);
                                if (!pdfSettingResult)
                                {
                                    NativeMethods.BrImgPdfClose();
                                    LogOutput.LogWriteAsync(LogOutput.Event.Critical, "PDFPasswordSetupError", LogOutput.TypeCritical, null).Wait();
                                    return new Tuple<ConvertError, string>(ConvertError.PDFPasswordSetupError, string.Empty);
                                }
                            }
                            else
                            {
                                if (param.OutputFileType == FileType.PDF)
                                {
                                    if (param.UseHighCompressionModeForPdf && IsCheckHighCompMode == true)
                                    {
                                        //Execute process in high compression mode.
                                        pdfSettingResult = SetupBrImgPDF((uint)BsCsdk.CsdkBrpdfType.Brpdf_type_high_comp, null);
                                    }
                                    else
                                    {
                                        // The barcode-utility variant is used only for a
                                        // non-searchable PDF with that option on.
                                        pdfSettingResult = SetupBrImgPDF((uint)BsCsdk.CsdkBrpdfType.Brpdf_type_normal, null, 
                                            !param.CsdkParameter.IsSearchable && param.CreateBarcodeUtilitySupportedPdf);
                                    }
                                }
                                else if (param.OutputFileType == FileType.PDFA)
                                {
                                    // PDF/A is set up only when both colour profiles are present;
                                    // otherwise a normal PDF is produced.
                                    if (extraColorProfile != null
                                        && extraColorProfile.colorColorProfile != null
                                        && extraColorProfile.monoColorProfile != null)
                                    {
                                        profile.color.dwSize = (uint)extraColorProfile.colorColorProfile.Length;
                                        profile.color.lpData = Marshal.AllocHGlobal((int)profile.color.dwSize);
                                        Marshal.Copy(extraColorProfile.colorColorProfile, 0, profile.color.lpData,
                                            extraColorProfile.colorColorProfile.Length);

                                        profile.mono.dwSize = (uint)extraColorProfile.monoColorProfile.Length;
                                        profile.mono.lpData = Marshal.AllocHGlobal((int)profile.mono.dwSize);
                                        Marshal.Copy(extraColorProfile.monoColorProfile, 0, profile.mono.lpData,
                                            extraColorProfile.monoColorProfile.Length);

                                        pdfSettingResult = SetupBrImgPDF((uint)BsCsdk.CsdkBrpdfType.Brpdf_type_pdfa, null);
                                        if (!NativeMethods.BrImgPdfSetColorProfile(ref profile))
                                        {
                                            LogOutput.LogWriteAsync(LogOutput.Event.Critical,
                                                "BrImgeSetColorProfile is failed.").Wait();
                                        }
                                    }
                                    else
                                    {
                                        pdfSettingResult = SetupBrImgPDF((uint)BsCsdk.CsdkBrpdfType.Brpdf_type_normal, null);
                                    }
                                }
                                else
                                {
                                    // Reaching this branch means the output type is neither Pdf
                                    // nor PdfA, and setup fails.
                                    LogOutput.LogWriteAsync(LogOutput.Event.Critical, "Invalid password Error").Wait();
                                    pdfSettingResult = false;
                                }

                                if (!pdfSettingResult)
                                {
                                    NativeMethods.BrImgPdfClose();
                                    LogOutput.LogWriteAsync(LogOutput.Event.Critical, "Parameter Setup Error").Wait();
                                    return new Tuple<ConvertError, string>(ConvertError.PDFPasswordSetupError, string.Empty);
                                }
                            }
                        }

                        // Cancellation throws out of the loop, and the finally block still closes
                        // the PDF and deletes the temp folder.
                        token.ThrowIfCancellationRequested();

                        //Image data writing
                        var img = temImage.ImageInfo.GetImageFileInfo();
                        var tempFilepath = string.Empty;
                        //TIFF
                        if (img.nFileFormat == 2)
                        {
                            tempFilepath = Path.Combine(tempDirectoryPath, string.Format("{0:04}_",index) + Path.ChangeExtension(Path.GetRandomFileName(), @"tif"));
                        }
                        else
                        {
                            tempFilepath = Path.Combine(tempDirectoryPath, string.Format("{0:04}_",index) + Path.ChangeExtension(Path.GetRandomFileName(), @"jpg"));
                        }

                        //raster file path means image file path, image file is discoverable while an error happened during finishing pdf file process. Please check image file while clasinfg PDF file is failed.
                        File.Copy(temImage.Path, tempFilepath);

                        var writeResult = NativeMethods.BrImgPdfFileWrite(tempFilepath, ref img);
                        if (!writeResult)
                        {
                            NativeMethods.BrImgPdfClose();
                            return new Tuple<ConvertError, string>(ConvertError.ImageWriteError, string.Empty);
                        }

                        loop++;
                        savedPageCount++;

                        var result = new ImageConvertCallbackResult()
                        {
                            FilePath = pdfPath,
                            CurPage = savedPageCount,
                            TotalPage = images.Count()
                        };

                        LogOutput.LogWriteAsync(LogOutput.Event.Verbose, "", LogOutput.TypeMethodTrace, null, LogOutput.oc(result)).Wait();

                        if (callback != null)
                        {
                            callback(result);
                        }

                        //Completes processing if the number of writes reaches the limit (2147483647 times) or all files have been processed.
                        if (loop >= int.MaxValue || savedPageCount == images.Count())
                        {
                            //Finish the PDF.
                            if (NativeMethods.BrImgPdfClose())
                            {
                                //The path must be set to a name that cannot be set at this stage, because PDF is created last.
                                var newHanledFilePath = Path.Combine(param.OutputDirectory, FileNameUtility.CreateFileName(
                                    nameRule, param.OutputDirectory, dateTime, index, param.ShouldOverwrite,
                                    param.ScanTotalCountForMacro, param.ShouldCreatePrefolder, images.FirstOrDefault().Metadata,
                                    param.SavedFileListList.ToList()));

                                //Add saved file path to task profile param
                                param = param.ToBuilder().AddSavedFileList(newHanledFilePath).Build();

                                try
                                {
                                    // Copy and then delete is used instead of a move, so a failed
                                    // copy leaves the temporary PDF in place and its path is
                                    // returned with the error.
                                    File.Copy(pdfPath, newHanledFilePath);
                                    File.Delete(pdfPath);
                                }
                                catch (Exception ex)
                                {
                                    // Path-too-long exceptions are reported separately from other
                                    // copy failures.
                                    if (ElravoCoreException.FromExceptionName(ex.GetType().ToString()) == MinorCode.PathTooLong)
                                    {
                                        return new Tuple<ConvertError, string>(ConvertError.PDFPathTooLong, pdfPath);
                                    }
                                    return new Tuple<ConvertError, string>(ConvertError.PDFCloseError, pdfPath);
                                }

                                return new Tuple<ConvertError, string>(ConvertError.Success, newHanledFilePath);
                            }
                            else
                            {
                                return new Tuple<ConvertError, string>(ConvertError.PDFCloseError, pdfPath);
                            }
                        }
                    }

                    LogOutput.LogWriteAsync(LogOutput.Event.Warning, "", LogOutput.TypeMethodTrace, null, LogOutput.oc(errList)).Wait();

                    // This is reached only when the image list is empty, and it returns Success
                    // with an empty path.
                    return new Tuple<ConvertError, string>(ConvertError.Success, pdfPath);
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // The PDF is closed again on every exit, including after a normal close and
                    // when an exception is thrown.
                    NativeMethods.BrImgPdfClose();

                    //Release COLOR_PROFILE
                    if (profile.color.lpData != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(profile.color.lpData);
                        profile.color.lpData = IntPtr.Zero;
                    }

                    if (profile.mono.lpData != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(profile.mono.lpData);
                        profile.mono.lpData = IntPtr.Zero;
                    }

                    try
                    {
                        //Delete the temporary directory.
                        if (Directory.Exists(tempDirectoryPath))
                        {
                            // A failure to delete the temp folder is ignored, so it never replaces
                            // the real result.
                            Directory.Delete(tempDirectoryPath, true);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        #endregion
    }
}
