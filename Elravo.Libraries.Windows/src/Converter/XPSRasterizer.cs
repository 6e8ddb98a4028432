/*
 * Renders each page of an XPS file to its own image file using WPF and returns the written paths
 * in page order. Rasterize validates its arguments, then on a thread-pool task opens the document
 * read-only and starts a dedicated STA thread. That thread renders each page to a bitmap and
 * encodes it with the encoder for the image type. It reports progress through the callback and
 * hands the result back through a TaskCompletionSource. The pool task blocks until the STA thread
 * ends, and any failure is rethrown as an ElravoCoreException.
 */
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Converter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;

namespace Elravo.Libraries.Windows.Converter
{
    /// <summary>
    /// 入力XPSドキュメントを壱枚壱枚画像に変換する。
    /// </summary>
    public class XPSRasterizer
    {
        /// <summary>
        /// Image 型
        /// </summary>
        public enum ImageType
        {
            None,
            /// <summary>
            /// Bitmap
            /// </summary>
            Bitmap,
            /// <summary>
            /// Jpeg
            /// </summary>
            Jpeg,
            /// <summary>
            /// Tiff
            /// </summary>
            Tiff,
            /// <summary>
            /// Png
            /// </summary>
            Png,
            /// <summary>
            /// Gif
            /// </summary>
            Gif
        };

        /// <summary>
        /// 拡張子Dictionary
        /// </summary>
        private static Dictionary<ImageFileType, string> dic = new Dictionary<ImageFileType, string>
        {
            { ImageFileType.BMP, "bmp" },
            { ImageFileType.GIF, "gif" },
            { ImageFileType.JPEG, "jpg" },
            { ImageFileType.PNG, "png" },
            { ImageFileType.TIFF, "tiff" }
        };

        /// <summary>
        /// XPSドキュメントを壱枚壱枚画像に変換する。
        /// </summary>
        /// <param name="xpsFilePath">XPSファイル</param>
        /// <param name="imageType">イメージ型</param>
        /// <param name="storeFileNameBase">出力ファイル名(拡張子抜き)</param>
        /// <param name="xDpi">X解像度</param>
        /// <param name="yDpi">Y解像度</param>
        /// <returns>出力フォルダの画像ファイル名</returns>
        public static async Task<List<string>> Rasterize(string xpsFilePath, ImageFileType imageType, string storeFileNameBase, int xDpi, int yDpi)
        {
            // Supplies a callback that ignores each page result.
            return await Rasterize(xpsFilePath, imageType, storeFileNameBase, xDpi, yDpi, _ => { });
        }

        /// <summary>
        /// XPSドキュメントを壱枚壱枚画像に変換する。
        /// </summary>
        /// <param name="xpsFilePath">XPSファイル</param>
        /// <param name="imageType">イメージ型</param>
        /// <param name="storeFileNameBase">出力ファイル名(拡張子抜き)</param>
        /// <param name="xDpi">X解像度</param>
        /// <param name="yDpi">Y解像度</param>
        /// <param name="callback">コールバック</param>
        /// <returns>出力フォルダの画像ファイル名</returns>
        public static async Task<List<string>> Rasterize(string xpsFilePath, ImageFileType imageType, string storeFileNameBase, int xDpi, int yDpi, Action<ConvertCallbackResult> callback)
        {
            // Only the five image types in dic pass; any other type, a missing file or a null
            // argument gives P_PARAM_INVALID before any work starts.
            if (xpsFilePath == null || !File.Exists(xpsFilePath) || storeFileNameBase == null || callback == null || !dic.ContainsKey(imageType))
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.P_PARAM_INVALID);
            }

