/*
 * Writes raw scanned pixel buffers (1-bit, 8-bit gray or 24-bit RGB) to JPEG, PNG, BMP or TIFF
 * files. The four format methods all go through SaveAs. SaveAs wraps the buffer in a frozen WPF
 * bitmap and loads default color and gray ICC profiles when none are given. It then either encodes
 * directly with a WPF encoder or re-encodes through Aspose.Imaging, which embeds the profiles
 * under private tags and can resize to Letter or Legal. The constructor installs the Aspose
 * license once per process before any instance is used, and a failed write is retried without
 * metadata.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Media.Imaging;
using Norvirex.AppDevKit.Common;
using Norvirex.Common;
using Norvirex.Common.Util;
using Aspose.Imaging;
using Aspose.Imaging.ImageOptions;
using Aspose.Imaging.FileFormats.Jpeg;
using Aspose.Imaging.Exif;
using Aspose.Imaging.FileFormats.Tiff.TiffTagTypes;
using Aspose.Imaging.FileFormats.Tiff;
using TiffOptions = Aspose.Imaging.ImageOptions.TiffOptions;
using RotateFlipType = Aspose.Imaging.RotateFlipType;

namespace Norvirex.AppDevKit.Scan
{
    public class ScanCoreDataSaveAs 
    {
        /// <summary>
        /// Each wrapper only fixes the output format; the buffer must already be laid out as the
        /// matching Create*BitmapSourceFromBytes method expects for bitPerPixel.
        /// </summary>
        internal void Jpeg(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile = null, byte[] monoColorProfile = null, bool resizeToLetterOrLegal = false)
        {
            SaveAs(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, FileType.Jpeg, resizeToLetterOrLegal);
        }

        internal void Png(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile = null, byte[] monoColorProfile = null, bool resizeToLetterOrLegal = false)
        {
            SaveAs(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, FileType.Png, resizeToLetterOrLegal);
        }

        internal void Bmp(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile = null, byte[] monoColorProfile = null, bool resizeToLetterOrLegal = false)
        {
            SaveAs(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, FileType.Bmp,resizeToLetterOrLegal);
        }

        internal void Tiff(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile = null, byte[] monoColorProfile = null, bool resizeToLetterOrLegal = false)
        {
            SaveAs(data, widthPixel, heightPixel, bitPerPixel, outputPath, horizontalResolution, verticalResolution, colorColorProfile, monoColorProfile, FileType.Tiff,resizeToLetterOrLegal);
        }


        /// <summary>
        /// Run-once gate: Wait(0) succeeds only for the first caller and nothing in this class
        /// releases it, so later constructors skip license setup without blocking.
        /// </summary>
        private static readonly SemaphoreSlim semaphore  = new SemaphoreSlim(1);
        public ScanCoreDataSaveAs()
        {
            if (semaphore.Wait(0))
            {
                var license = new Aspose.Imaging.License();
                // The license comes from the first entry of a zipped resource embedded in this
                // assembly and is applied from memory.
                using (MemoryStream memory = BrZippedResourceHandler.GetMemoryStreamOfFirstFile("Aspose.Total.NET.zip", Assembly.GetExecutingAssembly()))
                {
                    ADKLogger.Write(ADKLogger.LogLevel.Info, ADKLogger.LogEvent.DEBUG, $"License size : {memory.Length} bytes");
                    license.SetLicense(memory);
                }
            }
        }

        /// <summary>
        /// Private tag numbers under which the gray and color ICC profiles are stored, as TIFF tags
        /// and as EXIF tags in JPEG; the JPEG metadata queries in SaveAs repeat 52000 and 52001 as
        /// literals, so any change here must be made there too.
        /// </summary>
        public static readonly ushort MonoColorProfileTag = 52000;
        public static readonly ushort ColorColorProfileTag = 52001;


        /// <summary>
        /// Order is encoder, bitmap, profiles, then writing. Exceptions from the bitmap and profile
        /// steps reach the caller, while anything thrown during writing goes to the plain-encode
        /// fallback in the catch below.
        /// </summary>
        private void SaveAs(byte[] data, int widthPixel, int heightPixel, int bitPerPixel, string outputPath, int horizontalResolution, int verticalResolution, byte[] colorColorProfile , byte[] monoColorProfile , FileType fieType,bool resizeToLetterOrLegal)
        {
            BitmapEncoder encoder;
            string bitmapMetadataFormat;

            // Unknown FileType values reach the default label and are written as JPEG.
            switch (fieType)
            {
                case FileType.Jpeg:
                default:
                    encoder = new JpegBitmapEncoder();
                    bitmapMetadataFormat = "jpg";
                    break;
                case FileType.Png:
                    encoder = new PngBitmapEncoder();
                    bitmapMetadataFormat = "png";
                    break;
                case FileType.Bmp:
                    encoder = new BmpBitmapEncoder();
                    bitmapMetadataFormat = string.Empty;
                    break;
                case FileType.Tiff:
                    encoder = new TiffBitmapEncoder();
                    // 1-bit pages use CCITT Group 3 fax compression, which applies only to bilevel
                    // images; gray and color pages use lossless LZW.
                    if (bitPerPixel ==1)
                    {
                        ((TiffBitmapEncoder)encoder).Compression = TiffCompressOption.Ccitt3;
                    }else
                    {
                        ((TiffBitmapEncoder)encoder).Compression = TiffCompressOption.Lzw;
                    }
                    bitmapMetadataFormat = string.Empty; //Tifの場合、MetaDataを使用できない
                    break;
            }

            WriteableBitmap bitmap = null;
            try
            {
                // Only 1, 8 and 24 bits per pixel are accepted; any other depth throws
                // ArgumentException, which the filtered catch below does not intercept.
                switch (bitPerPixel)
                {
                    case 8:
                        bitmap = new WriteableBitmap(CreateTrueGrayBitmapSourceFromBytes(data, widthPixel, heightPixel, horizontalResolution, verticalResolution));
                        break;
                    case 1:
                        bitmap = new WriteableBitmap(CreateBWBitmapSourceFromBytes(data, widthPixel, heightPixel, horizontalResolution, verticalResolution));
                        break;
                    case 24:
                        bitmap = new WriteableBitmap(Create24bitBitmapSourceFromBytes(data, widthPixel, heightPixel, horizontalResolution, verticalResolution));
                        break;
                    default:
                        throw new ArgumentException($"Unsupported Color depth {bitPerPixel}");
                }

                // Freezing makes the bitmap read-only and usable across threads before it is
                // handed to the encoders.
                bitmap.Freeze();
            }
            //not enough memory available to complete this operation
            catch (Exception e) when (e.HResult == unchecked((int)0x88980003))
            {
                // Only this HResult is turned into OutOfMemoryException, with the original kept as
                // inner exception; other failures propagate unchanged.
                throw new OutOfMemoryException("Can't create WriteableBitmap on Memory", e);
            }

            //無指定の場合は、デフォルトのカラープロファイルの設定
            var colorProfile = colorColorProfile;
            var monoProfile = monoColorProfile;

            if (colorColorProfile == null)
            {
                // Without a caller profile, the sRGB profile is read from the Windows system color
                // directory; this read and the resource read below are outside the write try, so a
                // missing file throws to the caller.
                colorProfile = File.ReadAllBytes(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System), @"spool\drivers\color\sRGB Color Space Profile.icm"));
            }

            if (monoColorProfile == null)
            {


                // The gray default is an embedded resource, copied into a byte array because both
                // the tags and the metadata queries take the profile as bytes.
                using (var stream = GetStream("GrayGamma2_2ColorProfile.icc"))
                using (var copy = new MemoryStream())
                {
                    stream.CopyTo(copy);
                    monoProfile = copy.ToArray();
                }
            }

            try
            {
                // BMP and TIFF have an empty format string, so bitmapMetadata is null for them.
                var bitmapMetadata = bitmapMetadataFormat != string.Empty ? new BitmapMetadata(bitmapMetadataFormat) : null;

                if (fieType == FileType.Tiff)
                {
                    // TIFF is first encoded by WPF into memory so that Aspose can reopen it and
                    // rewrite it with the custom profile tags, since no WPF metadata is used for
                    // TIFF.
                    var bitmapFrame = BitmapFrame.Create(bitmap, null, bitmapMetadata, null);
                    encoder.Frames.Add(bitmapFrame);

                    //一度メモリに保存
                    using (var memStream = new MemoryStream())
                    {
                        memStream.Position = 0;
                        encoder.Save(memStream);
                        // Rewinding after Save is required, or Aspose would start reading at the
                        // end of the stream.
                        memStream.Position = 0;

                        using (var asposeimage = (Aspose.Imaging.FileFormats.Tiff.TiffImage)Aspose.Imaging.Image.Load(memStream))
                        {

                            if (asposeimage.Frames.Count() > 0)
                            {
                                var tiffOptions = asposeimage.Frames[0].FrameOptions;
                                // With 65535 rows per strip, any page shorter than that is stored
                                // as a single strip.
                                tiffOptions.RowsPerStrip = 65535;
                                // Only the first frame's options are changed and then reused for
                                // saving; both profiles are attached to them as byte-array tags.
                                var monoData = new TiffByteType(ScanCoreDataSaveAs.MonoColorProfileTag);
                                monoData.Value = monoProfile;
                                tiffOptions.AddTag(monoData);

                                var colorData = new TiffByteType(ScanCoreDataSaveAs.ColorColorProfileTag);
                                colorData.Value = colorProfile;
                                tiffOptions.AddTag(colorData);
                                //Auto Resize (Latter or Legal)
                                if (resizeToLetterOrLegal)
                                {
                                    // The resize scales the page size by the horizontal resolution
                                    // only; its bool result is not checked, so on false the image
                                    // is saved at its current size.
                                    asposeimage.ResizeToLetterOrLegal(horizontalResolution);
                                }
                                // Aspose Tiff Encoder
                                asposeimage.Save(outputPath, tiffOptions);
                            }
                            else
                            {
                                // A decoded TIFF without frames is reported as an exception, which
                                // sends control to the plain WPF fallback below.
                                throw new Exception("No Frame in Tiff Image");
                            }
                        }
                    }
                }
                else if (fieType == FileType.Jpeg)
                {
                    if (resizeToLetterOrLegal)
                    {
                        // With resizing, the JPEG goes through a randomly named temporary file:
                        // WPF encodes into it, and Aspose reopens it from the same stream, resizes
                        // it and writes outputPath.
                        var tempPath = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetRandomFileName(), "jpg"));

                        using (var asposeimage = new FileStream(tempPath,FileMode.Create,FileAccess.ReadWrite))
                        {
                            var tmpencoder = new JpegBitmapEncoder();
                            var bitmapFrame = BitmapFrame.Create(bitmap, null, new BitmapMetadata("jpg"), null);
                            tmpencoder.Frames.Add(bitmapFrame);
                            tmpencoder.Save(asposeimage);
                            asposeimage.Position = 0;

                            using (var jpgImage = (JpegImage)Aspose.Imaging.Image.Load(asposeimage))
                            {
                                jpgImage.ResizeToLetterOrLegal(horizontalResolution);
                                var monoData = new TiffByteType(ScanCoreDataSaveAs.MonoColorProfileTag);
                                monoData.Value = monoProfile;
                                var colorData = new TiffByteType(ScanCoreDataSaveAs.ColorColorProfileTag);
                                colorData.Value = colorProfile;

                                // Aspose writes with quality 90, the two profile tags as EXIF
                                // entries and both dpi values in inches.
                                JpegOptions jpegOptions = new JpegOptions
                                {
                                    Quality = 90,
                                    ExifData = new JpegExifData { ExifTags = new TiffDataType[] { monoData, colorData } },
                                    ResolutionUnit = Aspose.Imaging.ResolutionUnit.Inch,
                                    ResolutionSettings = new ResolutionSetting(horizontalResolution, verticalResolution)
                                };

                                // 8-bit scans are saved as single-channel grayscale; 1-bit and
                                // 24-bit scans keep Aspose's default color mode.
                                if (bitPerPixel == 8)
                                {
                                    jpegOptions.ColorType = JpegCompressionColorMode.Grayscale;
                                }

                                jpgImage.Save(outputPath, jpegOptions);

                            }
                        }

                        //一時ファイルの削除
                        try
                        {
                            // Deletion runs after both usings have closed the stream and the
                            // Aspose image; if it fails, the temporary file is left behind and the
                            // error is ignored.
                            File.Delete(tempPath);
                        }
                        catch
                        {
                            //例外とされた場合は、一時ファイルだから無視しましょう(Freeのロックが外れる前に、ファイルを削除しようとするため)
                        }
                    }
                    else
                    {
                        // Without resizing, the profiles go directly into the WPF JPEG metadata as
                        // EXIF entries in APP1, using the same tag numbers as the TIFF path.
                        bitmapMetadata.SetQuery("/app1/ifd/exif/{ushort=52000}", monoProfile);
                        bitmapMetadata.SetQuery("/app1/ifd/exif/{ushort=52001}", colorProfile);
                        var bitmapFrame = BitmapFrame.Create(bitmap, null, bitmapMetadata, null);
                        encoder.Frames.Add(bitmapFrame);

                        using (var fileStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                        {
                            encoder.Save(fileStream);
                        }
                    }
                }
                else
                {
                    // PNG and BMP are written by WPF directly: no profiles are embedded and the
                    // resize flag has no effect here.
                    var bitmapFrame = BitmapFrame.Create(bitmap, null, bitmapMetadata, null);
                    encoder.Frames.Add(bitmapFrame);

                    using (var fileStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                    {
                        encoder.Save(fileStream);
                    }
                }

            }
            catch (Exception)
            {
                // Fallback for any write failure: the same bitmap is encoded by the chosen WPF
                // encoder without metadata, so profiles and resizing are lost; if this also fails,
                // the exception propagates.
                var bitmapFrame = BitmapFrame.Create(bitmap, null, null, null);
                encoder.Frames.Add(bitmapFrame);

                using (var fileStream = new FileStream(outputPath, FileMode.Create, FileAccess.Write))
                {
                    encoder.Save(fileStream);
                }
            }
            finally
            {
                //MetaDataで使用したメモリを開放する（メモリの無駄遣いを軽減）
                GC.Collect();
            }
        }

        /// <summary>
        /// 埋め込みリソースファイルをストリームで返します。
        /// </summary>
        /// <param name="resourceFileName">リソースファイル名</param>
        /// <returns>埋め込みリソースのストリーム</returns>
        /// <exception cref="Exception">指定された埋め込みリソースファイルが見つからない場合</exception>
        public static Stream GetStream(string resourceFileName)
        {
            // An exact manifest name is tried first, then any name ending in "." plus the file
            // name, e.g. Any.Namespace.GrayGamma2_2ColorProfile.icc; when several match, the first
            // one listed wins.
            Assembly assembly = typeof(ScanCoreDataSaveAs).GetTypeInfo().Assembly;

            string filePath = assembly.GetManifestResourceNames().FirstOrDefault(name => (name.Equals(resourceFileName)));

            if (filePath == null)
            {
                filePath = assembly.GetManifestResourceNames().FirstOrDefault(name => (name.EndsWith("." + resourceFileName)));
            }

            if (filePath == null)
            {
                throw new Exception("指定された埋め込みリソースファイルが見つかりません: " + resourceFileName);
            }

            // The caller owns the returned stream and must dispose it, as SaveAs does with its
            // using.
            return assembly.GetManifestResourceStream(filePath);
        }

        /// <summary>
        /// カラーの24bitビットマップを生成する。
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="bitmapWidth"></param>
        /// <param name="bitmapHeight"></param>
        /// <param name="xdpi"></param>
        /// <param name="ydpi"></param>
        /// <param name="padding"></param>
        /// <returns></returns>
        private BitmapSource Create24bitBitmapSourceFromBytes(byte[] bytes, int bitmapWidth, int bitmapHeight, int xdpi, int ydpi, bool padding = true)
        {
            // BitmapSourceを作る処理．
            int width = bitmapWidth; //ビットマップの幅. 
            int height = bitmapHeight; //ビットマップの高さ.
            // Example with padding: width 5 gives 15 bytes, 1 padding byte and a stride of 16; the
            // buffer must hold stride times height bytes in R, G, B order.
            int spaceForPaddings = padding ? (4 - (width * 3) % 4) % 4 : 0;  //パディング
            int stride = (width * 3 + spaceForPaddings + 3) / 4 * 4; //ビットマップの一列の幅(パディング込み)

            return BitmapSource.Create(width, height, xdpi, ydpi, System.Windows.Media.PixelFormats.Rgb24, null, bytes, stride);
        }

        /// <summary>
        /// モノクロの8Bitビットマップを生成する
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="bitmapWidth"></param>
        /// <param name="bitmapHeight"></param>
        /// <param name="xdpi"></param>
        /// <param name="ydpi"></param>
        /// <returns></returns>
        private BitmapSource CreateTrueGrayBitmapSourceFromBytes(byte[] bytes, int bitmapWidth, int bitmapHeight, int xdpi, int ydpi)
        {
            // BitmapSourceを作る処理．
            int outHeight = bitmapHeight;
            // 4byte 境界に合わせるため 0 付与
            int b = (bitmapWidth / 4 + (bitmapWidth % 4 == 0 ? 0 : 1)) * 4;
            // Rows are rounded up to a multiple of 4 bytes, for example width 5 gives stride 8.
            // The buffer must hold stride*height bytes.
            return BitmapSource.Create(bitmapWidth, bitmapHeight, xdpi, ydpi, System.Windows.Media.PixelFormats.Gray8, null, bytes, b);
        }

        /// <summary>
        /// モノクロの1bitビットマップを作成する
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="bitmapWidth"></param>
        /// <param name="bitmapHeight"></param>
        /// <param name="xdpi"></param>
        /// <param name="ydpi"></param>
        /// <returns></returns>
        private BitmapSource CreateBWBitmapSourceFromBytes(byte[] bytes, int bitmapWidth, int bitmapHeight, int xdpi, int ydpi)
        {
            // A one-row 1-bit GDI+ bitmap of the same width is created only to read its stride,
            // which GDI+ aligns to 4 bytes (16 bytes for 100 pixels); the input rows must use that
            // same stride.
            using (var bmp = new System.Drawing.Bitmap(bitmapWidth, 1, System.Drawing.Imaging.PixelFormat.Format1bppIndexed))
            {
                // BitmapSourceを作る処理．
                var bitamap_Data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, bmp.Width, 1), System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
                return BitmapSource.Create(bitmapWidth, bitmapHeight, xdpi, ydpi, System.Windows.Media.PixelFormats.BlackWhite, null, bytes, bitamap_Data.Stride);
            }
        }
    }
}
