/*
 * Loads serialized workflow files from a directory, picks out push workflows bound to a scanner's
 * model, serial number and connection type, and turns workflows into reply messages of the
 * workflow command protocol. Every directory lookup reads each file through GetWorkflow, which
 * parses the protocol buffer bytes and passes the result through WorkflowManager validation.
 * GetScannerInfo and CreateScanParameter then decode scanner details from the input jobs'
 * ScanJobParam data. The reply builders trim text with GetMaxString to character and byte limits
 * for the requested code page and map descriptor enums to message enums through static read-only
 * dictionaries. GetMatchedItems sorts a list and pages it into WorkflowInfo items.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AppControl;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Util;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.Services;
using WorkflowCommand.Message;

namespace Elravo.UI.PushWorkflow
{
    public class WorkflowUtil
    {
        /// <summary>
        /// Parses every file the service enumerates, in enumeration order. If enumeration reports
        /// an error, the list comes back empty rather than null. No error from opening or parsing a
        /// single file is caught here, so such an error ends the whole call.
        /// </summary>
        public static List<Workflow> GetWorkflows(IFileVisitService fileVisitService, IDirectory targetDirectory)
        {
            var retValue = new List<Workflow>();
            var resultFileSystem = fileVisitService.EnumerateFiles(targetDirectory);
            if (resultFileSystem.Error == FileSystemError.None)
            {
                foreach (var file in resultFileSystem.Value)
                {
                    var wf = GetWorkflow(file);
                    retValue.Add(wf);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Parses files one by one until one's Uuid equals id by ordinal comparison. Returns that
        /// workflow, or null when nothing matches or enumeration fails.
        /// </summary>
        public static Workflow FindWorkflow(IFileVisitService fileVisitService, IDirectory targetDirectory, string id)
        {
            var resultFileSystem = fileVisitService.EnumerateFiles(targetDirectory);
            if (resultFileSystem.Error == FileSystemError.None)
            {
                foreach (var file in resultFileSystem.Value)
                {
                    var wf = GetWorkflow(file);
                    if (string.Equals(id, wf.Uuid))
                    {
                        return wf;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the same search as FindWorkflow but returns the matching file's path instead of the
        /// parsed workflow.
        /// </summary>
        public static string FindWorkflowFilePath(IFileVisitService fileVisitService, IDirectory targetDirectory, string id)
        {
            var resultFileSystem = fileVisitService.EnumerateFiles(targetDirectory);
            if (resultFileSystem.Error == FileSystemError.None)
            {
                foreach (var file in resultFileSystem.Value)
                {
                    var wf = GetWorkflow(file);
                    if (string.Equals(id, wf.Uuid))
                    {
                        return file.Path;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Unlike the directory-based lookups, this draws its candidates from WorkflowManager's
        /// full workflow list. It keeps only push workflows whose Uuid is also in the push id list
        /// and that match the model name, exactly match the serial number and use the connection
        /// interface chosen by forNetwork.
        /// </summary>
        public static List<Workflow> FindWorkflows(IFileVisitService fileVisitService, IDirectory targetDirectory, ISettingStoreToXMLService settingStoreToXMLService, ISettingStoreService settingStoreService, string modelName, string serial, bool forNetwork)
        {
            var foundWorkflows = new List<Workflow>();

            var wfs = WorkflowManager.GetAllWorkflowList(settingStoreToXMLService, settingStoreService);
            var pushIds = WorkflowManager.GetAllPushWorkflowIdList(settingStoreToXMLService, settingStoreService);

            foreach (var wf in wfs)
            {
                if (wf.WorkflowType == Workflow.Types.WorkflowType.WorkflowTypePush)
                {
                    var scannerInfo = GetScannerInfo(wf);
                    // The model matches on a case-insensitive equality when modelName is
                    // non-empty, or on a case-sensitive substring in either direction. For
                    // example, "ADS" matches a stored "ADS-1700W". An empty modelName matches
                    // every model, because every string contains the empty string.
                    if ((!string.IsNullOrEmpty(modelName) && string.Equals(modelName, scannerInfo.ModelName, StringComparison.InvariantCultureIgnoreCase))
                            || (scannerInfo.ModelName.Contains(modelName) || modelName.Contains(scannerInfo.ModelName))
                        )
                    {
                        // The serial number comparison is ordinal and case-sensitive. A workflow
                        // without a stored serial number or without a connection interface is
                        // never returned.
                        if (!string.IsNullOrEmpty(serial) && scannerInfo.HasSerialNumber && serial.Equals(scannerInfo.SerialNumber) && pushIds.Contains(wf.Uuid) && scannerInfo.HasConnectionInfo && scannerInfo.ConnectionInfo.HasInterface)
                        {
                            // Interfaces other than Network and Usb are excluded in both modes.
                            if (forNetwork && scannerInfo.ConnectionInfo.Interface == ConnectionType.Network)
                            {
                                foundWorkflows.Add(wf);
                            }
                            else if (!forNetwork && scannerInfo.ConnectionInfo.Interface == ConnectionType.Usb)
                            {
                                foundWorkflows.Add(wf);
                            }
                        }
                    }
                }
            }

            return foundWorkflows;
        }

        /// <summary>
        /// Read only by IsTestModel.
        /// </summary>
        private static readonly List<string> _testModelNames = new List<string>
        {
            "ADS-1700W"
        };

        /// <summary>
        /// Returns true only for names in _testModelNames, compared without regard to case, so
        /// "ads-1700w" counts.
        /// </summary>
        private static bool IsTestModel(string modelName)
        {
            foreach (var testModelName in _testModelNames)
            {
                if (string.Equals(testModelName, modelName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries each input job in order, decoding its JobData as a ScanJobParam. The first
        /// DeviceInfo that comes back non-null is returned. Returns null when there are no input
        /// jobs or when no job yields device info.
        /// </summary>
        public static DeviceInfoCapability GetScannerInfo(Workflow wf)
        {
            foreach (var job in wf.InputJobsList)
            {
                DeviceInfoCapability deviceInfo = null;
                try
                {
                    // MergeFrom throws on bytes that are not a valid ScanJobParam. The empty catch
                    // turns that into skipping this job and trying the next one.
                    deviceInfo = ScanJobParam.CreateBuilder().MergeFrom(job.JobData).DeviceInfo;
                }
                catch (Exception)
                {
                }

                if (deviceInfo != null)
                {
                    return deviceInfo;
                }
            }
            return null;
        }


        /// <summary>
        /// Copies the whole file into a buffer sized to the file length and parses it.
        /// FileShare.Read lets other readers hold the file open at the same time. The parsed
        /// workflow is returned only after WorkflowManager.CreateValidatedWorkflow, which also
        /// receives shouldStopCloudPreExecute unchanged.
        /// </summary>
        public static Workflow GetWorkflow(IFile file, bool shouldStopCloudPreExecute = true)
        {
            using (var fileStream = new FileStream(file.Path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (var memoryStream = new MemoryStream((int)fileStream.Length))
                {
                    fileStream.CopyTo(memoryStream);
                    var wf = Workflow.ParseFrom(memoryStream.ToArray());
                    return WorkflowManager.CreateValidatedWorkflow(wf, shouldStopCloudPreExecute);
                }
            }
        }

        /// <summary>
        /// Picks the first registration whose workflow name is "Button" followed by buttonNumber,
        /// compared ordinally. For example, buttonNumber "2" matches "Button2". When nothing
        /// matches, FirstOrDefault yields the default tuple, with both items null.
        /// </summary>
        public static (string, Workflow) FindButtonRegistration(IFileVisitService fileVisitService, IDirectory targetDirectory, string serialNumber, string modelName, string buttonNumber, bool isNet)
        {
            return LoadButtonRegistrations(fileVisitService, targetDirectory, serialNumber, modelName, isNet)
                .Where(x => x.Item2.Description.Name == "Button" + buttonNumber)
                .FirstOrDefault();
        }
        /// <summary>
        /// Applies the same model, serial and interface filters as FindWorkflows, with isNet in
        /// place of forNetwork. It scans the files in targetDirectory instead of the stored lists,
        /// skips the push id check, and pairs each match with its file path.
        /// </summary>
        public static List<(string, Workflow)> LoadButtonRegistrations(IFileVisitService fileVisitService, IDirectory targetDirectory, string serialNumber, string modelName, bool isNet)
        {
            var foundWorkflows = new List<(string, Workflow)>();

            var resultFileSystem = fileVisitService.EnumerateFiles(targetDirectory);
            if (resultFileSystem.Error == FileSystemError.None)
            {
                foreach (var file in resultFileSystem.Value)
                {
                    var wf = GetWorkflow(file);

                    if (wf.WorkflowType == Workflow.Types.WorkflowType.WorkflowTypePush)
                    {
                        var scannerInfo = GetScannerInfo(wf);
                        if ((!string.IsNullOrEmpty(modelName) && string.Equals(modelName, scannerInfo.ModelName, StringComparison.InvariantCultureIgnoreCase))
                                || (scannerInfo.ModelName.Contains(modelName) || modelName.Contains(scannerInfo.ModelName))
                            )
                        {
                            if (!string.IsNullOrEmpty(serialNumber) && scannerInfo.HasSerialNumber && serialNumber.Equals(scannerInfo.SerialNumber) && scannerInfo.HasConnectionInfo && scannerInfo.ConnectionInfo.HasInterface)
                            {
                                if (isNet && scannerInfo.ConnectionInfo.Interface == ConnectionType.Network)
                                {
                                    foundWorkflows.Add((file.Path, wf));
                                }
                                else if (!isNet && scannerInfo.ConnectionInfo.Interface == ConnectionType.Usb)
                                {
                                    foundWorkflows.Add((file.Path, wf));
                                }
                            }
                        }
                    }
                }
            }

            return foundWorkflows;
        }

        /// <summary>
        /// Builds a list-entry reply. The user is the current OS account name, cut to 20
        /// characters. The name and comment are cut to 64 characters each. All three are also
        /// byte-limited for charSet by GetMaxString.
        /// </summary>
        public static WorkflowInfo CreateWorkflowInfo(Workflow wf, uint charSet)
        {
            return new WorkflowInfo
            {
                User = GetMaxString(GetUserName(), MAX_LENGTH_USERNAME, charSet),
                ID = wf.Uuid,
                Name = GetMaxString(wf.Description.Name,
                MAX_LENGTH_NAME, charSet),
                Description = GetMaxString(wf.Description.Comment, MAX_LENGTH_DESCRIPTION, charSet),
                Date = GetWorkflowUpdatedDate(wf)
            };
        }

        /// <summary>
        /// Carries the same header fields as CreateWorkflowInfo, plus the output and scan settings
        /// built by CreateWorkflowParameter.
        /// </summary>
        public static GetWorkflowDetailResponse CreateWorkflowDetail(Workflow wf, uint charSet)
        {
            return new GetWorkflowDetailResponse
            {
                User = GetMaxString(GetUserName(), MAX_LENGTH_USERNAME, charSet),
                ID = wf.Uuid,
                Name = GetMaxString(wf.Description.Name,
                MAX_LENGTH_NAME, charSet),
                Description = GetMaxString(wf.Description.Comment, MAX_LENGTH_DESCRIPTION, charSet),
                Date = GetWorkflowUpdatedDate(wf),
                Parameter = CreateWorkflowParameter(wf)
            };
        }

        /// <summary>
        /// Passes UpdatedDate through only when it has the exact form of four-digit year, month and
        /// day, a T, hours, minutes and seconds, and a trailing Z. Any other text is replaced by
        /// the current local time in that same format, including the literal Z.
        /// </summary>
        private static string GetWorkflowUpdatedDate(Workflow wf)
        {
            if (Regex.IsMatch(wf.UpdatedDate, @"^[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}Z$", RegexOptions.ECMAScript))
            {
                return wf.UpdatedDate;
            }
            return DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Output type and multi-page flag both come from the same save-to-local parameters. When
        /// those parameters are null, the helpers fall back to PDF and false.
        /// </summary>
        private static WorkflowParameter CreateWorkflowParameter(Workflow wf)
        {
            var saveFileToLocalJobParam = GetSaveFileToLocalJobParam(wf);

            return new WorkflowParameter
            {
                OutputFileType = GetFileType(saveFileToLocalJobParam),
                MultiPageFile = IsMultiPageFile(saveFileToLocalJobParam),
                ScanParameter = CreateScanParameter(wf)
            };
        }

        /// <summary>
        /// Looks only at the first output job and, in one branch, the first filter job. A
        /// save-to-local output job supplies its own data. An output job that opens in an
        /// application, sends email or saves to the cloud takes the parameters from the first
        /// filter job, but only when that filter job is a save-to-local job. Any other case, or a
        /// job without data, yields null.
        /// </summary>
        private static SaveFileToLocalJobParam GetSaveFileToLocalJobParam(Workflow workflow)
        {
            if (workflow.OutputJobsCount > 0)
            {
                var output = workflow.OutputJobsList[0];
                if (output.HasJobId && output.JobId.Equals(typeof(SaveFileToLocalExecutor).FullName))
                {
                    if (output.HasJobData)
                    {
                        return PBDeserializeHelper.DeserializeToSaveFileToLocalJobParam(output.JobData);
                    }
                }
                else if (output.HasJobId && (output.JobId.Equals(typeof(OpenByApplicationExecutor).FullName) || output.JobId.Equals(typeof(SendEmailExecutor).FullName) || output.JobId.Equals(typeof(SaveFileToCloudExecutor).FullName)))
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

        private static readonly Dictionary<Elravo.Common.Descriptor.Element.FileType, WorkflowCommand.Message.FileType> _fileTypeDict = new Dictionary<Elravo.Common.Descriptor.Element.FileType, WorkflowCommand.Message.FileType>
        {
            {Elravo.Common.Descriptor.Element.FileType.Pdf, WorkflowCommand.Message.FileType.Pdf},
            {Elravo.Common.Descriptor.Element.FileType.SecurePdfType2, WorkflowCommand.Message.FileType.SecurePdfType2},
            {Elravo.Common.Descriptor.Element.FileType.Bmp, WorkflowCommand.Message.FileType.Bmp},
            {Elravo.Common.Descriptor.Element.FileType.Jpeg, WorkflowCommand.Message.FileType.Jpeg},
            {Elravo.Common.Descriptor.Element.FileType.GIF, WorkflowCommand.Message.FileType.Gif},
            {Elravo.Common.Descriptor.Element.FileType.TXT, WorkflowCommand.Message.FileType.Txt},
            {Elravo.Common.Descriptor.Element.FileType.Tiff, WorkflowCommand.Message.FileType.Tiff},
            {Elravo.Common.Descriptor.Element.FileType.HTML, WorkflowCommand.Message.FileType.Html}
        };

        /// <summary>
        /// Only the eight types listed in _fileTypeDict are mapped. Any other current file type,
        /// such as Dfax, gives PDF, as when no type is set.
        /// </summary>
        private static WorkflowCommand.Message.FileType GetFileType(SaveFileToLocalJobParam param)
        {
            if (param != null && param.HasFileActionSetting && param.FileActionSetting.HasCurrentFileType
                && _fileTypeDict.TryGetValue(param.FileActionSetting.CurrentFileType, out var fileType))
            {
                return fileType;
            }
            return WorkflowCommand.Message.FileType.Pdf;
        }

        /// <summary>
        /// Only PDF, secure PDF, TIFF and Dfax can count as multi-page; any other type, or missing
        /// settings, gives false. For those types the result is true unless a per-type entry for
        /// the current type has splitting enabled with exactly one document or exactly one page per
        /// file. For example, splitting by pages with PagesCount 1 gives false, while PagesCount 2
        /// stays true.
        /// </summary>
        private static bool IsMultiPageFile(SaveFileToLocalJobParam param)
        {
            if (param != null && param.HasFileActionSetting && param.FileActionSetting.HasCurrentFileType)
            {
                if (param.FileActionSetting.CurrentFileType == Elravo.Common.Descriptor.Element.FileType.Pdf ||
                    param.FileActionSetting.CurrentFileType == Elravo.Common.Descriptor.Element.FileType.SecurePdfType2 ||
                    param.FileActionSetting.CurrentFileType == Elravo.Common.Descriptor.Element.FileType.Tiff ||
                    param.FileActionSetting.CurrentFileType == Elravo.Common.Descriptor.Element.FileType.Dfax)
                {
                    // Entries for other file types are ignored. An enabled split with a count
                    // other than 1, or of another split type, lets the loop go on to later
                    // entries.
                    foreach (var fileActionParam in param.FileActionSetting.ParamsByFileTypeList)
                    {
                        if (fileActionParam.HasFileSaveSetting && fileActionParam.FileSaveSetting.HasFileTypeOption &&
                         fileActionParam.FileSaveSetting.FileTypeOption == param.FileActionSetting.CurrentFileType &&
                         fileActionParam.FileSaveSetting.HasSplitOption && fileActionParam.FileSaveSetting.SplitOption.Enabled)
                        {
                            if (fileActionParam.FileSaveSetting.SplitOption.HasType && fileActionParam.FileSaveSetting.SplitOption.Type == FileSaveSplit.Types.SplitType.DocumentsCountSpecified &&
                                fileActionParam.FileSaveSetting.SplitOption.HasDocumentsCount && fileActionParam.FileSaveSetting.SplitOption.DocumentsCount == 1)
                            {
                                return false;
                            }
                            else if (fileActionParam.FileSaveSetting.SplitOption.HasType && fileActionParam.FileSaveSetting.SplitOption.Type == FileSaveSplit.Types.SplitType.PagesCountSpecified &&
                                fileActionParam.FileSaveSetting.SplitOption.HasPagesCount && fileActionParam.FileSaveSetting.SplitOption.PagesCount == 1)
                            {
                                return false;
                            }
                        }
                    }
                    // Reached when no entry forces single-page files, which includes an empty
                    // entry list.
                    return true;
                }
                
            }
            return false;
        }

        /// <summary>
        /// Read through the indexer in CreateScanParameter, so a duplex value missing here makes
        /// that method throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.Duplex, WorkflowCommand.Message.Duplex> _duplexDict = new Dictionary<Elravo.Common.Descriptor.Element.Duplex, WorkflowCommand.Message.Duplex>
        {
            { Elravo.Common.Descriptor.Element.Duplex.Off, WorkflowCommand.Message.Duplex.OneSide },
            { Elravo.Common.Descriptor.Element.Duplex.LongEdge, WorkflowCommand.Message.Duplex.TwoSideLongEdge },
            { Elravo.Common.Descriptor.Element.Duplex.ShortEdge, WorkflowCommand.Message.Duplex.TwoSideShortEdge }
        };

        /// <summary>
        /// Read through the indexer in CreateScanParameter, so a color type missing here makes that
        /// method throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanColorType, WorkflowCommand.Message.ScanColorType> _scanColorDict = new Dictionary<Elravo.Common.Descriptor.Element.ScanColorType, WorkflowCommand.Message.ScanColorType>
        {
            { Elravo.Common.Descriptor.Element.ScanColorType.Auto, WorkflowCommand.Message.ScanColorType.Auto },
            { Elravo.Common.Descriptor.Element.ScanColorType.Black, WorkflowCommand.Message.ScanColorType.Black},
            { Elravo.Common.Descriptor.Element.ScanColorType.Color, WorkflowCommand.Message.ScanColorType.Color},
            { Elravo.Common.Descriptor.Element.ScanColorType.Gray, WorkflowCommand.Message.ScanColorType.Gray},
            { Elravo.Common.Descriptor.Element.ScanColorType.Ncs, WorkflowCommand.Message.ScanColorType.Ncs}
        };

        /// <summary>
        /// Several keys map to differently named message values. For example, SizeB4 maps to B4,
        /// the three All sizes map to card sizes, and both FiveByEight and PHOTO map to Photo5x8.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.DocumentSize, WorkflowCommand.Message.DocumentSize> _documentSizeDict = new Dictionary<Elravo.Common.Descriptor.Element.DocumentSize, WorkflowCommand.Message.DocumentSize>
        {
            {Elravo.Common.Descriptor.Element.DocumentSize.A3, WorkflowCommand.Message.DocumentSize.A3},
            {Elravo.Common.Descriptor.Element.DocumentSize.A4, WorkflowCommand.Message.DocumentSize.A4},
            {Elravo.Common.Descriptor.Element.DocumentSize.A5, WorkflowCommand.Message.DocumentSize.A5},
            {Elravo.Common.Descriptor.Element.DocumentSize.A6, WorkflowCommand.Message.DocumentSize.A6},
            {Elravo.Common.Descriptor.Element.DocumentSize.SizeB4, WorkflowCommand.Message.DocumentSize.B4},
            {Elravo.Common.Descriptor.Element.DocumentSize.B5, WorkflowCommand.Message.DocumentSize.B5},
            {Elravo.Common.Descriptor.Element.DocumentSize.B6, WorkflowCommand.Message.DocumentSize.B6},
            {Elravo.Common.Descriptor.Element.DocumentSize.Letter, WorkflowCommand.Message.DocumentSize.Letter},
            {Elravo.Common.Descriptor.Element.DocumentSize.Legal, WorkflowCommand.Message.DocumentSize.Legal},
            {Elravo.Common.Descriptor.Element.DocumentSize.Statement, WorkflowCommand.Message.DocumentSize.Statement},
            {Elravo.Common.Descriptor.Element.DocumentSize.Executive, WorkflowCommand.Message.DocumentSize.Executive},
            {Elravo.Common.Descriptor.Element.DocumentSize.AllForOneSide, WorkflowCommand.Message.DocumentSize.CardSize},
            {Elravo.Common.Descriptor.Element.DocumentSize.AllForTwoSideLongEdge, WorkflowCommand.Message.DocumentSize.A4CardSize},
            {Elravo.Common.Descriptor.Element.DocumentSize.AllForTwoSideShortEdge, WorkflowCommand.Message.DocumentSize.JapaneseLetterCardSize},
            {Elravo.Common.Descriptor.Element.DocumentSize.FiveByEight, WorkflowCommand.Message.DocumentSize.Photo5x8},
            {Elravo.Common.Descriptor.Element.DocumentSize.PHOTO, WorkflowCommand.Message.DocumentSize.Photo5x8},
            {Elravo.Common.Descriptor.Element.DocumentSize.FourByFive, WorkflowCommand.Message.DocumentSize.Photo4x5},
            {Elravo.Common.Descriptor.Element.DocumentSize.Folio, WorkflowCommand.Message.DocumentSize.Folio},
            {Elravo.Common.Descriptor.Element.DocumentSize.Oficio, WorkflowCommand.Message.DocumentSize.Oficio},
            {Elravo.Common.Descriptor.Element.DocumentSize.Dcd, WorkflowCommand.Message.DocumentSize.Dcd},
            {Elravo.Common.Descriptor.Element.DocumentSize.FourSixReceipt, WorkflowCommand.Message.DocumentSize.FourSixReceipt},
            {Elravo.Common.Descriptor.Element.DocumentSize.EightHalfByNineHalf, WorkflowCommand.Message.DocumentSize.EightHalfByNineHalf},
            {Elravo.Common.Descriptor.Element.DocumentSize.CabinetSize, WorkflowCommand.Message.DocumentSize.CabinetSize},
            {Elravo.Common.Descriptor.Element.DocumentSize.BUSINESS_CARD, WorkflowCommand.Message.DocumentSize.BusinessCard}
        };

        /// <summary>
        /// Uses the first input job whose data decodes into a ScanJobParam with a non-null
        /// ScanParam, in the same way GetScannerInfo finds device info. Returns null when no input
        /// job qualifies.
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
                catch (Exception)
                {
                }

                if (scanParam != null)
                {
                    var scanParameter = new ScanParameter();
                    // When automatic size detection is on, the stored document size is not
                    // consulted at all.
                    if (scanParam.ScanAdvancedSettings.AutoSizeDetection)
                    {
                        scanParameter.DocumentSize = WorkflowCommand.Message.DocumentSize.Auto;
                    }
                    else
                    {
                        var documentSize = WorkflowCommand.Message.DocumentSize.Auto;
                        _documentSizeDict.TryGetValue(scanParam.ScanDocument.DocumentSize, out documentSize);
                        scanParameter.DocumentSize = documentSize;
                    }

                    // Color and duplex use the dictionary indexer, so an unmapped value throws out
                    // of this method instead of being defaulted.
                    scanParameter.Color = _scanColorDict[scanParam.ScanColorType];
                    scanParameter.Duplex = _duplexDict[scanParam.Duplex];
                    // Horizontal and vertical dpi are copied as stored, without range checks.
                    scanParameter.Resolution = new WorkflowCommand.Message.Resolution { Width = scanParam.Resolution.Xdpi, Height = scanParam.Resolution.Ydpi };

                    return scanParameter;
                }
            }
            return null;
        }

        /// <summary>
        /// Character limits for reply fields. GetMaxString also caps the encoded bytes at twice the
        /// limit it is given.
        /// </summary>
        private static readonly int MAX_LENGTH_USERNAME = 20;
        private static readonly int MAX_LENGTH_NAME = 64;
        private static readonly int MAX_LENGTH_DESCRIPTION = 64;
        private static readonly int MAX_LENGTH_ID = 40;
        private static readonly int MAX_LENGTH_DATE = 24;

        /// <summary>
        /// Every reply reports the account running this process as the workflow's user, not any
        /// value stored in the workflow.
        /// </summary>
        private static string GetUserName()
        {
            return Environment.UserName;
        }

        /// <summary>
        /// First cuts str to maxLength characters; str must not be null. When charSet names a known
        /// code page, it then drops one trailing character at a time until the encoded bytes fit in
        /// maxLength * 2. For example, maxLength 20 allows 40 bytes, so 20 characters of 3 bytes
        /// each are cut to 13 characters, which take 39 bytes.
        /// </summary>
        public static string GetMaxString(string str, int maxLength, uint charSet)
        {
            var retValue = str;
            if (retValue.Length > maxLength)
            {
                retValue = retValue.Substring(0, maxLength);
            }

            // If the charSet is unknown or maps to CODE_PAGE_UNKNOWN, or the conversion fails, the catch
            // keeps the result of the character cut alone.
            try
            {
                // charSet is read as a raw CodePage value.
                var codePage = (CodePage)Enum.ToObject(typeof(CodePage), charSet);

                if (codePage == CodePage.CODE_PAGE_UNKNOWN)
                {
                    throw new ArgumentOutOfRangeException("Invalid char code");
                }

                var bytes = CommonCommand.ConvertStringToByteArray(retValue, codePage);
                // Allows two bytes per permitted character; for example, 64 characters give 128
                // bytes.
                var byteLength = (uint)(maxLength * 2);

                // Re-encodes after each single-character removal, so text that mixes single-byte
                // and multibyte characters is measured exactly.
                while (bytes.Length > byteLength)
                {
                    retValue = retValue.Substring(0, retValue.Length - 1);
                    bytes = CommonCommand.ConvertStringToByteArray(retValue, codePage);
                }
            }
            catch (Exception)
            {
            }

            return retValue;
        }


        /// <summary>
        /// Sorts wfs in place using culture-sensitive string comparisons of CreatedDate text or
        /// names; any other sortOrder keeps the current order. It then returns the page of up to
        /// count items starting at startIndex. Returns null and leaves nextPage untouched when the
        /// list is empty or startIndex is at or past its end.
        /// </summary>
        public static List<WorkflowInfo> GetMatchedItems(List<Workflow> wfs, int startIndex, int count, SortOrder sortOrder, ref bool nextPage, uint charSet)
        {
            if (wfs.Count > 0 && startIndex < wfs.Count)
            {
                switch (sortOrder)
                {
                    case SortOrder.DateAscending:
                        wfs.Sort((w1, w2) => string.Compare(w1.CreatedDate, w2.CreatedDate));
                        break;

                    case SortOrder.DateDescending:
                        wfs.Sort((w1, w2) => string.Compare(w2.CreatedDate, w1.CreatedDate));
                        break;

                    case SortOrder.NameAscending:
                        wfs.Sort((w1, w2) => string.Compare(w1.Description.Name, w2.Description.Name));
                        break;

                    case SortOrder.NameDescending:
                        wfs.Sort((w1, w2) => string.Compare(w2.Description.Name, w1.Description.Name));
                        break;
                }

                // nextPage is true only when the page ends before the last item. For example, with
                // 10 items, startIndex 4 and count 5, 4 + 5 - 10 = -1, so nextPage is true and 5
                // items are returned. With count 6 the result is 0, so nextPage is false and
                // itemCount becomes 10 - 4 = 6, which also clamps a larger count.
                nextPage = startIndex + count - wfs.Count < 0;
                var itemCount = count;
                if (!nextPage)
                {
                    itemCount = wfs.Count - startIndex;
                }

                return new List<WorkflowInfo>(wfs.GetRange(startIndex, itemCount).Select(e => CreateWorkflowInfo(e, charSet)));
            }

            return null;
        }
    }
}
