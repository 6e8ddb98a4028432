/*
 * Declares an image conversion engine. It offers a capability query, Convert overloads with
 * optional callbacks and passwords, auto-rotation, OCR enabling, TIFF inversion, digital
 * imprinting, cancel and a post-action step, plus server-type and local-or-server enums.
 */
using Elravo.Common.Descriptor.Converter;
using Elravo.Libraries.Common.Imprinter;
using static Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Converter
{
    public interface IImageConverter
    {
        Task<ImageConvertCapability> GetCapability();
        Task<ImageConvertResult> Convert(ImageFormatConvertParam param, Action<ImageConvertCallbackResult> callback, bool isFirstSaveFileExecutor = false, bool isLastData = false);
        Task<ImageConvertResult> Convert(ImageConvertParam param, string password = null);
        Task<ImageConvertResult> Convert(ImageConvertParam param, Action<ImageConvertCallbackResult> callback, string password = null);
        Task<List<String>> AutoRotateFiles(List<String> inputFiles, List<String> languagesForDetection, Action<String> callback);
        Task<bool> EnableOCR(string licenseFile, string key, string companyName, string productName);
        Task<bool> ConvertTiffToInvertBlackAndWhite(string filePath);
        Task<Boolean> DigitalImprinter(String filePath, DigitalImprinterParam param);
        void Cancel();
        void DoPostAction();
    }

    /// <summary>
    /// None of the six targets has an explicit value, so they run from Release at 0 to Local at 5.
    /// </summary>
    public enum ServerType
    {
        Release,
        Debug,
        Test,
        Development,
        Usb,
        Local,
    }

    public enum LocalOrServer
    {
        Local,
        Server,
        /// <summary>
        /// LOCALONLY is the same value as Local under a second name.
        /// </summary>
        LOCALONLY = Local,
    }
}
