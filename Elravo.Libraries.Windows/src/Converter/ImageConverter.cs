/*
 * Converts image files to another format through the IImageConverter interface. Convert looks up a
 * converter delegate by destination type in converterList, checks the first source file's
 * extension against inputSupported, and runs the delegate on a worker thread with the shared
 * cancellation token. The constructor allows JPEG in and PDF out, with ImageConverterToPDF.Convert
 * as the only converter. Conversion failures and cancellation come back as an ImageConvertResult
 * whose ErrorInfo holds the code, and each outcome is also stored through SetLastErrorInfo. Cancel
 * signals the shared CancellationTokenSource, and the Convert call that sees the cancellation
 * replaces that source so later calls can run.
 */
using System;
using Elravo.Common;
using Elravo.Libraries.Common.Converter;
using Elravo.Common.Base;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Common.Log;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Converter;

namespace Elravo.Libraries.Windows.Converter
{
    /// <summary>
    /// 画像変換を実施するクラス
    /// </summary>
    public class ImageConverter : ErrorBase, Elravo.Libraries.Common.Converter.IImageConverter
    {
        /// <summary>
        /// 処理をキャンセルする場合にキャンセル要求を通知する
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// デリゲートに使用するインターフェース関数を持つ
        /// インターフェースの関数は全部引数同じであることは必要です。
        /// </summary>
        private Dictionary<ImageFileType, ImageConvertDelegate> converterList;

        /// <summary>
        /// Reported by GetCapability and matched against the source file extension in Convert; only
        /// the constructor fills it.
        /// </summary>
        private List<ImageFileType> inputSupported = null;
        /// <summary>
        /// Used only by GetCapability; Convert chooses its converter from the converterList keys,
        /// not from this list.
        /// </summary>
        private List<ImageFileType> outputSupported = null;

        protected override FunctionCode FunctionCode
        {
            // Convert's general catch passes this to ConvertToElravoCoreException to tag converted
            // exceptions with this library's code.
            get { return FunctionCode.LIB_WINDOWS_IMAGE_CONVERTER; }
        }

