/*
 * Nested helper classes inside ImageConverter. Each one holds, as fields, the state that its
 * methods need for one conversion step. MultiPageTiffContext writes a list of input pages into a
 * single multi-page TIFF: the first page creates the file, and every later page is appended to it.
 * The other classes filter pages by pixel format or blank flag, log per-page progress, and hold
 * the parameters, callback and result for OPD conversion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Util;

namespace Elravo.Libraries.Converter
{
    public partial class ImageConverter : ErrorBase, IImageConverter
    {
        private sealed partial class MultiPageTiffContext
        {
            /// <summary>
            /// Builds one TIFF from every input file in order. Page 0 is written with Save and the
            /// first-page encoder parameters, later pages are appended with SaveAdd, and a final
            /// SaveAdd with the end-of-file parameters closes the frame sequence. Returns NoError
            /// with the path of the written file.
            /// </summary>
            internal Tuple<ElravoCoreErrorCode, string> SaveAsMultiPageTiff(ImageFormatConvertParam p)
            {
                for (int index = 0; index < p.InputFilesList.Count; ++index)
                {
                    // Checked once per page before any imprinting or loading, so a cancel stops
                    // the loop before the next page is touched.
                    this.token.ThrowIfCancellationRequested();
                    InputFileInfo inputFileInfo = p.InputFilesList[index];
                    this.rg.ExecuteDigitalImprinterIfNeeded(this.param, inputFileInfo, index);
                    RotateFlipType key;
                    // A rotation degree with no entry in rotateDictionary throws instead of saving
                    // the page unrotated.
                    if (!ImageConverter.rotateDictionary.TryGetValue(inputFileInfo.RotageDegree, out key))
                        throw new ArgumentOutOfRangeException(string.Format("{0} is invalid value", inputFileInfo.RotageDegree));
                    if (index == 0)
                    {
                        // savedPageCount is increased only here, so each multi-page file takes one
                        // number from the naming rule. The list of files already saved is passed
                        // so the generated name can take earlier outputs into account.
                        this.dist = Path.Combine(p.OutputDirectory, FileNameUtility.CreateFileName(this.fileNameRule, p.OutputDirectory, this.dateTime, this.savedPageCount++, this.param.ShouldOverwrite, this.param.ScanTotalCountForMacro, this.param.ShouldCreatePrefolder, p.InputFilesList?.FirstOrDefault()?.Metadata, this.param.SavedFileListList.ToList<string>()));
                        // Rebuilding param with the new path puts it in SavedFileListList, so
                        // later name generation sees this file.
                        this.param = this.param.ToBuilder().AddSavedFileList(this.dist).Build();
                        // The first page stays open as tiffImage because every later frame is
                        // added through it. Binarizing uses a threshold of 0.5.
                        this.tiffImage = this.binarizeImage ? ImageConverter.BinarizeImage(this.rg.GetImageFromFile(inputFileInfo, false), 0.5f) : this.rg.GetImageFromFile(inputFileInfo, false);
                        this.tiffImage.RotateFlip(key);
                        this.tiffImage.Save(this.dist, this.imageCodecInfo, this.epsFor1stPage);
                    }
                    else if (this.binarizeImage)
                    {
                        // Later pages are disposed as soon as they are appended, since their data
                        // is already written.
                        using (Image image = ImageConverter.BinarizeImage(this.rg.GetImageFromFile(inputFileInfo, false), 0.5f))
                        {
                            image.RotateFlip(key);
                            this.tiffImage.SaveAdd(image, this.epsForOtherPages);
                        }
                    }
                    else
                    {
                        using (Image image = this.rg.GetImageFromFile(inputFileInfo, false))
                        {
                            image.RotateFlip(key);
                            this.tiffImage.SaveAdd(image, this.epsForOtherPages);
                        }
                    }
                }
                // Only after this end-of-file call is the file complete, so tiffImage must not be
                // disposed before it.
                this.tiffImage.SaveAdd(this.epsForEndofFile);
                this.tiffImage.Dispose();
                return new Tuple<ElravoCoreErrorCode, string>(ElravoCoreErrorCode.NoError, this.dist);
            }
        }

        private sealed class ColorDepthCheckContext
        {
            public List<InputFileInfo> fileList;
            public PixelFormat colorDepth;

            internal ImageSourceEntry<string, Image, int, string, InputFileInfo> ToImageSourceEntry(Tuple<string, Image, int, string, InputFileInfo> n)
            {
                // An entry without an image is logged as "---" rather than failing.
                string pixelFormat = n.Item2?.PixelFormat.ToString() ?? "---";
                // Wait blocks until the log entry is written, so entries keep the order of the
                // entries being converted.
                LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, "In hasMixedColorDepth -- " + n.Item1 + " - " + pixelFormat, LogOutput.TypeMethodTrace, null, LogOutput.oc(new object[] { this.fileList })).Wait();
                return new ImageSourceEntry<string, Image, int, string, InputFileInfo>(n.Item1, n.Item2, n.Item3, n.Item4, n.Item5);
            }

            internal bool HasDifferentColorDepth(ImageSourceEntry<string, Image, int, string, InputFileInfo> ifi)
            {
                // True for any page whose pixel format differs from the reference colorDepth.
                return ifi.image.PixelFormat != this.colorDepth;
            }
        }

        private sealed class BlankFilterContext
        {
            public bool ignoreBlank;

            internal bool IsNotIgnoredBlank(InputFileInfo ifi)
            {
                // Keeps a page unless blanks are ignored and the page is blank. For example,
                // ignoreBlank true and IsBlank true gives false, and the page is dropped.
                return !this.ignoreBlank || !ifi.IsBlank;
            }
        }

        private sealed class SingleImageLogContext
        {
            public ImageSourceEntry<string, Image, int, string, InputFileInfo> imageSrc;

            /// <summary>
            /// Logs the path, current and total page, and the pixel format of imageSrc, or
            /// "Unknown" when there is no entry or no image.
            /// </summary>
            internal async void LogConvertProgress(ImageConvertCallbackResult r)
            {
                await LogOutput.LogWriteAsync(LogOutput.Event.DEBUG, string.Format("{0} - {1}/{2} [{3}]", r.FilePath, r.CurPage, r.TotalPage, this.imageSrc?.image?.PixelFormat.ToString() ?? "Unknown"), LogOutput.TypeMethodTrace).ConfigureAwait(false);
            }
        }

        private sealed partial class OpdConvertContext
        {
            public ImageFormatConvertParam param;
            public string fileBody;
            public DateTime dateTime;
            public ImageConverter converter;
            public CancellationToken token;
            public string tempOPDfile;
            public Action<ImageConvertCallbackResult> callback;
            public ImageConvertResult result;
        }
    }
}
