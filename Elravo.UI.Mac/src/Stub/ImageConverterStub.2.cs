/*
 * Wraps the library ImageConverter and forwards capability queries, conversions and cancellation
 * to one instance created in the constructor. Each forwarded call runs inside a try block, and any
 * exception becomes a null result, or is dropped in the case of Cancel. Callers must therefore
 * check results for null rather than catch exceptions. GetCapability also adds OFD and PPTX to the
 * reported output types before returning.
 */
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Converter;
using System;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.Stub {
    public class ImageConverterStub : IImageConverter {
        private Elravo.Libraries.Converter.ImageConverter imageConverter;

        //===============================================================
        // Constructor
        //===============================================================
        public ImageConverterStub() {
            // A single converter instance serves all calls, so Cancel acts on the same object that
            // runs the conversions.
            imageConverter = new Elravo.Libraries.Converter.ImageConverter();
        }

        #region -- IImageConverter members --
        public async Task<ImageConvertCapability> GetCapability() {
            try {
                // The capability object returned by the converter is modified in place and then
                // handed back.
                var capability = await imageConverter.GetCapability().ConfigureAwait(false);

                capability.supportedFileTypes.Output.Add(FileType.OFD); // 暫定対応でStub経由の場合は変換できないファイル形式を出力対応とする
                capability.supportedFileTypes.Output.Add(FileType.PPTX); // 暫定対応でStub経由の場合は変換できないファイル形式を出力対応とする

                return capability;
            } catch (Exception ) {
                // Awaiting Task.FromResult(null) simply returns null; the caught exception is
                // discarded.
                return await Task.FromResult<ImageConvertCapability>(null).ConfigureAwait(false);
            }
        }
        public async Task<ImageConvertResult> Convert(ImageConvertParam param, string password = null) {
            try {
                return await imageConverter.Convert(param, password).ConfigureAwait(false);
            } catch (Exception ) {
                return await Task.FromResult<ImageConvertResult>(null).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// This overload takes ImageFormatConvertParam and no password, and forwards to the
        /// matching converter overload.
        /// </summary>
        public async Task<ImageConvertResult> Convert(ImageFormatConvertParam param, Action<ImageConvertCallbackResult> callback) {
            try {
                return await imageConverter.Convert(param, callback).ConfigureAwait(false);
            } catch (Exception ) {
                return await Task.FromResult<ImageConvertResult>(null).ConfigureAwait(false);
            }
        }
        public async Task<ImageConvertResult> Convert(ImageConvertParam param, Action<ImageConvertCallbackResult> callback, string password = null) {
            try {
                return await imageConverter.Convert(param, callback, password).ConfigureAwait(false);
            } catch (Exception ) {
                return await Task.FromResult<ImageConvertResult>(null).ConfigureAwait(false);
            }
        }
        public async Task<bool> EnableOCR(string licenseFile, string key, string companyName, string productName) {
            try {
                return await Task.FromResult(true).ConfigureAwait(false);
            } catch (Exception ) {
                return await Task.FromResult(false).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Any exception raised during cancellation is swallowed, so Cancel does not throw.
        /// </summary>
        public void Cancel() {
            try {
                imageConverter.Cancel();
            } catch (Exception ) {
            }
        }
        #endregion
    }
}
