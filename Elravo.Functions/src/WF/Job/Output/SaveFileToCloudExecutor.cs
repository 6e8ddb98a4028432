/*
 * Uploads a workflow's scanned files, and any index files after them, to a web storage service
 * through a WebStorageServiceProvider built from the job's stored tokens. The pre-execute phase
 * checks the token and, when it is not valid, raises a wait-for-confirm event and signs in,
 * writing the renewed tokens and display name into the workflow metadata. The execute phase chains
 * the scan upload and the index upload through callbacks. Both phases wait by cancelling a token
 * source from inside the provider callback and awaiting a delay on that token. DoCancel cancels
 * both sources, so a phase that has not started yet throws Cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Common;
using Elravo.Common.Base;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Util;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Cloud;
using Elravo.Libraries.Common.Util;

namespace Elravo.Functions.WF.Job.Output
{
   public class SaveFileToCloudExecutor : OutputJobBase<SaveFileToCloudJobParam>
   {
      //--------------------------
      // members
      //--------------------------
      readonly IFileIO fileIO = RDI.Resolve<IFileIO>();
      /// <summary>
      /// Owned by this executor: it is created in the constructor with the tokens held in param,
      /// and it is unsubscribed and disposed in Dispose.
      /// </summary>
      readonly WebStorageServiceProvider provider;
      /// <summary>
      /// Serves both as the external cancel for pre-execute and as SignIn's completion signal,
      /// which the initialize callback cancels. It is never replaced, so once cancelled any later
      /// DoPreExecute call throws Cancelled at its first check.
      /// </summary>
      CancellationTokenSource cancellationTokenSourceForPreExecute = new CancellationTokenSource();
      /// <summary>
      /// Works like the pre-execute source: both upload callbacks cancel it to end the wait in
      /// DoExecute, and DoCancel cancels it to abort.
      /// </summary>
      CancellationTokenSource cancellationTokenSourceForExecute = new CancellationTokenSource();

      /// <summary>
      /// Points at the metadata of the phase that ran last, set by InitializeState. It stays null
      /// until a phase starts, so a token renewed before then is dropped by the null-conditional
      /// call in OnAccessTokenRenewed.
      /// </summary>
      IMetadata metadataForUpdateToken;

      bool disposed = false;

      /// <summary>
      /// Confirm Type
      /// </summary>
      public enum ConfirmType
      {
         /// <summary>
         /// undefined.
         /// </summary>       
         Undefined = 0,
         /// <summary>
         /// Start Sign In
         /// </summary>      
         StartSignIn = 1,
         AlwaysConfirm = 2,
         Login = 3,
         WaitForLogout = 4,
      }

      //--------------------------
      // Constructor
      //--------------------------
      /// <summary>
      /// Constructor
      /// </summary>
      public SaveFileToCloudExecutor(
         ByteString param,
         IMetadata metadata,
         Action<WorkflowStateResult> workflowStateCallback,
         Action<WorkflowProgress> workflowProgressCallback,
         CancellationTokenSource cts) : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
      {
         provider = new WebStorageServiceProvider(
            this.param.ServiceType,
            this.param.RefreshToken,
            this.param.AccessToken,
            null);

         // Routes tokens that the provider renews on its own into the current workflow metadata;
         // Dispose removes this handler again.
         provider.AccessTokenRenewed += OnAccessTokenRenewed;
      }

      /// <summary>
      /// Fire by Dispose()
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);

         // Guards against a second Dispose, which would otherwise unsubscribe and dispose the
         // provider twice.
         if (disposed) return;

         // Dispose Managed member
         if (disposing)
         {
            // The handler is removed before the provider is disposed, so no renewal can write into
            // metadata after this point.
            provider.AccessTokenRenewed -= OnAccessTokenRenewed;
            provider.Dispose();
         }

         // Call Parent Class.
         base.Dispose(disposing);

         disposed = true;
      }

      private void OnAccessTokenRenewed(object obj, string accessToken)
      {
         metadataForUpdateToken?.Add(MetadataKey.UpdatedAccessToken, accessToken);
      }

      /// <summary>
      /// Get input MIME List .
      /// </summary>
      public override string[][] InputMIMEListAsOutputJob =>
         new[]
         {
            STDMIME.JPEG,
            STDMIME.PDF,
            STDMIME.PNG,
            STDMIME.TIFF
         };

      /// <summary>
      /// Get Job Logs.
      /// </summary>
      public override IEnumerable<(string, string)> GetJobLogs(string prefix)
      {
         var details = JalveVikUtil.CreateScanToCloudDictionary(param);
         var contents = JalveVikUtil.CreateFileActionTypeDictionary(prefix, JalveVikConstant.FileAction.ActionType.ScanToCloud);

         var ret = new List<(string name, string value)>();
         foreach (var detail in details)
         {
            // Each log name has the form prefix.ClassName.key; for example, prefix "Job1" and key
            // "Service" give "Job1.SaveFileToCloudExecutor.Service".
            ret.Add((prefix + "." + GetType().Name + "." + detail.Key, detail.Value));
         }

         // Only the first entry of the action-type dictionary is logged; if it is empty,
         // FirstOrDefault adds a default pair.
         ret.Add((contents.FirstOrDefault().Key, contents.FirstOrDefault().Value));

         return ret;
      }

      /// <summary>
      /// Gets job kind.
      /// </summary>
      public override JobKind JobKind => JobKind.SaveFileToCloud;

      protected override FunctionCode FunctionCode => FunctionCode.SaveFileToCloud;

      /// <summary>
      /// Do Cancel?.
      /// </summary>
      protected override bool DoCancel()
      {
         // Stops a sign-in that is still running and wakes whichever WaitForCancel is pending; the
         // waiting phase then sees a null result and throws Cancelled.
         provider.CancelInitializeAsync();
         cancellationTokenSourceForPreExecute.Cancel();
         cancellationTokenSourceForExecute.Cancel();
         return true;
      }

      /// <summary>
      /// Do Deserialize.
      /// </summary>
      protected override SaveFileToCloudJobParam DoDeserialize(ByteString protocolBuffersParam)
      {
         try
         {
            return PBDeserializeHelper.DeserializeToSaveFileToCloudJobParam(protocolBuffersParam);
         }
         catch (Exception ex)
         {
            // Any deserialization failure is rethrown as an ElravoCoreException that carries this
            // job's FunctionCode with undefined major and minor codes.
            throw ElravoCoreException.ConvertToElravoCoreException(
               ex,
               FunctionCode,
               MajorCode.Undefined,
               MinorCode.Undefined);
         }
      }

      /// <summary>
      /// Do Get Job Required Data Info.
      /// </summary>
      protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
      {
         return new JobRequiredDataInfo { DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired };
      }

      /// <summary>
      /// Do PreExecute
      /// </summary>
      protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
      {
         // A cancel that arrived before this phase started ends it here, before any metadata is
         // cleared or any network call is made.
         if (cancellationTokenSourceForPreExecute.IsCancellationRequested)
         {
            throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToCloud_Cancelled);
         }

         // Clears the Updated* keys left by earlier runs, so only tokens obtained in this run
         // reach later jobs.
         InitializeState(workflowData);

         var res = await provider.ValidateToken(cancellationTokenSourceForPreExecute.Token)
            .ConfigureAwait(false);

         // A valid token skips sign-in, and an invalid one ends the job as cancelled. An expired
         // token throws only when ShouldStopPreexecute is both present and true; otherwise the
         // expired case, like any unlisted result, falls through to sign-in.
         switch (res)
         {
            case WebStorageServiceProvider.ValidateTokenResult.Valid:
               return true;
            case WebStorageServiceProvider.ValidateTokenResult.Invalid:
               throw new ElravoCoreException(ElravoCoreErrorCode
                  .SaveFileToCloud_Cancelled);
            case WebStorageServiceProvider.ValidateTokenResult.TokenExpired:
               if (param.HasShouldStopPreexecute && param.ShouldStopPreexecute)
               {
                  throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToCloud_MayConfirmTiming);
               }
               break;
         }

         // Tells the host that the job is waiting for confirmation, with the StartSignIn reason,
         // before the interactive sign-in begins.
         CallSignInNotifyEventCallback();

         await SignIn(workflowData, cancellationTokenSourceForPreExecute)
            .ConfigureAwait(false);

         return true;
      }
      private void CallSignInNotifyEventCallback()
      {
         var meta = new WorkflowMetadata();
         meta.Add(MetadataKey.WaitForConfirmOnJob, ConfirmType.StartSignIn.ToString());
         CallNotifyEventCallback(JobEventType.WaitForConfirm, meta);
      }


      /// <summary>
      /// Sign in
      /// </summary>
      async Task SignIn(WorkflowData workflowData, CancellationTokenSource cancellationTokenSource)
      {
         var initializeResult = null as InitializeResult;
         // InitializeAsync is not awaited; its callback records the result and cancels the shared
         // source, and that cancel releases the WaitForCancel below.
         provider.InitializeAsync(
            (res) =>
            {
               initializeResult = res;
               cancellationTokenSource.Cancel();
            });

         await WaitForCancel(cancellationTokenSource.Token).ConfigureAwait(false);
         // A null result means the wait ended through DoCancel before the callback ran.
         if (initializeResult == null)
         {
            throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToCloud_Cancelled);
         }
         // The provider reported a failure, so its LastErrorInfo becomes the thrown exception.
         if (initializeResult?.IsSuccess != true)
         {
            throw CreateException(provider.LastErrorInfo);
         }
         if (initializeResult.RefreshToken != null)
         {
            // The protobuf param is immutable, so it is rebuilt with the new token; the same value
            // also goes into metadata for later consumers.
            param = param.ToBuilder().SetRefreshToken(initializeResult.RefreshToken).Build();
            workflowData.Metadata.Add(MetadataKey.UpdatedRefreshToken, initializeResult.RefreshToken);
         }
         if (initializeResult.AccessToken != null)
         {
            param = param.ToBuilder().SetAccessToken(initializeResult.AccessToken).Build();
            workflowData.Metadata.Add(MetadataKey.UpdatedAccessToken, initializeResult.AccessToken);
         }
         if (initializeResult.DisplayName != null)
         {
            workflowData.Metadata.Add(MetadataKey.UpdatedDisplayName, initializeResult.DisplayName);
         }
      }


      /// <summary>
      /// DoExecute
      /// </summary>
      protected override async Task<bool> DoExecute(WorkflowData workflowData)
      {
         if (cancellationTokenSourceForExecute.IsCancellationRequested)
         {
            throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToCloud_Cancelled);
         }

         InitializeState(workflowData);

         var result = null as bool?;

         // Defaults apply when a field is absent: no page is opened, existing files are
         // overwritten, and no file-name rule is used.
         bool openPage = param.HasShouldOpenPage ? param.ShouldOpenPage : false;
         var overwrite = param.JobCommon.HasShouldOverwrite ? param.JobCommon.ShouldOverwrite : true;
         var fileNameRule = param.JobCommon.HasFileNameRule ? param.JobCommon.FileNameRule : null;

         var scanFileList = GetFilePathList(workflowData, MetadataKey.FilePathList);
         var indexFileList = GetFilePathList(workflowData, MetadataKey.IndexFileList);
                                
         // Reports the first file before any callback arrives; with 3 scan files this shows 1/3.
         CallProgressCallback(new JobProgress
         {
            TotalNum = scanFileList.Count,
            CurrentNum = 1
         });

         // Only the last upload may open the page: when index files exist, openPage goes to the
         // index upload and this call receives false. The progress callback reports currentNum+1
         // and skips the final call; with a total of 3, calls 1 and 2 report 2/3 and 3/3, and call
         // 3 reports nothing.
         provider.UploadAsync(
            scanFileList,
            param.OutputDirectory,
            (currentNum, totalCount) =>
            {
               // execute callback at Lastnumber because scanFiles count overs actual file count
               if (currentNum != totalCount)
               {
                  CallProgressCallback(new JobProgress
                  {
                     TotalNum = totalCount,
                     CurrentNum = currentNum + 1
                  });
               }
               
            },              
            uploadResult =>
            {
               result = uploadResult;
               // The counter service is charged once with the full scan-file count, and only after
               // a successful upload when the workflow tracks the counter and the service is
               // registered.
               if (workflowData.ContainsCcCounter && result == true && RDI.IsRegistered<ICcCounterService>())
               {
                  var ccWrapper = RDI.Resolve<ICcCounterService>();
                  ccWrapper.UpdateCcCount(scanFileList.Count);
               }
               
               // With no index files, or after a failed scan upload, the wait ends at once and
               // result carries the scan outcome.
               if (indexFileList.Count <= 0 || result != true)
               {
                  cancellationTokenSourceForExecute.Cancel();
                  return;
               }
               
               // The index upload takes its overwrite flag from the stored IndexSetting JSON
               // rather than from the job's ShouldOverwrite.
               var metadata = IndexSetting.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.IndexSetting));
               provider.UploadAsync(
                  indexFileList,
                  param.OutputDirectory,
                  (currentNum, totalCount) => { },
                  uploadIndexListResult =>
                  {
                     // The index outcome replaces the scan outcome, so the job fails if the index
                     // upload fails even though the scan files were stored.
                     result = uploadIndexListResult;
                     cancellationTokenSourceForExecute.Cancel();
                  },
                  cancellationTokenSourceForExecute.Token,
                  fileNameRule,
                  openPage,
                  metadata.ShouldOverwrite);
               
            },
            cancellationTokenSourceForExecute.Token,
            fileNameRule,
            indexFileList.Count <= 0 && openPage,
            overwrite);


         // Wait for SaveFiles
         await WaitForCancel(cancellationTokenSourceForExecute.Token).ConfigureAwait(false);

         // Still null means DoCancel ended the wait before any upload reported a result.
         if (result == null)
         {
            throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToCloud_Cancelled);
         }
         else if (result == false)
         {
            throw CreateException(provider.LastErrorInfo);
         }

         return true;
      }



      /// <summary>
      /// A JSON list stored in metadata under the given key wins. Without it, scan files fall back
      /// to the image paths of the workflow data, and index files fall back to an empty list.
      /// </summary>
      private List<string> GetFilePathList(WorkflowData workflowData, MetadataKey metadataKey)
      {
         if (workflowData.Metadata.ContainsKey(metadataKey))
         {
            var fileList = FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(metadataKey));
            return fileList.FileList;
         }
         if (metadataKey == MetadataKey.FilePathList)
         {
             return workflowData.ImageInfoList.Select(imageInfo => imageInfo.ImagePath).ToList();
         }
         return new List<string>();
      }

      /// <summary>
      /// Executor post Execute..
      /// </summary>
      protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
      {
         // Runs only to clear the Updated* keys and to rebind the renewal target to this phase's
         // metadata; no upload happens here.
         InitializeState(workflowData);

         return await Task.Run(() => true);
      }

      /// <summary>
      /// Must run first in each phase, because it chooses which metadata receives tokens renewed by
      /// the provider's event.
      /// </summary>
      void InitializeState(WorkflowData workflowData)
      {
         metadataForUpdateToken = workflowData.Metadata;
         InitializeMetadata(metadataForUpdateToken);
      }

      void InitializeMetadata(IMetadata metadata)
      {
         metadata.Remove(MetadataKey.UpdatedRefreshToken);
         metadata.Remove(MetadataKey.UpdatedAccessToken);
         metadata.Remove(MetadataKey.UpdatedDisplayName);
      }

      async Task WaitForCancel(CancellationToken token)
      {
         try
         {
            // The delay of int.MaxValue milliseconds, about 24.8 days, stands in for "wait until
            // cancelled". Cancellation is the normal way out, so both exception types are
            // swallowed.
            await Task.Delay(int.MaxValue, token).ConfigureAwait(false);
         }
         catch (TaskCanceledException)
         {
         }
         catch (OperationCanceledException)
         {
         }
      }
      private static JobType[] _jobType = { JobType.OutputJob, JobType.FilterJob };

      /// <summary>
      /// The provider's error code is stamped with this job's FunctionCode, and the original
      /// exception is kept as the inner exception when one exists.
      /// </summary>
      private ElravoCoreException CreateException(ElravoErrorInfo errorInfo)
      {
         var elravoCoreErrorCode = errorInfo.ElravoCoreErrorCode.SetFunctionCode(FunctionCode);
         if (errorInfo.Exception == null)
         {
            return new ElravoCoreException(elravoCoreErrorCode);
         }
         return new ElravoCoreException(errorInfo.Exception, elravoCoreErrorCode);
      }
      
   }
}