        //処理を初期化する
        public ImageConverter()
        {
            // One source is shared by every Convert and Cancel call on this instance. It is
            // replaced after a cancellation is seen, because a cancelled source stays cancelled.
            cancellationTokenSource = new CancellationTokenSource();
            inputSupported = new List<ImageFileType>() {ImageFileType.JPEG};
            outputSupported = new List<ImageFileType>() {ImageFileType.PDF};
            converterList = new Dictionary<ImageFileType, ImageConvertDelegate>
            {
                {ImageFileType.PDF, ImageConverterToPDF.Convert},
            };
            // Starts with a success code, so GetLastErrorInfo has a defined value before any call.
            SetLastErrorInfo(ElravoCoreErrorCode.ERROR_SUCCESS);
        }
        /// <summary>
        /// 各ライブラリで互換性の表示を行う。
        /// </summary>
        /// <returns>互換性情報が表示される</returns>
        public async Task<ImageConvertCapability> GetCapability()
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.LEAVE);
            ImageConvertCapability capabilty = null;
            try
            {
                // The capability is built on a worker thread and handed back through the captured
                // local. Any exception is logged, recorded as ERROR_OPERATION_IMAGE_CONVERTER and
                // rethrown wrapped, whereas Convert returns its errors in the result.
                await Task.Run((() =>
                    {
                        capabilty = new ImageConvertCapability(
                            new SupportedImageConvertFileType(this.inputSupported, this.outputSupported));
                    }
                ));
            }
            catch (Exception ex)
            {
                this.SetLastErrorInfo(ElravoCoreErrorCode.ERROR_OPERATION_IMAGE_CONVERTER);
                LogOutput.GetInstance().WriteAsync(
                    LogOutput.Event.THROW,
                    "ImageConverterの性能の表示に失敗しました。",
                    LogContent.ERROR_RODEMCOREEXCEPTION,
                    this.GetLastErrorInfo()).Wait();

                throw new ElravoCoreException(ex, ElravoCoreErrorCode.ERROR_OPERATION_IMAGE_CONVERTER);
            }
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ARRIVE,
                LogOutput.ObjectContainer(capabilty));
            return capabilty;
        }

        public async Task<ImageConvertResult> Convert(ImageConvertParam param,
            string password = null)
        {
            await LogOutput.GetInstance()
                .WriteAsync(LogOutput.Event.LEAVE, LogOutput.ObjectContainer(param, password))
                .ConfigureAwait(false);
            // Passes a callback that does nothing instead of null, then returns the inner
            // overload's result unchanged.
            var ret = await Convert(param, a => { }, password);
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ARRIVE, LogOutput.ObjectContainer(ret))
                .ConfigureAwait(false);
            return ret;
        }

        public async Task<ImageConvertResult> Convert(ImageConvertParam param,
            Action<ImageConvertCallbackResult> callback, string password = null)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.LEAVE,LogOutput.ObjectContainer(param, callback, password));
            ImageConvertResult result = null;
            try
            {
                // A Cancel issued while no conversion was running is seen here: this call throws
                // at once, the cancel catch resets the source, and the next Convert proceeds
                // normally.
                cancellationTokenSource.Token.ThrowIfCancellationRequested();
                await Task.Run(() =>
                {
                    // A DstFileType with no entry makes this lookup throw KeyNotFoundException,
                    // which the general catch below returns as an error result.
                    var converter = this.converterList[param.DstFileType];
                    // Only the first source file's extension is checked; the other entries in
                    // SrcFiles go to the converter without that check.
                    var srcFile = param.SrcFiles.FirstOrDefault();
                    foreach (var imageExtension in this.inputSupported)
                    {
                        // The match compares the upper-cased file extension with the type name
                        // (JPG also counts as JPEG); a null first entry (empty SrcFiles) throws
                        // NullReferenceException here.
                        var srcExtension = System.IO.Path.GetExtension(srcFile).TrimStart('.').ToUpper();
                        if (srcExtension == imageExtension.ToString() ||
                            (imageExtension == ImageFileType.JPEG && srcExtension == "JPG"))
                        {
                            // The converter runs synchronously on this worker thread with the
                            // shared token, so a Cancel during the run comes out of the delegate
                            // as OperationCanceledException.
                            result = converter(imageExtension, param, callback, cancellationTokenSource.Token,password);
                            // A non-success result is turned into an ElravoCoreException here. The
                            // general catch then turns it back into the result's ErrorInfo, so the
                            // caller gets a result rather than an exception.
                            if (result.ErrorInfo.ElravoCoreErrorCode.Equals(ElravoCoreErrorCode.ERROR_SUCCESS))
                            {
                                break;
                            }
                            else
                            {
                                SetLastErrorInfo(result.ErrorInfo.ElravoCoreErrorCode);
                                LogOutput.GetInstance().WriteAsync(
                                    LogOutput.Event.THROW,
                                    "imageの変換に失敗しました。",
                                    LogContent.ERROR_RODEMCOREEXCEPTION,
                                    GetLastErrorInfo()).Wait();
                                throw new ElravoCoreException(result.ErrorInfo.ToString(),
                                    result.ErrorInfo.ElravoCoreErrorCode);
                            }
                        }
                        else
                        {
                            // Reached when the extension matches no supported type. For example,
                            // a.png gives "PNG", which is neither JPEG nor JPG.
                            SetLastErrorInfo(ElravoCoreErrorCode.ERROR_INPUT_FILE_INVALID);
                            LogOutput.GetInstance().WriteAsync(
                                LogOutput.Event.THROW,
                                "入力ファイルの拡張子が想定外です。",
                                LogContent.ERROR_RODEMCOREEXCEPTION,
                                GetLastErrorInfo()).Wait();
                            throw new ElravoCoreException(ElravoCoreErrorCode.ERROR_INPUT_FILE_INVALID);
                        }
                    }
                }, cancellationTokenSource.Token);
            }
            catch (OperationCanceledException oc)
            {
               //PDFを生成している最中にCancelされた際に「PDFファイルが中途半端に生成される」
               //「処理に時間が掛かる」という課題を解消するためPDF生成を中断するようにしました。
               result = new ImageConvertResult();
               // Catches both a cancel seen before the task starts and the
               // OperationCanceledException that ImageConverterToPDF rethrows after deleting its
               // partial output.
               result.ErrorInfo = new ElravoErrorInfo(new ElravoCoreException(
                   oc, ElravoCoreErrorCode.ERROR_OS_CANCELED));
               SetLastErrorInfo(ElravoCoreErrorCode.ERROR_OS_CANCELED); 
               // The cancelled source is disposed and replaced; otherwise its token would make
               // every later Convert fail at once.
               cancellationTokenSource.Dispose();
               cancellationTokenSource = null;
               cancellationTokenSource = new CancellationTokenSource();
            }
            catch(Exception ex)
            {
                result = new ImageConvertResult();
                // Any other failure lands here, such as a converter error thrown above, a missing
                // converter entry or an image that cannot be opened. It becomes an
                // ElravoCoreException tagged with FunctionCode and is stored both in the result
                // and as the last error.
                var errInfo = new ElravoErrorInfo(ElravoCoreException.ConvertToElravoCoreException(
                    ex, this.FunctionCode,
                    MajorCode.NONE, MinorCode.NONE
                ));
                {
                    result.ErrorInfo = errInfo;
                    this.SetLastErrorInfo(errInfo);
                }
            }
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.ARRIVE, LogOutput.ObjectContainer(result));
            return result;
        }
        public void Cancel()
        {            
            // The log writes are waited on, so Cancel runs synchronously. It only signals the
            // token and does not wait for a running Convert to stop.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LEAVE).Wait();
            if (this.cancellationTokenSource != null)
            {
                this.cancellationTokenSource.Cancel();
                // The last error becomes canceled even when no conversion is running.
                this.SetLastErrorInfo(ElravoCoreErrorCode.ERROR_OS_CANCELED);
            }
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.ARRIVE).Wait();
        }

        public void DoPostAction()
        {

        }

     
        /// <summary>
        /// Maps the older parameter type onto ImageConvertParam and calls the overload without a
        /// callback, so callback, isFirstSaveFileExecutor and isLastData are not used.
        /// </summary>
        [Obsolete]
        public Task<ImageConvertResult> Convert(ImageFormatConvertParam param,
            Action<ImageConvertCallbackResult> callback, bool isFirstSaveFileExecutor = false,
            bool isLastData = false)
        {
            //引数の変換
            ImageConvertParam imageConvertParam = new ImageConvertParam();

            // A new list of each input file's FilePath, kept in the original order.
            imageConvertParam.SrcFiles =
                new List<string>(
                    param.InputFilesList.Select(x => x.FilePath));
            imageConvertParam.DstDir = param.OutputDirectory;
            // Only the PDF case has a converter entry; the other destination types return an error
            // result from the lookup in Convert.
            switch (param.OutputFileType)
            {
                case Elravo.Common.Descriptor.Element.FileType.Tiff:
                    imageConvertParam.DstFileType = ImageFileType.TIFF;
                    break;
                case Elravo.Common.Descriptor.Element.FileType.PNG:
                    imageConvertParam.DstFileType = ImageFileType.PNG;
                    break;
                case Elravo.Common.Descriptor.Element.FileType.PDF:
                    // One page per file is plain PDF too: the caller hands over one page per run, and
                    // PDF is the only type with a converter entry.
                    if (param.PagesPerFile == 1)
                        imageConvertParam.DstFileType = ImageFileType.PDF;
                    else
                        imageConvertParam.DstFileType = ImageFileType.PDF;
                    break;
                case Elravo.Common.Descriptor.Element.FileType.Jtif:
                    // JTIF_A is chosen for one page per file and JTIF otherwise; for example,
                    // PagesPerFile 3 gives JTIF.
                    if (param.PagesPerFile == 1)
                        imageConvertParam.DstFileType = ImageFileType.JTIF_A;
                    else
                        imageConvertParam.DstFileType = ImageFileType.JTIF;
                    break;
                default:
                    // Every other OutputFileType maps to JPEG.
                    imageConvertParam.DstFileType = ImageFileType.JPEG;
                    break;
            }

            // The password is passed through from the older parameter type unchanged.
            return this.Convert(imageConvertParam, param.Password);
        }

        /// <summary>
        /// 使用禁止になっている「EnableOCR」を呼ばれていたら「false」を返す
        /// </summary>
        public async Task<bool> EnableOCR(string licenseFile, string key, string companyName, string productName)
        {
            return false;
        }

        public Task<List<string>> AutoRotateFiles(List<string> inputFiles, List<string> languagesForDetection,
            Action<string> callback)
        {
            // Performs no rotation. It reports each path to callback in order, skips the calls
            // when callback is null, and returns the same list instance. A null inputFiles fails
            // inside the task and surfaces when the task is awaited.
            return Task.Run(() =>
            {
                foreach (var file in inputFiles)
                {
                    callback?.Invoke(file);
                }

                return inputFiles;
            });
        }

        [Obsolete]
        public async Task<bool> ConvertTiffToInvertBlackAndWhite(string filePath)
        {
            // Always returns false without reading the file.
            return false;
        }

        [Obsolete]
        public async Task<bool> DigitalImprinter(string filePath,
            Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing.DigitalImprinterParam param)
        {
            // Always returns false; neither the file nor param is used.
            return false;
        }
        
        /// <summary>
        /// ConvertData型
        /// </summary>
        private delegate ImageConvertResult ImageConvertDelegate(
            ImageFileType inputImageType,
            ImageConvertParam param,
            Action<ImageConvertCallbackResult> callback,
            CancellationToken token,
            string password = null);
    }
}
