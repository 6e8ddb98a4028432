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
using Elravo.Common.ExecutionEnvironment;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Imprinter;
using Elravo.Libraries.Common.Util;
using Newtonsoft.Json;

namespace Elravo.Functions.Tests
{
    /// <summary>Test double: the file access and environment a front end registers, over System.IO below one folder.</summary>
    public class LocalFileIO : IFileIO, IExecutionEnvironmentInfo
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "elravo-functions-tests-" + Environment.ProcessId);

        public Task<bool> CreateDirectory(string dir) { Directory.CreateDirectory(dir); return Task.FromResult(true); }
        public Task<bool> DirectoryExists(string dir) => Task.FromResult(Directory.Exists(dir));
        public Task<bool> DeleteFile(string file) { File.Delete(file); return Task.FromResult(true); }
        public Task<bool> DeleteDirectory(string directoryPath, bool recursive = true)
        {
            if (Directory.Exists(directoryPath)) Directory.Delete(directoryPath, recursive);
            return Task.FromResult(true);
        }
        public Task<bool> FileExists(string file) => Task.FromResult(File.Exists(file));
        public Task<bool> ApplicationExists(string file) => Task.FromResult(File.Exists(file));
        public Task<bool> MoveFile(string src, string dst) { File.Move(src, dst); return Task.FromResult(true); }
        public Task<bool> CopyFile(string src, string dst) { File.Copy(src, dst); return Task.FromResult(true); }
        public Task<Stream> GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode)
        {
            var mode = openMode == FileOpenMode.Append ? FileMode.Append : openMode == FileOpenMode.Create ? FileMode.Create : openMode == FileOpenMode.Open ? FileMode.Open : FileMode.OpenOrCreate;
            var access = accessMode == FileAccessMode.Read ? FileAccess.Read : accessMode == FileAccessMode.Write ? FileAccess.Write : FileAccess.ReadWrite;
            return Task.FromResult<Stream>(new FileStream(filePath, mode, access, FileShare.ReadWrite | FileShare.Delete));
        }
        public Task<string> GetLocalAppDataDirPath() => Task.FromResult(Root);
        public Task<string> GetLogFolderPath() => Task.FromResult(Path.Combine(Root, "Log"));
        public string GetWorkflowCacheFolderPath() => Path.Combine(Root, "Cache");
        public Task<object> Deserialize(string filename, FileAccessMode accessMode, Type type) => Task.FromResult(JsonConvert.DeserializeObject(File.ReadAllText(filename), type));
        public Task<T> Deserialize<T>(string filename) => Task.FromResult(JsonConvert.DeserializeObject<T>(File.ReadAllText(filename)));
        public Task Serialize<T>(string filename, T obj) { File.WriteAllText(filename, JsonConvert.SerializeObject(obj)); return Task.CompletedTask; }
        public Task<bool> FolderWriteablity(string folderpath) => Task.FromResult(Directory.Exists(folderpath));
        public string CalucHash(string filePath) => filePath;

        public PlatformInfo GetPlatformInfo() => new PlatformInfo("Linux", "1", "0", "cpu", "0", new List<string>());
        public UserInfo GetUserInfo() => new UserInfo("user", "en-US", "en", "host", false);
        public PlatformCode GetPlatformCode => PlatformCode.Windows;
    }

    /// <summary>Test double for the library services a front end registers (CC counter, macro names, file opener, metadata encryption).</summary>
    public class LibraryServices : ICcCounterService, IMacroReplaceServiceWrapper, IExternalApplicationService, IMetadataValueEncryptService
    {
        private long cc;
        public long GetCcCount() => cc;
        public void UpdateCcCount(int addValue) { cc += addValue; }
        public void SetCcCount(long count) { cc = count; }

        public bool HasCCMacro(FileNameRule fileNameRule) => false;
        public IEnumerable<string> GetReplacedString(string inputString, Predicate<long> timesToBeProcessed, DateTime timestamp, Func<long, long> CC_Counter, Func<long, long> RR_Counter) { yield return inputString; }
        public string GetReplacedString(string inputString, long times, long scanTotalCount, long addValueToTotalCount, DateTime timestamp, MetadataSetting metadataSetting = null) => inputString;
        public string GetReplacedString(string inputString, long scanTotalCount, DateTime timestamp, MetadataSetting metadataSetting) => inputString;
        public string GetReplacedMetadataString(string inputString, MetadataSetting metadataSetting) => inputString;
        public void CreateService(bool includesInvariantDateTime) { }
        public void UpdateIncludesInvariantDateTime(bool includesInvariantDateTime) { }
        public string GetExample(string orignalFileName, MetadataSetting metadataSetting) => orignalFileName;

        public bool Execute(string filePath, string arguments) => true;
        public bool OpenFiler(string directoryPath) => true;
        public bool ExecuteBySystemDefaultApp(string filePath) => true;

        public string Encrypt(string value) => value;
        public string Decrypt(string encryptedValue) => encryptedValue;
    }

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

    /// <summary>Test double for the ADK scanner: hands back the pages it is given, one progress report per page.</summary>
    public class TestScanner : IADKScan, IMergeImage
    {
        public List<string> Pages { get; } = new List<string>();
        public ScanProviderParam ReceivedParam { get; private set; }

        public bool SetDeviceInfo(DeviceInfoCapability deviceInfocap, ScanCapability capability = null) => true;
        public Task<ScanCapability> GetScanCapabilities() => Task.FromResult(ScanCapability.DefaultInstance);

        public Task<ADKScanResult> StartScan(ScanProviderParam param, Action<ADKScanStatus> statusCallback, Action<ADKScanProgress> progressCallback,
            Action<ADKScanPageProgress> pageProgressCallback, Action<ushort> waitTimeCallback)
        {
            ReceivedParam = param;
            for (var i = 0; i < Pages.Count; i++)
            {
                pageProgressCallback(new ADKScanPageProgress { PageIndex = i + 1, Progress = 100 });
                progressCallback(new ADKScanProgress { ImagePath = Pages[i], PageIndex = i + 1, Count = i + 1, ImageColorDepth = 24 });
            }
            statusCallback(new ADKScanStatus { State = BaseFuncState.Finished });
            return Task.FromResult(new ADKScanResult { imagePathList = new List<string>(Pages), State = BaseFuncState.Complete });
        }

        public void Abort(bool force = false) { }
        public Task<ADKScanAdfState> CheckDocumentExistence(ScanPaperSource source) => Task.FromResult(default(ADKScanAdfState));

        public string MergeImages(List<(string filePath, int pageId)> filePaths, ScanAdvancedOption.Types.Scan2in1Method scan2In1Method, int resolution) => filePaths.First().filePath;
    }
}
