/*
 * Loads serialized Workflow protobuf files and converts them into the WorkflowCommand message
 * types sent to a scanning device. The directory lookups list files through IFileVisitService and
 * parse each one with GetWorkflow, so every call reads the disk again. FindWorkflows instead
 * filters the workflows kept in application settings by scanner model, serial, push registration
 * and connection type. CreateWorkflowInfo and CreateWorkflowDetail build device responses: they
 * trim text with GetMaxString and map scan and file settings through the static enum dictionaries.
 * GetMatchedItems sorts a list, takes one page of it and turns that page into such infos.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Util;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.Services;
using WorkflowCommand.Message;
using AppControl;
using Duplex = Elravo.Common.Descriptor.Element.Duplex;
using FileType = Elravo.Common.Descriptor.Element.FileType;
using ScanColorType = Elravo.Common.Descriptor.Element.ScanColorType;
using DocumentSize = Elravo.Common.Descriptor.Element.DocumentSize;

namespace Elravo.UI.PushWorkflow
{
    public class WorkflowUtil
    {
        /// <summary>
        /// Character limits for the User, Name and Description fields. GetMaxString also uses twice
        /// each value as a byte cap, so 20 characters allow 40 bytes.
        /// </summary>
        private static readonly int MAX_LENGTH_USERNAME = 20;
        private static readonly int MAX_LENGTH_NAME = 64;
        private static readonly int MAX_LENGTH_DESCRIPTION = 64;

        // Target test model name
        private static readonly List<string> _testModelNames = new List<string>(){
            "ADS-1700W"
        };

        /// <summary>
        /// Convert Duplex enum between Elravo.Common.Descriptor.Element.Duplex and WorkflowCommand.Message.Duplex.
        /// </summary>
        private static readonly Dictionary<Duplex, WorkflowCommand.Message.Duplex> _duplexDict = new Dictionary<Duplex, WorkflowCommand.Message.Duplex>()
        {
            { Duplex.SIMPLEX, WorkflowCommand.Message.Duplex.Simplex},
            { Duplex.DUPLEX, WorkflowCommand.Message.Duplex.Duplex},
            { Duplex.DUPLEXTUMBLE, WorkflowCommand.Message.Duplex.Duplextumble},
        };

        /// <summary>
        /// Convert FileType enum between Elravo.Common.Descriptor.Element.FileType and WorkflowCommand.Message.FileType.
        /// </summary>
        private static readonly Dictionary<FileType, WorkflowCommand.Message.FileType> _fileTypeDict = new Dictionary<FileType, WorkflowCommand.Message.FileType>()
        {
            { FileType.BMP, WorkflowCommand.Message.FileType.Bmp},
            { FileType.Jpeg, WorkflowCommand.Message.FileType.Jpeg},
            { FileType.OOXML, WorkflowCommand.Message.FileType.Ooxml},
            { FileType.PDFA, WorkflowCommand.Message.FileType.Pdfa},
            { FileType.PDF, WorkflowCommand.Message.FileType.Pdf},
            { FileType.PNG, WorkflowCommand.Message.FileType.Png},
            { FileType.TIFF, WorkflowCommand.Message.FileType.Tiff},
            { FileType.CSV, WorkflowCommand.Message.FileType.Csv},
        };

        /// <summary>
        /// Convert ScanColorType enum between Elravo.Common.Descriptor.Element.ScanColorType and WorkflowCommand.Message.ScanColorType.
        /// </summary>
        private static readonly Dictionary<ScanColorType, WorkflowCommand.Message.ScanColorType> _scanColorDict = new Dictionary<ScanColorType, WorkflowCommand.Message.ScanColorType>()
        {
            { ScanColorType.AutoDetection, WorkflowCommand.Message.ScanColorType.AutoDetection},
            { ScanColorType.Black, WorkflowCommand.Message.ScanColorType.Black},
            { ScanColorType.Grayscale, WorkflowCommand.Message.ScanColorType.Grayscale},
            { ScanColorType.Color, WorkflowCommand.Message.ScanColorType.Color},
            { ScanColorType.Lineart, WorkflowCommand.Message.ScanColorType.Lineart},
        };

        /// <summary>
        /// Convert DocumentSize enum between Elravo.Common.Descriptor.Element.DocumentSize and WorkflowCommand.Message.DocumentSize.
        /// </summary>
        private static readonly Dictionary<DocumentSize, WorkflowCommand.Message.DocumentSize> _documentSizeDict = new Dictionary<DocumentSize, WorkflowCommand.Message.DocumentSize>()
        {
            { DocumentSize.A4, WorkflowCommand.Message.DocumentSize.A4},
            { DocumentSize.A5, WorkflowCommand.Message.DocumentSize.A5},
            { DocumentSize.A6, WorkflowCommand.Message.DocumentSize.A6},
            { DocumentSize.Letter, WorkflowCommand.Message.DocumentSize.Letter},
            { DocumentSize.LetterLong, WorkflowCommand.Message.DocumentSize.LetterLong},
            { DocumentSize.LetterHalf, WorkflowCommand.Message.DocumentSize.HalfLetter},
            { DocumentSize.Legal, WorkflowCommand.Message.DocumentSize.Legal},
            { DocumentSize.BUSINESS_CARD, WorkflowCommand.Message.DocumentSize.BusinessCard},
            { DocumentSize.PostCard, WorkflowCommand.Message.DocumentSize.Postcard},
            { DocumentSize.B6, WorkflowCommand.Message.DocumentSize.B6},
            { DocumentSize.B5, WorkflowCommand.Message.DocumentSize.B5},
            { DocumentSize.ISO_A2, WorkflowCommand.Message.DocumentSize.Isoa2},
            { DocumentSize.ISO_A3, WorkflowCommand.Message.DocumentSize.Isoa3},
            { DocumentSize.ISO_A4, WorkflowCommand.Message.DocumentSize.Isoa4},
            { DocumentSize.ISO_A5, WorkflowCommand.Message.DocumentSize.Isoa5},
            { DocumentSize.ISOA5Landscape, WorkflowCommand.Message.DocumentSize.Isoa5},
            { DocumentSize.ISO_A6, WorkflowCommand.Message.DocumentSize.Isoa6},
            { DocumentSize.JISA3, WorkflowCommand.Message.DocumentSize.Jisa3},
            { DocumentSize.JISA4, WorkflowCommand.Message.DocumentSize.Jisa4},
            { DocumentSize.JISA5, WorkflowCommand.Message.DocumentSize.Jisa5},
            { DocumentSize.JISA6, WorkflowCommand.Message.DocumentSize.Jisa6},
            { DocumentSize.Tabloid, WorkflowCommand.Message.DocumentSize.Tabloid},
            { DocumentSize.Statement, WorkflowCommand.Message.DocumentSize.Statement},
            { DocumentSize.NonStandardSize, WorkflowCommand.Message.DocumentSize.NonStandardSize},
        };

        /// <summary>
        /// Returns one Workflow per file, in enumeration order. A failed enumeration gives an empty
        /// list. A file that fails to open or parse ends the call with that exception, because
        /// GetWorkflow does not catch it.
        /// </summary>
        public static List<Workflow> GetWorkflows(IFileVisitService fileVisitService, IDirectory targetDirectory)
        {
            List<Workflow> result = new List<Workflow>();

            var resultEnumerateFiles = fileVisitService.EnumerateFiles(targetDirectory);
            if (resultEnumerateFiles.Error == FileSystemError.Success)
            {
                foreach (var file in resultEnumerateFiles.Value)
                {
                    var workflow = GetWorkflow(file);
                    result.Add(workflow);
                }
            }

            return result;
        }

        /// <summary>
        /// Parses files one at a time and stops at the first whose Uuid equals id, using an
        /// ordinal, case-sensitive comparison. Returns null when nothing matches or the enumeration
        /// fails.
        /// </summary>
        public static Workflow FindWorkflow(IFileVisitService fileVisitService, IDirectory targetDirectory, string id)
        {
            var resultEnumerateFiles = fileVisitService.EnumerateFiles(targetDirectory);
            if (resultEnumerateFiles.Error == FileSystemError.Success)
            {
                foreach (var file in resultEnumerateFiles.Value)
                {
                    var workflow = GetWorkflow(file);
                    if (string.Equals(id, workflow.Uuid))
                    {
                        return workflow;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Does the same scan as FindWorkflow but returns the matching file's path. Returns null
        /// when nothing matches or the enumeration fails.
        /// </summary>
        public static string FindWorkflowFilePath(IFileVisitService fileVisitService, IDirectory targetDirectory, string id)
        {
            var resultEnumerateFiles = fileVisitService.EnumerateFiles(targetDirectory);
            if (resultEnumerateFiles.Error == FileSystemError.Success)
            {
                foreach (var file in resultEnumerateFiles.Value)
                {
                    var workflow = GetWorkflow(file);
                    if (string.Equals(id, workflow.Uuid))
                    {
                        return file.Path;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Find workflows from the application settings.
        /// This method returns workflows that correspond to models and serials, and where the workflows are registered as "Push Workflow".
        /// forNetwork is true : Returned workflows are network scan type.
        /// forNetwork is false : Returned workflows are USB connection scan type.
        /// </summary>
        public static List<Workflow> FindWorkflows(IFileVisitService fileVisitService
                                                   , IDirectory targetDirectory
                                                   , ISettingStoreToXMLService settingStoreToXMLService
                                                   , ISettingStoreService settingStoreService
                                                   , string modelName
                                                   , string serial
                                                   , bool forNetwork)
        {
            var collectedWfs = new List<Workflow>();

            // Candidates come from settings, not from targetDirectory. Only those whose Uuid is
            // also in the push list pass the later check.
            var wfIdList = WorkflowManager.GetAllWorkflowList(settingStoreToXMLService, settingStoreService);

            var pushWorkflowIdList = WorkflowManager.GetAllPushWorkflowIdList(settingStoreToXMLService, settingStoreService);

            foreach (var wf in wfIdList)
            {
                // Only scan workflows are checked. GetScannerInfo takes the device data from the
                // first input job that parses as ScanJobParam.
                if (wf.WorkflowType == Workflow.Types.WorkflowType.ScanWorkflow)
                {
                    var scannerInfo = GetScannerInfo(wf);
                    // A model matches when the names are equal ignoring case, or when either name
                    // contains the other in a case-sensitive check, so "ABC" matches a stored
                    // "ABC-1". With an empty modelName, Contains("") is true, so every stored
                    // model passes.
                    if ((!string.IsNullOrEmpty(modelName) && string.Equals(modelName, scannerInfo.ModelName, StringComparison.InvariantCultureIgnoreCase)) 
                        || (scannerInfo.ModelName.Contains(modelName) || modelName.Contains(scannerInfo.ModelName)))
                    {
                        // The serial must be non-empty, present in the stored device info and
                        // exactly equal, case included.
                        if (!string.IsNullOrEmpty(serial) && scannerInfo.HasSerialNumber && serial.Equals(scannerInfo.SerialNumber))
                        {
                            if (pushWorkflowIdList.Contains(wf.Uuid))
                            {
                                if (scannerInfo.HasConnectionInfo && scannerInfo.ConnectionInfo.HasInterface)
                                {
                                    // forNetwork selects network workflows and false selects USB
                                    // ones. Other interface types, and workflows without
                                    // connection info, are never collected.
                                    if (forNetwork && scannerInfo.ConnectionInfo.Interface == ConnectionType.COMMON_TYPE_COMMON_NETWORK)
                                    {
                                        collectedWfs.Add(wf);
                                    }
                                    else if (!forNetwork && scannerInfo.ConnectionInfo.Interface == ConnectionType.COMMON_TYPE_USB)
                                    {
                                        collectedWfs.Add(wf);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return collectedWfs;
        }

        /// <summary>
        /// Checks whether modelName is in _testModelNames, ignoring case.
        /// </summary>
        private static bool IsTestModel(string modelName)
        {
            foreach (var testModel in _testModelNames)
            {
                if (string.Equals(testModel, modelName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries each input job in order. A job whose data fails to parse is written to debug
        /// output and skipped. Returns the first DeviceInfo obtained, or null when there are no
        /// input jobs or none yields one.
        /// </summary>
        public static DeviceInfoCapability GetScannerInfo(Workflow wf)
        {
            foreach (var job in wf.InputJobsList)
            {
                DeviceInfoCapability deviceInfo = null;
                try
                {
                    deviceInfo = ScanJobParam.CreateBuilder().MergeFrom(job.JobData).DeviceInfo;
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
                if (deviceInfo != null)
                {
                    return deviceInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the whole file into memory before parsing; FileShare.Read lets other readers keep
        /// the file open meanwhile. The parsed Workflow goes through
        /// WorkflowManager.CreateValidatedWorkflow with shouldStopCloudPreExecute, and that result
        /// is returned.
        /// </summary>
        public static Workflow GetWorkflow(IFile file, bool shouldStopCloudPreExecute = true)
        {
            using (var reader = new FileStream(file.Path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var buffer = new MemoryStream((int)reader.Length))
            {
                reader.CopyTo(buffer);

                return WorkflowManager.CreateValidatedWorkflow(Workflow.ParseFrom(buffer.ToArray()), shouldStopCloudPreExecute);
            }
        }

        /// <summary>
        /// Builds a list entry. The user name and the workflow's name and comment are trimmed by
        /// GetMaxString for the device's charSet, the ID is copied unchanged, and the Date is
        /// normalized by GetWorkflowUpdatedDate.
        /// </summary>
        public static WorkflowInfo CreateWorkflowInfo(Workflow wf, uint charSet)
        {
            return new WorkflowInfo()
            {
                User = GetMaxString(GetUserName(), MAX_LENGTH_USERNAME, charSet),
                ID = wf.Uuid,
                Name = GetMaxString(wf.Description.Name, MAX_LENGTH_NAME, charSet),
                Description = GetMaxString(wf.Description.Comment, MAX_LENGTH_DESCRIPTION, charSet),
                Date = GetWorkflowUpdatedDate(wf)
            };
        }

        /// <summary>
        /// Has the same header fields as CreateWorkflowInfo, plus the output and scan settings from
        /// CreateWorkflowParameter. Change both methods together when the header changes.
        /// </summary>
        public static GetWorkflowDetailResponse CreateWorkflowDetail(Workflow wf, uint charSet)
        {
            return new GetWorkflowDetailResponse()
            {
                User = GetMaxString(GetUserName(), MAX_LENGTH_USERNAME, charSet),
                ID = wf.Uuid,
                Name = GetMaxString(wf.Description.Name, MAX_LENGTH_NAME, charSet),
                Description = GetMaxString(wf.Description.Comment, MAX_LENGTH_DESCRIPTION, charSet),
                Date = GetWorkflowUpdatedDate(wf),
                Parameter = CreateWorkflowParameter(wf)
            };
        }

        private static string GetWorkflowUpdatedDate(Workflow wf)
        {
            // Accepts only a four-digit year, then two-digit month, day, hour, minute and second,
            // with a T and a trailing Z. Fractional seconds, offsets and an empty string all fail
            // and fall through.
            if (Regex.IsMatch(wf.UpdatedDate, @"^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}Z$", RegexOptions.ECMAScript))
            {
                return wf.UpdatedDate;
            }
            // The fallback formats DateTime.Now, which is local time, in the same pattern with Z
            // as a literal character, so the field always has this shape.
            return DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        private static WorkflowParameter CreateWorkflowParameter(Workflow wf)
        {
            // param may be null. GetFileType and IsMultiPageFile then return their defaults.
            SaveFileToLocalJobParam param = GetSaveFileToLocalJobParam(wf);
            return new WorkflowParameter()
            {
                OutputFileType = GetFileType(param),
                MultiPageFile = IsMultiPageFile(param),
                ScanParameter = CreateScanParameter(wf)
            };
        }

        /// <summary>
        /// Only the first output job is examined. If it is a SaveFileToLocal job, its data is used.
        /// If it is an open-by-application, email or cloud job, the save settings come from the
        /// first filter job when that job is SaveFileToLocal. Any other combination, or a job
        /// without data, returns null.
        /// </summary>
        private static SaveFileToLocalJobParam GetSaveFileToLocalJobParam(Workflow workflow)
        {
            if (workflow.OutputJobsCount > 0)
            {
                var output = workflow.OutputJobsList[0];
                // JobId is compared with an executor's full type name, so renaming or moving an
                // executor class changes which jobs match.
                if (output.HasJobId && output.JobId.Equals(typeof(SaveFileToLocalExecutor).FullName))
                {
                    if (output.HasJobData)
                    {
                        return PBDeserializeHelper.DeserializeToSaveFileToLocalJobParam(output.JobData);
                    }
                }
                else if (output.HasJobId && (output.JobId.Equals(typeof(OpenByApplicationExecutor).FullName) 
                    || output.JobId.Equals(typeof(SendEmailExecutor).FullName) || output.JobId.Equals(typeof(SaveFileToCloudExecutor).FullName)))
                {
                    if (workflow.FilterJobsCount > 0 && workflow.FilterJobsList[0].HasJobId && workflow.FilterJobsList[0].JobId.Equals(typeof(SaveFileToLocalExecutor).FullName))
                    {
                        var filter = workflow.FilterJobsList[0];
                        if (filter.HasJobData)
                        {
                            return PBDeserializeHelper.DeserializeToSaveFileToLocalJobParam(filter.JobData);
                        }
                    }
                }
            }
            return null;
        }

        private static WorkflowCommand.Message.FileType GetFileType(SaveFileToLocalJobParam param)
        {
            // Without file settings this returns the enum's zero value. A CurrentFileType that is
            // not in _fileTypeDict throws KeyNotFoundException.
            if (param != null && param.HasFileActionSetting && param.FileActionSetting.HasCurrentFileType)
            {
                return _fileTypeDict[param.FileActionSetting.CurrentFileType];
            }
            return 0;
        }

        /// <summary>
        /// Only TIFF, OOXML, PDF and PDFA can count as multi-page. For these types the result is
        /// true unless a per-type entry for the current type has a matching split rule.
        /// </summary>
        private static bool IsMultiPageFile(SaveFileToLocalJobParam param)
        {
            if (param != null && param.HasFileActionSetting && param.FileActionSetting.HasCurrentFileType)
            {
                if (param.FileActionSetting.CurrentFileType == FileType.TIFF
                    || param.FileActionSetting.CurrentFileType == FileType.OOXML
                    || param.FileActionSetting.CurrentFileType == FileType.PDF
                    || param.FileActionSetting.CurrentFileType == FileType.PDFA)
                {
                    foreach (var p in param.FileActionSetting.ParamsByFileTypeList)
                    {
                        // Only entries for the current file type that have an enabled split option
                        // are checked. A disabled or missing split leaves the result true.
                        if (p.HasFileSaveSetting
                            && p.FileSaveSetting.HasFileTypeOption
                            && p.FileSaveSetting.FileTypeOption == param.FileActionSetting.CurrentFileType
                            && p.FileSaveSetting.HasSplitOption
                            && p.FileSaveSetting.SplitOption.Enabled)
                        {
                            // A Pages-type split with DocumentsCount 1 makes the result false.
                            if (p.FileSaveSetting.SplitOption.HasType
                                && p.FileSaveSetting.SplitOption.Type == FileSaveSplit.Types.SplitType.Pages
                                && p.FileSaveSetting.SplitOption.HasDocumentsCount
                                && p.FileSaveSetting.SplitOption.DocumentsCount == 1)
                            {
                                return false;
                            }
                            // Example: a PDF with split enabled, type Documents and PagesCount 1
                            // returns false. With PagesCount 3 neither test matches, so the loop
                            // ends and the method returns true.
                            if (p.FileSaveSetting.SplitOption.HasType
                                && p.FileSaveSetting.SplitOption.Type == FileSaveSplit.Types.SplitType.Documents
                                && p.FileSaveSetting.SplitOption.HasPagesCount
                                && p.FileSaveSetting.SplitOption.PagesCount == 1)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the first input job whose data parses and yields a ScanParam. Parse failures go to
        /// debug output and the next job is tried. Returns null when no job yields one.
        /// </summary>
        private static ScanParameter CreateScanParameter(Workflow wf)
        {
            foreach (var job in wf.InputJobsList)
            {
                ScanParam scanParam = null;
                try
                {
                    scanParam = ScanJobParam.CreateBuilder().MergeFrom(job.JobData).ScanParam;
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e);
                }
                if (scanParam != null)
                {
                    var parameter = new ScanParameter();                    
                    // Auto size detection takes precedence over the stored document size.
                    if (scanParam.ScanAdvancedSettings.AutoSizeDetection)
                    {
                        parameter.DocumentSize = WorkflowCommand.Message.DocumentSize.AutoDetection;
                    }
                    else
                    {
                        var size = WorkflowCommand.Message.DocumentSize.AutoDetection;
                        // ISO_A5 and ISOA5Landscape both map to Isoa5, so orientation does not
                        // reach the device.
                        _documentSizeDict.TryGetValue(scanParam.ScanDocument.DocumentSize, out size);
                        parameter.DocumentSize = size;
                    }

                    // The indexer throws KeyNotFoundException for a color or duplex value missing
                    // from its dictionary, unlike the TryGetValue lookup used for size.
                    parameter.Color = _scanColorDict[scanParam.ScanColorType];
                    parameter.Duplex = _duplexDict[scanParam.Duplex];
                    // Resolution is copied from Xdpi and Ydpi with no range check.
                    parameter.Resolution = new WorkflowCommand.Message.Resolution()
                    {
                        Width = scanParam.Resolution.Xdpi,
                        Height = scanParam.Resolution.Ydpi
                    };
                    return parameter;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the user name to operate the application.
        /// </summary>
        private static string GetUserName()
        {
            // Environment.UserName is the account running this process, not a user stored in the
            // workflow.
            return System.Environment.UserName;
        }

        /// <summary>
        /// Get max length string for PrintScan I/F.
        /// It is used for the message data items below.
        /// - "User"
        /// - "Name"
        /// - "Description"
        /// </summary>
        public static string GetMaxString(string str, int maxLength, uint charSet)
        {
            string outStr = str;
            // First the string is cut to maxLength characters. A null str throws here, outside the
            // try block.
            if (outStr.Length > maxLength)
            {
                outStr = outStr.Substring(0, maxLength);
            }
            try
            {
                // Enum.ToObject accepts any number, so only CODE_PAGE_UNKNOWN is rejected
                // explicitly. That rejection, like any conversion error, is caught below, and the
                // character-trimmed string is returned.
                var code = (CodePage)Enum.ToObject(typeof(CodePage), charSet);
                if (code == CodePage.CODE_PAGE_UNKNOWN)
                {
                    throw new ArgumentOutOfRangeException("Invalid char code");
                }
                var byteArray = CommonCommand.ConvertStringToByteArray(outStr, code);
                // The byte cap is twice the character limit. Example: maxLength 64 gives 128
                // bytes; 64 characters of 3 bytes each (192 bytes) lose one character per pass
                // until 42 remain, at 126 bytes.
                uint maxByteLength = (uint)(maxLength * 2);
                // Each pass encodes the whole string again, so the cost grows with the number of
                // characters removed.
                while (byteArray.Length > maxByteLength)
                {
                    outStr = outStr.Substring(0, outStr.Length - 1);
                    byteArray = CommonCommand.ConvertStringToByteArray(outStr, code);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
            }
            return outStr;
        }

        /// <summary>
        /// Returns null, leaving nextPage unchanged, when wfs is empty or startIndex is at or past
        /// its end. The sort is done in place, so the caller's list order changes; a sortOrder not
        /// listed below keeps the current order.
        /// </summary>
        public static List<WorkflowInfo> GetMatchedItems(List<Workflow> wfs, int startIndex, int count, SortOrder sortOrder, ref bool nextPage, uint charSet)
        {
            if (wfs.Count > 0 && startIndex < wfs.Count)
            {
                switch (sortOrder)
                {
                    case SortOrder.CREATED:
                        // string.Compare is culture-sensitive and compares CreatedDate as text.
                        wfs.Sort((w1, w2) => string.Compare(w1.CreatedDate, w2.CreatedDate));
                        break;
                    case SortOrder.CREATED_REV:
                        wfs.Sort((w1, w2) => string.Compare(w2.CreatedDate, w1.CreatedDate));
                        break;
                    case SortOrder.NAME:
                        wfs.Sort((w1, w2) => string.Compare(w1.Description.Name, w2.Description.Name));
                        break;
                    case SortOrder.NAME_REV:
                        wfs.Sort((w1, w2) => string.Compare(w2.Description.Name, w1.Description.Name));
                        break;
                }

                // nextPage is true only when items remain after this page. Example with 10
                // workflows: startIndex 4 and count 5 give 9 - 10 = -1, so true, with items 4 to
                // 8. Count 6 gives 0, so false, with length 10 - 4 = 6. startIndex 8 and count 5
                // give false, with length 2.
                nextPage = (startIndex + count - wfs.Count) < 0;
                var length = count;
                if (!nextPage)
                {
                    length = wfs.Count - startIndex;
                }
                // A negative startIndex or count reaches GetRange, which throws
                // ArgumentOutOfRangeException.
                return new List<WorkflowInfo>(wfs.GetRange(startIndex, length).Select(e => CreateWorkflowInfo(e, charSet)));
            }
            return null;
        }
    }
}
