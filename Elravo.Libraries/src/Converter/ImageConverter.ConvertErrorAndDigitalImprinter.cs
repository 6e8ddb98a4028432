/*
 * Defines the ConvertError codes and DigitalImprinter, which stamps an image file in place.
 * DigitalImprinter copies the file's pixels into a managed buffer and lets
 * BsAdditionalImageProcessing.ExecuteDigitalImprinter stamp it through a pinned pointer. It writes
 * the stamped pixels to a randomly named file beside the source, then rewrites the original path:
 * 1-bit images through Aspose TIFF with the source's frame options, everything else as JPEG with
 * the source's colour profiles. It returns true only when the original path has been rewritten,
 * and any exception gives false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Libraries.Common.Converter;
using System.IO;
using Elravo.Common.Base;
using System.Drawing;
using System.Drawing.Imaging;

using System.Windows.Media.Imaging;
using Aspose.Imaging.FileFormats.Tiff;
using Elravo.Libraries.Common.Imprinter;
using Aspose.Imaging.FileFormats.Tiff.Enums;
using Elravo.Libraries.WinDesktop.Util;

namespace Elravo.Libraries.Converter {
    /// <summary>
    /// 画像コンバータ
    /// 画像フォーマットを変換する
    /// </summary>
    public partial class ImageConverter : ErrorBase, IImageConverter {
        /// <summary>
        /// 変換後コード
        /// </summary>
        public enum ConvertError {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,
            /// <summary>
            /// PDFオープンエラー
            /// </summary>
            PDFOpenError,
            /// <summary>
            /// PDFクローズエラー
            /// </summary>
            PDFCloseError,
            /// <summary>
            /// PDFパスワード設定エラー
            /// </summary>
            PDFPasswordSetupError,
            /// <summary>
            /// PDFパス長すぎ
            /// </summary>
            PDFPathTooLong,
            /// <summary>
            /// 画像書き込みエラー
            /// </summary>
            ImageWriteError,
        }

        public async Task<bool> DigitalImprinter(string filePath, Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing.DigitalImprinterParam param) {
            try {
                await Elravo.Common.Log.LogOutput.LogWriteAsync(Elravo.Common.Log.LogOutput.Event.BootingFinished, "Start DigitalImprinter", Elravo.Common.Log.LogOutput.TypeMethodTrace, null, Elravo.Common.Log.LogOutput.oc(filePath)).ConfigureAwait(false);

                bool result = false;

                // These defaults are always replaced by the source bitmap's values.
                float dpiX = 300.0f;
                float dpiY = 300.0f;
                uint width = 0;
                uint height = 0;
                uint stride = 0;
                byte depth = 0;
                byte[] rgbValues = null;
                System.Drawing.Imaging.PixelFormat pixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                System.Drawing.Imaging.ImageFormat rawFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                System.Drawing.Imaging.ColorPalette memPalette = null;

                // The temporary name sits in the source's directory with the same extension; for
                // example "scan.tif" gets a random name ending in ".tif".
                string dstPath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetRandomFileName() + Path.GetExtension(filePath));
                // Image.FromFile keeps the file open until disposal, so this block has to end
                // before the original path is overwritten below.
                using (System.Drawing.Bitmap srcBitmap = (Bitmap)System.Drawing.Image.FromFile(filePath)) {
                    //解像度を調査
                    dpiX = (srcBitmap).HorizontalResolution;
                    dpiY = (srcBitmap).VerticalResolution;
                    width = (uint)(srcBitmap).Width;
                    height = (uint)(srcBitmap).Height;
                    pixelFormat = (srcBitmap).PixelFormat;
                    rawFormat = (srcBitmap).RawFormat;

                    // 1-bit and 8-bit indexed data are kept as they are, and any other format,
                    // such as 32bppArgb, is read as 24bppRgb through the LockBits conversion.
                    switch (pixelFormat) {
                        case System.Drawing.Imaging.PixelFormat.Format1bppIndexed:
                            break;
                        case System.Drawing.Imaging.PixelFormat.Format8bppIndexed:
                            break;
                        default:
                            if (pixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb) {
                                pixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                            }
                            break;
                    }
                    if (pixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed ||
                        pixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed) {
                        // The palette is kept so the rebuilt bitmap can be given the same colours.
                        memPalette = (srcBitmap).Palette;
                    }

                    int recPointSize = param.fontPointSize;
                    // Points become pixels at the image's resolution: 12 pt at 300 dpi gives 12 ×
                    // 300 / 72 = 50. param is changed before it reaches the native call.
                    param.fontPointSize = (ushort)(recPointSize * dpiX / 72);

                    Rectangle rect = new Rectangle(0, 0, (srcBitmap).Width, (srcBitmap).Height);
                    System.Drawing.Imaging.BitmapData srcData = (srcBitmap).LockBits(rect, ImageLockMode.ReadOnly, pixelFormat);
                    stride = (uint)srcData.Stride;
                    // Bits per pixel are taken from the row length in bytes. At 24 bpp and width
                    // 1001 the stride is 3004, and 8 × 3004 / 1001 gives 24; at 1 bpp and width
                    // 2480 the stride is 312, which gives 1.
                    depth = (byte)(8 * srcData.Stride / srcData.Width);

                    // The buffer keeps the padded rows, and the native call gets the same stride
                    // to step through them.
                    int dgBytes = srcData.Stride * srcData.Height;
                    rgbValues = new byte[dgBytes];
                    System.Runtime.InteropServices.Marshal.Copy(srcData.Scan0, rgbValues, 0, dgBytes);
                    (srcBitmap).UnlockBits(srcData);
                }

                if (rgbValues !=null) {
                    // Pinning stops the collector from moving the array while native code writes
                    // through p; the handle is freed further down.
                    System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(rgbValues, System.Runtime.InteropServices.GCHandleType.Pinned);
                    System.IntPtr p = handle.AddrOfPinnedObject();
                    // Only a return of 0 leads to the stamped bitmap being written to dstPath.
                    if (0 == (int)BsAdditionalImageProcessing.ExecuteDigitalImprinter(p, width, height, stride, depth, ref param)) {
                        using (System.Drawing.Bitmap dstBitmap = new Bitmap((int)width, (int)height, pixelFormat)) {
                            // the stamped pixels go in through LockBits: libgdiplus reads a 24-bit buffer handed to the
                            // Bitmap constructor as 32 bits a pixel
                            System.Drawing.Imaging.BitmapData dstData = dstBitmap.LockBits(new Rectangle(0, 0, (int)width, (int)height), ImageLockMode.WriteOnly, pixelFormat);
                            // The whole padded buffer is copied back, which relies on the new
                            // bitmap having the same stride as the source because width and pixel
                            // format are the same.
                            System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, dstData.Scan0, rgbValues.Length);
                            dstBitmap.UnlockBits(dstData);
                            // Without this, the new bitmap would carry the default resolution
                            // instead of the source's.
                            dstBitmap.SetResolution(dpiX, dpiY);
                            if (pixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed ||
                            pixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed) {
                                dstBitmap.Palette = memPalette;
                            }
                            // Saved in the source's own format, so dstPath's content matches its
                            // extension.
                            dstBitmap.Save(dstPath, rawFormat);
                        }
                    }
                    handle.Free();
                }
                if (pixelFormat == System.Drawing.Imaging.PixelFormat.Format1bppIndexed) {
                    // aspose fixed bug : if 1bit depth image ,that ImageOption object defaultValue has fail data.
                    // srcにRowsPerStripを代入して1Bppのデータを書き出し
                    Aspose.Imaging.ImageOptions.TiffOptions imageOptions = null;
                    // The source is opened only to take its frame options; the pixels written come
                    // from dstPath. A 1-bit source that is not a TIFF fails this cast and ends in
                    // the catch, returning false.
                    using (Aspose.Imaging.FileFormats.Tiff.TiffImage src = (Aspose.Imaging.FileFormats.Tiff.TiffImage)Aspose.Imaging.Image.Load(filePath)) {
                        if (src.Frames.Count() > 0) {
                            if (src.Frames[0].FrameOptions != null) {
                                imageOptions = src.Frames[0].FrameOptions;
                                imageOptions.RowsPerStrip = 65535u;
                            }
                        }
                    }

                    // update TiffFramedata
                    using (Aspose.Imaging.FileFormats.Tiff.TiffImage tiffImage = (Aspose.Imaging.FileFormats.Tiff.TiffImage)Aspose.Imaging.Image.Load(dstPath)) {
                        if (tiffImage.Frames.Count() > 0) {
                            if (tiffImage.Frames[0].FrameOptions != null) {
                                // Overwrites the original path with the stamped image under the
                                // source's options, and this is the only place the 1-bit path sets
                                // result.
                                tiffImage.Save(filePath, imageOptions);
                                result = true;
                            }
                        }
                    }
                }
                else if (pixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed) {
                    // The 8-bit path builds the image from rgbValues, which the native call
                    // stamped in place, rather than reading dstPath back.
                    WriteableBitmap memBS = new WriteableBitmap(CreateTrueGrayBitmapSourceFromBytes(rgbValues, (int)width, (int)height, (int)dpiX, (int)dpiY));
                    var colorProfileService = new ExtraColorProfileService();
                    // The profiles are read from the original before FileMode.Create below
                    // truncates it.
                    var fileColorCompensation = colorProfileService.Get(filePath);

                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();

                    BitmapMetadata metadata = new BitmapMetadata("jpg");
                    // Both profiles must be present; if either is missing, the JPEG is written
                    // without profile metadata.
                    if (fileColorCompensation != null && fileColorCompensation.monoColorProfile != null && fileColorCompensation.colorColorProfile != null) {
                        metadata.SetQuery(ExtraColorProfileService.MonoColorProfileQueryForJpeg, fileColorCompensation.monoColorProfile);
                        metadata.SetQuery(ExtraColorProfileService.ColorColorProfileQueryForJpeg, fileColorCompensation.colorColorProfile);
                    }

                    BitmapFrame frame = BitmapFrame.Create(memBS, null, metadata, null);
                    encoder.Frames.Add(frame);

                    // The original path is overwritten with JPEG data whatever its extension.
                    using (FileStream savingStream = new FileStream(filePath, FileMode.Create, FileAccess.Write)) {
                        encoder.Save(savingStream);
                        result = true;
                    }
                }
                else {
                    var colorProfileService = new ExtraColorProfileService();
                    var fileColorCompensation = colorProfileService.Get(filePath);

                    JpegBitmapEncoder encoder = new JpegBitmapEncoder();

                    BitmapMetadata metadata = new BitmapMetadata("jpg");
                    if (fileColorCompensation != null && fileColorCompensation.monoColorProfile != null && fileColorCompensation.colorColorProfile != null) {
                        metadata.SetQuery(ExtraColorProfileService.MonoColorProfileQueryForJpeg, fileColorCompensation.monoColorProfile);
                        metadata.SetQuery(ExtraColorProfileService.ColorColorProfileQueryForJpeg, fileColorCompensation.colorColorProfile);
                    }

                    // dstPath is read fully into memory, and the WriteableBitmap copies the
                    // decoded pixels, so the stream can be closed before the frame is encoded.
                    using (MemoryStream m = new MemoryStream(File.ReadAllBytes(dstPath))) {
                        WriteableBitmap tmpB = new WriteableBitmap(BitmapFrame.Create(m));
                        m.Close();
                        BitmapFrame frame = BitmapFrame.Create(tmpB, null, metadata, null);
                        encoder.Frames.Add(frame);

                        using (FileStream savingStream = new FileStream(filePath, FileMode.Create, FileAccess.Write)) {
                            encoder.Save(savingStream);
                            result = true;
                        }
                    }
                }

                // The temporary file is removed only on success; when false is returned, it stays
                // beside the original.
                if (result) {
                    File.Delete(dstPath);
                }
                return result;
            }
            catch {
                // Any exception returns false and leaves dstPath on disk if it had already been
                // written.
                return false;
            }
        }
    }
}
