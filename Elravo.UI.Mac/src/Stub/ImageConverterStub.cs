/*
 * Wraps an ImageConverter instance and exposes it as IImageConverter. GetCapability adds JBIG and
 * PRN to the converter's output file types. The Convert overloads with try blocks forward to the
 * converter and turn any exception into a null result. Cancel forwards and ignores exceptions, and
 * EnableOCR reports success without calling the converter. The expression-bodied members at the
 * end forward directly, so their exceptions reach the caller.
 */
using Elravo.Common.Descriptor.Converter;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Converter;

namespace Elravo.UI.Mac.Stub
{
    /// <summary>
        /// 画像変換処理のラッパークラス
        /// </summary>
        public class ImageConverterStub : IImageConverter
        {
            /// <summary>
            /// 変換処理用のインスタンス
            /// </summary>
            private ImageConverter imageConverter;

            /// <summary>
            /// ネイティブフレームワークから呼び出して使うため、プロジェクトへの追加が必須
            /// </summary>
            public ImageConverterStub()
            {
                // One converter is created here and used by every call on this instance.
                imageConverter = new ImageConverter();
            }

        /// <summary>
        /// JBIG、PRNの出力対応を追加した変換機能を取得する
        /// </summary>
        public async System.Threading.Tasks.Task<ImageConvertCapability> GetCapability()
        {
            try
            {
                // The two output types are added to the capability object received here. Any
                // exception, including one from a null capability or output list, makes the method
                // return null.
                var capability = await imageConverter.GetCapability().ConfigureAwait(false);
                capability.supportedFileTypes.Output.Add(Elravo.Common.Descriptor.Element.FileType.FILETYPE_JBIG);
                capability.supportedFileTypes.Output.Add(Elravo.Common.Descriptor.Element.FileType.FILETYPE_PRN);
                return capability;
            }
            catch (System.Exception)
            {
                // Task.FromResult completes at once, so this simply returns null.
                return await System.Threading.Tasks.Task.FromResult((ImageConvertCapability)null).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// 変換処理 パスワード付きPDF用
        /// </summary>
        /// <param name="param">変換パラメーター</param>
        /// <param name="password">パスワード</param>
        /// <returns>変換パラメーター</returns>
        public async System.Threading.Tasks.Task<ImageConvertResult> Convert(ImageConvertParam param, string password = null)
        {
            try
            {
                // Forwards the password unchanged, so a null password stays null.
                return await imageConverter.Convert(param, password).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return await System.Threading.Tasks.Task.FromResult((ImageConvertResult)null).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// 変換処理 コールバックのあるDLL用
        /// Jbig変換時の1ページずつ変換用
        /// </summary>
        /// <param name="param">画像変換形式</param>
        /// <param name="callback">コールバック処理(プログレスバー表示に使用)</param>
        /// <returns>変換パラメーター</returns>
        public async System.Threading.Tasks.Task<ImageConvertResult> Convert(ImageFormatConvertParam param, System.Action<ImageConvertCallbackResult> callback)
        {
            try
            {
                // Forwards with both save-job flags set to false, unlike the four-argument
                // overload below, which lets the caller set them.
                return await imageConverter.Convert(param, callback, false, false).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return await System.Threading.Tasks.Task.FromResult((ImageConvertResult)null).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// 変換処理 コールバックのあるDLL用 プレビュー用
        /// </summary>
        /// <param name="param">変換形式</param>
        /// <param name="callback">コールバック処理(プログレスバー表示に使用)</param>
        /// <param name="password">パスワード</param>
        /// <returns>変換パラメーター</returns>
        public async System.Threading.Tasks.Task<ImageConvertResult> Convert(ImageConvertParam param, System.Action<ImageConvertCallbackResult> callback, string password = null)
        {
            try
            {
                // Any failure in the preview conversion gives a null result, so callers check for
                // null instead of catching.
                return await imageConverter.Convert(param, callback, password).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return await System.Threading.Tasks.Task.FromResult((ImageConvertResult)null).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// OCRライセンスの認証
        /// </summary>
        public async System.Threading.Tasks.Task<bool> EnableOCR(string licenseFile, string key, string companyName, string productName)
        {
            try
            {
                // Always true; none of the arguments are used.
                return await System.Threading.Tasks.Task.FromResult(true).ConfigureAwait(false);
            }
            catch
            {
                return await System.Threading.Tasks.Task.FromResult(false).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// キャンセル時、スタブは無いためそのまま
        /// </summary>
        public void Cancel() {
            try
            {
                // Exceptions from the converter's cancel are dropped, so cancelling never fails
                // for the caller.
                imageConverter.Cancel();
            }
            catch (System.Exception)
            {
                // キャンセル処理中に発生した例外は無視する。
            }
        }

        /// <summary>
        /// 変換処理 保存ジョブの最初/最後のデータを指定する版
        /// </summary>
        public System.Threading.Tasks.Task<ImageConvertResult> Convert(ImageFormatConvertParam param, System.Action<ImageConvertCallbackResult> callback, bool isFirstSaveFileExecutor, bool isLastData)
            => imageConverter.Convert(param, callback, isFirstSaveFileExecutor, isLastData);

        /// <summary>
        /// Forwards the files, the detection languages and the callback exactly as given.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> AutoRotateFiles(System.Collections.Generic.List<string> inputFiles, System.Collections.Generic.List<string> languagesForDetection, System.Action<string> callback)
            => imageConverter.AutoRotateFiles(inputFiles, languagesForDetection, callback);

        /// <summary>
        /// Returns the converter's task directly; a thrown exception is not turned into false here.
        /// </summary>
        public System.Threading.Tasks.Task<bool> ConvertTiffToInvertBlackAndWhite(string filePath)
            => imageConverter.ConvertTiffToInvertBlackAndWhite(filePath);

        /// <summary>
        /// Passes the imprinter settings through unchanged.
        /// </summary>
        public System.Threading.Tasks.Task<bool> DigitalImprinter(string filePath, Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing.DigitalImprinterParam param)
            => imageConverter.DigitalImprinter(filePath, param);

        /// <summary>
        /// Forwards without a try block, unlike Cancel.
        /// </summary>
        public void DoPostAction() => imageConverter.DoPostAction();
    }
}
