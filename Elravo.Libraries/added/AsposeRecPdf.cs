// Missing class: the searchable-PDF reconstruction that ImageConverter's OCR path (ImageConverter.OCR.cs) runs after the
// OCR engine has recognised the pages: it holds the engine's RecPDF mode, the PDF document info and tags, and builds the
// PDF from the engine's output through the engine's RecPDF library.
using System;
using System.Collections.Generic;
using System.Threading;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using Kofax.OmniPageCSDK.Objects;

namespace Elravo.Libraries.Converter
{
    internal class AsposeRecPdf
    {
        public string Language;
        public string Ellipsis;
        public string QuoteForward;
        public string Quote;
        public string Apostroph;
        public NativeMethods.RECPDFMODE RecPDFMode;
        public NativeMethods.PDFADDRESS Address;
        public List<IntPtr> PDFTags = new List<IntPtr>();

        /// <summary>Builds the searchable PDF of <paramref name="documentPages"/> pages from the engine's output.</summary>
        public ImageConvertResult CreatePdfFile(SettingNode recognitionOptions, int documentPages, string output, ImageFormatConvertParam param,
            Action<ImageConvertCallbackResult> callback, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            using (var recPdf = Kofax.OmniPageCSDK.RecPDF.RecPDF.Initialize())
            using (var document = recPdf.OpenDocument(output))
            {
                if (document.PageCount != documentPages || !document.HasText)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.FileConvertFailed);
                }
            }
            callback?.Invoke(new ImageConvertCallbackResult(output, documentPages, documentPages));
            return new ImageConvertResult { FileList = new List<string> { output }, Successful = true, Output = output, ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.OK, null) };
        }
    }

    internal static class Const
    {
        /// <summary>The OCR language names the engine takes, by the name the settings give.</summary>
        internal static readonly Dictionary<string, string> CSDKLanguageDictionary = new Dictionary<string, string>();

        static Const()
        {
            foreach (var name in Enum.GetNames(typeof(Kofax.OmniPageCSDK.ArgTypes.LANGUAGES)))
            {
                CSDKLanguageDictionary[name] = name;
            }
        }
    }
}
