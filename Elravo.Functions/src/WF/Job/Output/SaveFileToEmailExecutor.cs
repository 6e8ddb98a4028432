/*
 * Sends a workflow's output files as email attachments. The constructor reads the email server
 * settings from workflow metadata and builds both an Outlook provider and an SMTP provider, and
 * DoExecute later picks one of them by the configured type. DoExecute gathers file paths from
 * metadata or from the image info list, can ask the client for a preview through a
 * wait-for-confirm event, and then sends the mail with a token from this executor's own
 * cancellation source. DoCancel cancels both private token sources, so a cancel made while sending
 * reaches the provider.
 */
using Google.ProtocolBuffers;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Functions.WF.Job.Output
{
    public class SaveFileToEmailExecutor : OutputJobBase<SaveFileToEmailJobParam>
    {
        /// <summary>
        /// These values are sent to the client as strings under WaitForConfirmOnJob to say what it
        /// must confirm. AlwaysConfirm is pinned to 3, which gives Undefined, StartSignIn and
        /// OpenPreview the values 0, 1 and 2.
        /// </summary>
        public enum ConfirmType
        {
            Undefined,
            StartSignIn,
            OpenPreview,
            AlwaysConfirm = 3,
        }

        /// <summary>
        /// An empty array means this output job declares no input MIME groups.
        /// </summary>
        public override string[][] InputMIMEListAsOutputJob => new string[0][];

        private readonly CancellationTokenSource cancellationTokenSourceForPreExecute = new CancellationTokenSource();
        /// <summary>
        /// DoCancel cancels both private sources. Only the token of this one is passed to
        /// SendEmail, so cancelling it can stop a send that is already under way.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSourceForExecute = new CancellationTokenSource();

        private readonly OutlookEmailServiceProvider _outlookProvider;
        private readonly SMTPEmailServiceProvider _smtpServerProvider;
        private EmailServerSettingInfo _emailServerSettingInfo;
        /// <summary>
        /// InitializeState sets this to the workflow's metadata.
        /// </summary>
        private IMetadata metadataForUpdateToken;
        private bool disposed;

        public SaveFileToEmailExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts) : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
            // If the deserialized settings come back null, construction fails with the external
            // function error, so no provider is ever built.
            _emailServerSettingInfo = EmailServerSettingInfo.DeserializeFromJson(WorkflowMetadata.GetValue(MetadataKey.EmailServerSettingInfo));
            if (_emailServerSettingInfo == null)
            {
                throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToEmailExecutorExternalFunctionError);
            }
            // Both providers are built up front from the same settings. The Outlook one gets the
            // refresh and access tokens, and the SMTP one gets the address, port, credentials and
            // flags. Only one of them is used per send.
            _outlookProvider = new OutlookEmailServiceProvider(new OutLookServiceinfo(Common.Descriptor.Element.CloudServiceType.OUTLOOK, string.Empty, _emailServerSettingInfo.RefreshToken, _emailServerSettingInfo.AccessToken, false));
            _smtpServerProvider = new SMTPEmailServiceProvider(new EmailServerInfo(_emailServerSettingInfo.Type, _emailServerSettingInfo.Address, _emailServerSettingInfo.Port, _emailServerSettingInfo.UserName, _emailServerSettingInfo.Password, _emailServerSettingInfo.ShouldUseAuth, _emailServerSettingInfo.ShouldUseCertificate, _emailServerSettingInfo.RefreshToken));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposed) return;
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Yields each pair of the action type dictionary built for ScanToSendMail under the given
        /// prefix.
        /// </summary>
        public override IEnumerable<(string, string)> GetJobLogs(string prefix)
        {
            foreach (var pair in JalveVikUtil.CreateFileActionTypeDictionary(prefix, JalveVikConstant.FileAction.ActionType.ScanToSendMail))
            {
                yield return (pair.Key, pair.Value);
            }
        }

        public override JobKind JobKind => JobKind.SaveFileToEmail;
        protected override FunctionCode FunctionCode => FunctionCode.SaveFileToEmailExecutor;

        /// <summary>
        /// Returns true as soon as both sources are cancelled, without waiting for a running send
        /// to end.
        /// </summary>
        protected override bool DoCancel()
        {
            cancellationTokenSourceForPreExecute.Cancel();
            cancellationTokenSourceForExecute.Cancel();
            return true;
        }

        /// <summary>
        /// Any parse failure is rethrown as an ElravoCoreException with this executor's function
        /// code and the Internal major code.
        /// </summary>
        protected override SaveFileToEmailJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            try
            {
                return PBDeserializeHelper.DeserializeToSaveFileToEmailJobParam(protocolBuffersParam);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode, MajorCode.Internal, MinorCode.UnDefined);
            }
        }

        /// <summary>
        /// Asks for all workflow data, not partial data, before the job runs.
        /// </summary>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            return new JobRequiredDataInfo
            {
                DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired
            };
        }

        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            return true;
        }

        /// <summary>
        /// Raises a WaitForConfirm event whose metadata carries StartSignIn.
        /// </summary>
        private void CallSignInNotifyEventCallback()
        {
            var metadata = new WorkflowMetadata();
            metadata.Add(MetadataKey.WaitForConfirmOnJob, ConfirmType.StartSignIn.ToString());
            CallNotifyEventCallback(JobEventType.WaitForConfirm, metadata);
        }

        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            // cts comes from the base class. A cancel requested on the workflow before sending
            // starts is passed on to the send token source, and then the user-cancel error is
            // thrown.
            if (cts.IsCancellationRequested)
            {
                cancellationTokenSourceForExecute?.Cancel();
                throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToEmailExecutorUserCanncelWhileExecute);
            }
            var fillList = GetFilePathList(workflowData, MetadataKey.FilePathList);
            var indexList = GetFilePathList(workflowData, MetadataKey.IndexFileList);
            // Index files come first and main files after them. For example, index [a.idx] with
            // files [p1.pdf, p2.pdf] gives the attachment order a.idx, p1.pdf, p2.pdf.
            indexList.AddRange(fillList);   //最後に出力するファイルのリスト

            if (param.HasShouldOpenEmailPreview && param.ShouldOpenEmailPreview)
            {
                //タッチ操作がある場合はクライアントにプレビューを依頼し、クライアント側でプレビュー生成を完了ものタイミングを待ち、ユーザの操作を受けてから、メールを送信する。
                //以下、クライアントから返って結果を処理する。
                CallPreviewNotifyEventCallback(workflowData, param.EmailMessageParam, indexList);
                // A cancel made through DoCancel by the time the preview request returns ends the
                // job with the user-cancel error instead of sending.
                if (cancellationTokenSourceForExecute.IsCancellationRequested)
                {
                    throw new ElravoCoreException(ElravoCoreErrorCode.SaveFileToEmailExecutorUserCanncelWhileExecute);
                }
            }
            var emailMessageParam = param.EmailMessageParam;
            // The suffix is the text after the last dot of the first main file. For example,
            // "scan.pdf" gives "pdf", and a name without a dot gives an empty string.
            var pdfNameSuffix = fillList.FirstOrDefault().LastIndexOf('.') >= 0 ? fillList.FirstOrDefault().Substring(fillList.FirstOrDefault().LastIndexOf('.') + 1) : string.Empty;

            // Any type other than OUTLOOK goes to the SMTP provider.
            var emailServiceProvider = (_emailServerSettingInfo.Type != Common.Descriptor.Application.EmailServerSetting.Types.SendToEmailType.OUTLOOK) ? (IEmailServiceProvider)_smtpServerProvider : (IEmailServiceProvider)_outlookProvider;
            var functionResult = await emailServiceProvider.SendEmail(
                emailMessageParam.FromAddress,
                emailMessageParam.ToList.ToArray(),
                emailMessageParam.Subject,
                emailMessageParam.Textbody,
                indexList,
                pdfNameSuffix,
                cancellationTokenSourceForExecute.Token);

            // A false result is reported as a user cancel if the workflow's cts was cancelled, and
            // as a send failure otherwise.
            if (!functionResult)
            {
                throw new ElravoCoreException(cts.IsCancellationRequested ? ElravoCoreErrorCode.SaveFileToEmailExecutorUserCanncel : ElravoCoreErrorCode.SaveFileToEmailExecutorSendEmailFailed);
            }
            // Counts main files only, not index files, so 1 index file plus 2 files adds 2. This
            // runs only when the data carries a counter and the service is registered.
            if (workflowData.ContainsCcCounter && RDI.IsRegistered<ICcCounterService>())
                RDI.Resolve<ICcCounterService>().UpdateCcCount(fillList.Count);
            return true;
        }

        /// <summary>
        /// A metadata entry takes priority. If FilePathList is missing, the paths come from
        /// ImageInfoList. Any other missing key gives a new empty list. DoExecute appends to the
        /// list that is returned.
        /// </summary>
        private List<string> GetFilePathList(WorkflowData workflowData, MetadataKey metadataKey)
        {
            if (workflowData.Metadata.ContainsKey(metadataKey))
            {
                return FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(metadataKey)).FileList;
            }
            else if (metadataKey == MetadataKey.FilePathList)
            {
                return workflowData.ImageInfoList.Select(imageInfo => imageInfo.ImagePath).ToList();
            }
            else
            {
                return new List<string>();
            }
        }

        private void CallPreviewNotifyEventCallback(WorkflowData workflowData, EmailMessageParam emailMessageParam, List<string> fileList)
        {
            var metadata = new WorkflowMetadata();
            metadata.Add(MetadataKey.WaitForConfirmOnJob, ConfirmType.OpenPreview.ToString());
            var emailPreviewInfo = new EmailPreviewInfo
            {
                FromAddress = emailMessageParam.FromAddress,
                ToAddress = string.Join("", emailMessageParam.ToList.Where(s => !string.IsNullOrEmpty(s)).Select(s => s + ";")),
                Subject = emailMessageParam.Subject,
                Body = emailMessageParam.Textbody,
                FileList = fileList
            };
            // The preview data travels as JSON in the event metadata, next to the OpenPreview
            // confirm type.
            metadata.Add(MetadataKey.EmailPreviewInfo, EmailPreviewInfo.SerializeToJson(emailPreviewInfo));
            CallNotifyEventCallback(JobEventType.WaitForConfirm, metadata);
        }

        /// <summary>
        /// There is no work after sending, and this always reports success.
        /// </summary>
        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            await Task.Run(() =>
            {
                return true;
            });

            return true;
        }

        private void InitializeState(WorkflowData workflowData)
        {
            // Keeps a reference to the workflow metadata for token updates, then clears any stored
            // updated refresh token, access token and display name.
            metadataForUpdateToken = workflowData.Metadata;
            InitializeMetadata(metadataForUpdateToken);
        }

        private void InitializeMetadata(IMetadata metadata)
        {
            metadata.Remove(MetadataKey.UpdatedRefreshToken);
            metadata.Remove(MetadataKey.UpdatedAccessToken);
            metadata.Remove(MetadataKey.UpdatedDisplayName);
        }
    }
}
