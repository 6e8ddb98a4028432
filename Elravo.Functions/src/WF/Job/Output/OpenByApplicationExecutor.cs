/*
 * Opens the files named in a workflow's metadata with an external application, as the output step
 * of a workflow. The FileActionSetting is read from protocol buffers and held by the base class as
 * param. A target file type is taken from the setting, or from push scan info when the scan used
 * device parameters. That type selects a per-type entry, which decides between the system default
 * app and a configured application with a command line. DoGetJobRequiredDataInfo and DoExecute
 * repeat the same type choice. Failures are logged and rethrown as ElravoCoreException.
 */
using Google.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Libraries.Common.Util;
using Elravo.Common.DI;
using Elravo.Functions.Log;
using Elravo.Common.Error;
using Elravo.Functions.WF.Metadata;
using Elravo.Common;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Util;
using Elravo.Common.Log;

namespace Elravo.Functions.WF.Job.Output
{
  /// <summary>
  /// Output job contains overriden functions.
  /// </summary>
  public class OpenByApplicationExecutor : OutputJobBase<FileActionSetting>
  {
    public const global::Elravo.Common.Error.FunctionCode FUNCTION_CODE = global::Elravo.Common.Error.FunctionCode.OpenByApplication;
    public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS = global::Elravo.Common.Error.ElravoCoreErrorCode.OpenByApplicationPartialSuccess;
    /// <summary>
    /// Both services are resolved from RDI once, in the constructor, and used only by DoExecute.
    /// </summary>
    private IExternalApplicationService externalApplicationService;
    private IFileIO fileIO;

    public OpenByApplicationExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallBack, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
      : base(param, metadata, workflowStateCallBack, workflowProgressCallback, cts)
    {
      this.externalApplicationService = RDI.Resolve<IExternalApplicationService>();
      this.fileIO = RDI.Resolve<IFileIO>();
    }
    
    /// <summary>
    /// Only JPEG, PDF and PNG inputs are accepted; OutputJobBase reports this same list as the
    /// job's output MIME list.
    /// </summary>
    public override string[][] InputMIMEListAsOutputJob => new string[][] { STDMIME.JPEG, STDMIME.PDF, STDMIME.PNG };

    public override IEnumerable<(string, string)> GetJobLogs(string prefix)
    {
      // Each parameter entry becomes a log pair keyed as prefix, runtime type name and entry key,
      // joined by dots.
      var param_logs = JalveVikUtil.CreateScanToAppDictionary((this.param));
      var control_logs = JalveVikUtil.CreateFileActionTypeDictionary(prefix, JalveVikConstant.FileAction.ActionType.ScanToApp);

      List<(string, string)> ret = new List<(string, string)>();
      foreach (var data in param_logs)
      {
        ret.Add((prefix + "." + base.GetType().Name + "." + data.Key, data.Value));
      }
      // Only the first entry of control_logs is added, after all parameter entries.
      ret.Add((control_logs.FirstOrDefault().Key, control_logs.FirstOrDefault().Value));

      return ret;
    }

    public override JobKind JobKind => JobKind.OpenByApplication;

    protected override FunctionCode FunctionCode => FunctionCode.OPEN_BY_APPLICATION;

    /// <summary>
    /// Cancellation is always accepted; the job holds nothing that needs undoing.
    /// </summary>
    protected override bool DoCancel()
    {
      return true;
    }

    protected override FileActionSetting DoDeserialize(ByteString protocolBuffersParam)
    {
      try
      {
        return PBDeserializeHelper.DeserializeToFileActionSetting(protocolBuffersParam);
      }
      catch (Exception ex)
      {
        // Any deserialization failure becomes an ElravoCoreException with unknown major and minor
        // codes.
        throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.OPEN_BY_APPLICATION, MajorCode.Unknown, MinorCode.Unknown);
      }
    }

    protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
    {
      JobRequiredDataInfo result = new JobRequiredDataInfo();

      // Same type choice as DoExecute, so the data request matches the files that will later be
      // opened.
      FileType targetFileType = this.param.CurrentFileType;
      // Check Push Scan Info
      if (workflowData.Metadata.ContainsKey(MetadataKey.PushScanInfo))
      {
        PushScanInfo pushScanInfo = PushScanInfo.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.PushScanInfo));
        if (pushScanInfo.ScanWithDeviceParameters == true)
        {
          // Pdf_I is mapped to PDF; any other device file type, such as Tiff_I, is used as it is.
          targetFileType = pushScanInfo.FileSettings.FileType == FileType.Pdf_I ? FileType.PDF : pushScanInfo.FileSettings.FileType;
        }
      }
      // Set Output File Type
      result.OutputFileType = targetFileType;

      // Whether the first data is available or metadata is available is judge depends on its output type
      var fileSaveSettings = param.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == targetFileType)?.FirstOrDefault()?.FileSaveSetting;
      // If no entry matches the type, DataType keeps its default.
      if (fileSaveSettings != null)
      {
        // Only Tiff_I or PDFA output with splitting disabled asks for all data before running;
        // split output and other types keep the default.
        if (fileSaveSettings.FileTypeOption == FileType.Tiff_I || fileSaveSettings.FileTypeOption == FileType.PDFA)
        {
          if (!fileSaveSettings.SplitOption.Enabled)
          {
            result.DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired;
          }
        }
      }
     
      return result;
    }
    /// <summary>
    /// Placeholders that may appear in a configured command line; $MULTIFILE is checked before
    /// $FILE.
    /// </summary>
    public static readonly string PREDEFINED_ID_FILE = "$FILE";
    public static readonly string PREDEFINED_ID_MULTIFILE = "$MULTIFILE";

    protected override async Task<bool> DoExecute(WorkflowData workflowData)
    {
      await LogOutput.LogWriteAsync(LogOutput.Event.DirLog, "DoExecute for OpenByApplicationExecutor", LogOutput.TypeMethodTrace, null, workflowData);
      // The work runs on the thread pool, and the logging calls inside it block with Wait.
      return await Task.Run<bool>(() =>
      {
        try
        {
          // Without a file path list there is nothing to open, so the job returns false instead of
          // throwing.
          if (!workflowData.Metadata.ContainsKey(MetadataKey.FilePathList))
          {
            LogOutput.LogWriteAsync(LogOutput.Event.ProcessFailed, "No filepath list in meta data", LogOutput.TypeCritical, null, workflowData).Wait();
            return false;
          }

          FileType targetFileType = this.param.CurrentFileType;
          if (workflowData.Metadata.ContainsKey(MetadataKey.PushScanInfo))
          {
            var pushScanInfo = PushScanInfo.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.PushScanInfo));
            if (pushScanInfo.ScanWithDeviceParameters == true)
            {
              targetFileType = pushScanInfo.FileSettings.FileType == FileType.Pdf_I ? FileType.PDF : pushScanInfo.FileSettings.FileType;
            }
          }

          var fileParam = this.param.ParamsByFileTypeList.Where(e => e.FileSaveSetting.FileTypeOption == targetFileType).FirstOrDefault();
          // With no matching entry, useOsDefault is false and launchAppOption is null, which leads
          // to the not-exists error below.
          var useOsDefault = fileParam?.UseOsDefaultOpenApp ?? false;
          var launchAppOption = fileParam?.LaunchAppOption;

          var filepathList = FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(MetadataKey.FilePathList));


          if (useOsDefault)
          {
            foreach (var file in filepathList.FileList)
            {
              // The first file that fails stops the loop; files opened before it stay open.
              if (!externalApplicationService.ExecuteBySystemDefaultApp(file))
              {
                LogOutput.LogWriteAsync(LogOutput.Event.OperationFailed, "Can't open by system default app", LogOutput.TypeCritical, null, param).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.External_Application_Execute_Failed);
              }
            }
          }
          else
          {
            // The null check comes first so ApplicationPath is never read from a null option;
            // Result blocks until the existence check ends.
            if (launchAppOption == null || this.fileIO.ApplicationExists(launchAppOption.ApplicationPath).Result == false)
            {
              LogOutput.LogWriteAsync(LogOutput.Event.OperationFailed, "No application to open the file", LogOutput.TypeCritical, null, param).Wait();
              throw new ElravoCoreException(ElravoCoreErrorCode.External_Application_Not_Exists);
            }

            if (launchAppOption.CommandLine.IndexOf(PREDEFINED_ID_MULTIFILE) >= 0)
            {
              // All files go to one launch, each quoted; for example "-open $MULTIFILE" with a.pdf
              // and b.pdf becomes -open "a.pdf" "b.pdf".
              var replacedCmdString = launchAppOption.CommandLine.Replace(PREDEFINED_ID_MULTIFILE, string.Join(" ", filepathList.FileList.Select(e => "\"" + e + "\"")));
              if (externalApplicationService.Execute(launchAppOption.ApplicationPath, replacedCmdString) == false)
              {
                LogOutput.LogWriteAsync(LogOutput.Event.OperationFailed, "Can't open by application", LogOutput.TypeCritical, null, param).Wait();
                throw new ElravoCoreException(ElravoCoreErrorCode.External_Application_Execute_Failed);
              }
            }
            else
            {
              foreach (var file in filepathList.FileList)
              {
                string replacedCmdString;
                /// it's backward compatibility.
                if (launchAppOption.CommandLine.IndexOf(PREDEFINED_ID_FILE) >= 0)
                {
                  // The path replaces $FILE unquoted, and the application is launched once per
                  // file.
                  replacedCmdString = launchAppOption.CommandLine.Replace(PREDEFINED_ID_FILE, file);
                }
                else
                {
                  // The command line is used as a format string with the path as {0}; for example
                  // "/view {0}" with a.pdf gives /view a.pdf. Other braces make string.Format
                  // throw FormatException, which the catch below handles.
                  replacedCmdString = string.Format(launchAppOption.CommandLine, file);
                }

                if (externalApplicationService.Execute(launchAppOption.ApplicationPath, replacedCmdString) == false)
                {
                  LogOutput.LogWriteAsync(LogOutput.Event.OperationFailed, "Can't open by application", LogOutput.TypeCritical, null, param).Wait();
                  throw new ElravoCoreException(ElravoCoreErrorCode.External_Application_Execute_Failed);
                }
              }
            }
          }
          
          // True only when every launch reported success.
          return true;
        }
        catch (Exception ex)
        {
          // The exceptions thrown above also land here, so they are logged a second time before
          // being passed through ConvertToElravoCoreException.
          LogOutput.LogWriteAsync(LogOutput.Event.OperationFailed, "Some exception has occured", LogOutput.TypeCritical, null, param, ex).Wait();
          throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.OPEN_BY_APPLICATION, MajorCode.Unknown, MinorCode.Unknown);
        }
      }).ConfigureAwait(false);
    }

    /// <summary>
    /// No post-execution work; the result is always true.
    /// </summary>
    protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
    {
      return await Task.Run<bool>(() =>
      {
        return true;
      }).ConfigureAwait(false);

    }

    /// <summary>
    /// No pre-execution work; the result is always true.
    /// </summary>
    protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
    {
      return await Task.Run<bool>(() =>
      {
        return true;
      }).ConfigureAwait(false);

    }
  }
}