            return await Task.Run(() =>
            {
                try
                {
                    using (XpsDocument xpsDocument = new XpsDocument(xpsFilePath, FileAccess.Read))
                    {
                        if (xpsDocument == null)
                        {
                            throw new ElravoCoreException(ElravoCoreErrorCode.P_PARAM_INVALID);
                        }

                        // The STA thread cannot return a value directly, so it stores either the
                        // page list or its exception here.
                        TaskCompletionSource<List<string>> tcs = new TaskCompletionSource<List<string>>();
                        System.Threading.Thread thread = new System.Threading.Thread(() =>
                        {
                            try
                            {
                                List<string> ret = new List<string>();

                                // 所得した標準のFixedDocumentSequenceのDocumentPaginatorを叩いて1ページ単位でFixedDocumentを取り出して、RenderTargetBitmapに出力する。
                                // 出力結果は、RenderTargetBitmapなので、PngBitmapEncoderなどでファイル出力する。

                                DocumentPaginator dp = xpsDocument.GetFixedDocumentSequence().DocumentPaginator;
                                // PageCount is read on each pass and is also reported as
                                // TotalPage.
                                for (int pageIndex = 0; pageIndex < dp.PageCount; pageIndex++)
                                {
                                    DocumentPage page = dp.GetPage(pageIndex);
                                    // Page size is in 1/96-inch units, so pixels = size × dpi /
                                    // 96, rounded; for example a width of 816 at 300 dpi gives
                                    // 2550 pixels.
                                    RenderTargetBitmap bitmap = new RenderTargetBitmap((int)Math.Round(page.Size.Width * xDpi / 96.0), (int)Math.Round(page.Size.Height * yDpi / 96.0), xDpi, yDpi, PixelFormats.Default);
                                    bitmap.Render(page.Visual);
                                    // Freezing makes the rendered bitmap unmodifiable before it is
                                    // wrapped in a BitmapFrame.
                                    bitmap.Freeze();
                                    // The page index is zero-based and padded to four digits, so
                                    // the fourth page with base "out" and PNG becomes
                                    // "out_0003.png"; the base may include a directory.
                                    string storeFileName = string.Format("{0}_{1:0000}.{2}", storeFileNameBase, pageIndex, GetExtension(imageType));

                                    string storeFilePath = ConvertBitmapToImage(BitmapFrame.Create(bitmap), imageType, storeFileName);

                                    // CurPage is one-based, unlike the index in the file name.
                                    ConvertCallbackResult result = new ConvertCallbackResult 
                                    {
                                        FilePath = storeFilePath,
                                        CurPage = (pageIndex + 1),
                                        TotalPage = dp.PageCount
                                    };

                                    // The callback runs on the STA thread, once per page after its
                                    // file is written; an exception from it fails the whole call.
                                    callback.Invoke(result);

                                    ret.Add(storeFilePath);

                                    if (bitmap != null)
                                    {
                                        if (!bitmap.IsFrozen)
                                        {
                                            bitmap.Clear();
                                        }
                                        bitmap = null;
                                    }

                                    // Forces a collection after each page so memory held by the
                                    // finished bitmap is reclaimed before the next page is
                                    // rendered.
                                    GC.Collect();
                                    GC.WaitForPendingFinalizers();
                                }
                                tcs.SetResult(ret);
                            }
                            catch (Exception e)
                            {
                                tcs.SetException(e);
                            }
                            finally
                            {
                                // Queues a shutdown of this thread's dispatcher at idle priority,
                                // then Run processes pending dispatcher work until that shutdown
                                // ends it, so the STA thread can exit.
                                Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.SystemIdle);
                                Dispatcher.Run();
                            }
                        });

                        // WPF document pages and visuals need a thread in a single-threaded
                        // apartment.
                        thread.SetApartmentState(System.Threading.ApartmentState.STA);
                        thread.Start();
                        // Join blocks the pool thread until every page is done, so Result below
                        // never waits; if the STA thread stored an exception, Result throws it
                        // wrapped in AggregateException.
                        thread.Join();
                        return tcs.Task.Result;
                    }
                }
                catch (Exception e)
                {
                    // Covers the AggregateException from Result as well as failures opening the
                    // document.
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.OfficeConverter);
                }
            });
        }

        private static string GetExtension(ImageFileType imageType)
        {
            // Returns the extension without a dot, or null for a type not in dic.
            return dic.ContainsKey(imageType) ? dic[imageType] : null;
        }

        private static BitmapEncoder GetEncoder(ImageFileType imageType)
        {
            BitmapEncoder ret = null;
            // A type outside these five leaves the encoder null; Rasterize has already rejected
            // such types.
            switch (imageType)
            {
                case ImageFileType.BMP:
                    ret = new BmpBitmapEncoder();
                    break;

                case ImageFileType.JPEG:
                    ret = new JpegBitmapEncoder();
                    break;

                case ImageFileType.TIFF:
                    ret = new TiffBitmapEncoder();
                    break;

                case ImageFileType.PNG:
                    ret = new PngBitmapEncoder();
                    break;

                case ImageFileType.GIF:
                    ret = new GifBitmapEncoder();
                    break;
            }
            return ret;
        }

        private static string ConvertBitmapToImage(BitmapFrame bitmapImage, ImageFileType imageType, string storeFilePath)
        {

            BitmapEncoder encoder = GetEncoder(imageType);

            encoder.Frames.Add(bitmapImage);
            // FileMode.Create replaces any existing file at the same path.
            using (var stream = new FileStream(storeFilePath, FileMode.Create))
            {
                encoder.Save(stream);
            }

            return storeFilePath;
        }
    }
}
