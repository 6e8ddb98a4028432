using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Imprinter;
using Elravo.Libraries.Common.Util;

namespace Elravo.Functions.Tests
{
    // Kept for the load -> convert to PDF -> save chain: the save job hands the converted PDF to the converter again, and the
    // program's converter (046 ImageConverter) takes images only as input.
    /// <summary>
    /// Test double for the image converter: writes each non-blank input, tagged with the output type, under the name the
    /// parameter's file name rule gives (through FileNameUtility), and reports each file through the callback.
    /// </summary>
    public class FileConverter : IImageConverter
    {
        private static readonly List<FileType> Types = new List<FileType> { FileType.JPEG, FileType.PNG, FileType.PDF, FileType.TIFF };
        public List<ImageFormatConvertParam> Calls { get; } = new List<ImageFormatConvertParam>();

        public Task<ImageConvertCapability> GetCapability() => Task.FromResult(new ImageConvertCapability(new SupportedImageConvertFileType(Types, Types)));

        public Task<ImageConvertResult> Convert(ImageFormatConvertParam param, Action<ImageConvertCallbackResult> callback, bool isFirstSaveFileExecutor = false, bool isLastData = false)
        {
            Calls.Add(param);
            var inputs = param.InputFilesList.Where(f => !f.IsBlank).ToList();
            var files = new List<string>();
            for (var i = 0; i < inputs.Count; i++)
            {
                var name = FileNameUtility.CreateFileName(param.OutputFileNameRule, param.OutputDirectory, DateTime.Now, i, param.ShouldOverwrite);
                var path = Path.Combine(param.OutputDirectory, name);
                File.WriteAllBytes(path, System.Text.Encoding.ASCII.GetBytes(param.OutputFileType + "\n").Concat(File.ReadAllBytes(inputs[i].FilePath)).ToArray());
                files.Add(path);
                callback?.Invoke(new ImageConvertCallbackResult(path, i + 1, inputs.Count, inputs[i]));
            }
            return Task.FromResult(new ImageConvertResult { FileList = files, ErrorInfo = new ElravoErrorInfo(ElravoCoreErrorCode.Success) });
        }

        public Task<ImageConvertResult> Convert(ImageConvertParam param, string password = null) => throw new NotSupportedException();
        public Task<ImageConvertResult> Convert(ImageConvertParam param, Action<ImageConvertCallbackResult> callback, string password = null) => throw new NotSupportedException();
        public Task<List<string>> AutoRotateFiles(List<string> inputFiles, List<string> languagesForDetection, Action<string> callback) => Task.FromResult(inputFiles);
        public Task<bool> EnableOCR(string licenseFile, string key, string companyName, string productName) => Task.FromResult(false);
        public Task<bool> ConvertTiffToInvertBlackAndWhite(string filePath) => Task.FromResult(false);
        public Task<bool> DigitalImprinter(string filePath, BsAdditionalImageProcessing.DigitalImprinterParam param) => Task.FromResult(false);
        public void Cancel() { }
        public void DoPostAction() { }
    }
}
