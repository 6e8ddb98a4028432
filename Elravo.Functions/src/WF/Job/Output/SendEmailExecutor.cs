/*
 * Sends the files produced earlier in a workflow as email attachments, using a mailer chosen by
 * name from the registered mailer manager. The pre-execute step resolves that mailer into a field,
 * and the execute step depends on it already being set. The attachment list comes from file-path
 * metadata when that metadata is present, and from the scanned image paths otherwise. A successful
 * send can also update a registered copy counter. Failures in deserialization, mailer lookup and
 * sending are rethrown as converted core exceptions tagged with the send-email function code.
 */
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Util;
using Elravo.Functions;
using Elravo.Functions.Log;
using Elravo.Functions.WF.Metadata;
using Google.ProtocolBuffers;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Functions.WF.Job.Output
{
    /// <summary>
    /// 現在登録されている出力ジョブ以外の追加した出力ジョブよる作成したファイルをメールの添付ファイルとして送信するオブジェクト
    /// </summary>
    public class SendEmailExecutor : OutputJobBase<EmailSetting>
    {
        public const global::Elravo.Common.Error.FunctionCode FUNCTION_CODE = global::Elravo.Common.Error.FunctionCode.SendEmail;
        public const global::Elravo.Common.Error.ElravoCoreErrorCode ELRAVO_CORE_ERROR_CODE_PARTIAL_SUCCESS = global::Elravo.Common.Error.ElravoCoreErrorCode.SendEmailPartialSuccess;
        /// <summary>
        /// メーラオブジェクト
        /// メール送信に使われる
        /// </summary>
        private IMailer _mailer;

        public override JobKind JobKind => JobKind.SendEmail;

        protected override FunctionCode FunctionCode => FunctionCode.SendEmail;

        /// <summary>
        /// 送信する添付ファイルはPDF, PNG, JPEGのジョブによって生成されたファイルのみを送信する
        /// </summary>
        public override string[][] InputMIMEListAsOutputJob => new string[][] { STDMIME.JPEG, STDMIME.PDF, STDMIME.PNG };

        public SendEmailExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
         : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
        }

        /// <summary>
        /// Asks for all of the workflow's data before the job runs, and blank pages do not count as
        /// required data.
        /// </summary>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            return new JobRequiredDataInfo()
            {
                DataType = JobRequiredDataInfo.JobDataExecutionType.AllDataRequired,
                CountBlankPageAsRequiredData = false
            };
        }

        /// <summary>
        /// Builds the log entries as key/value pairs. Each email setting entry gets a key made of
        /// the prefix, the runtime type name and the setting key joined by dots: for example,
        /// prefix "Job1" and key "To" give "Job1.SendEmailExecutor.To".
        /// </summary>
        public override IEnumerable<(string, string)> GetJobLogs(string prefix)
        {
            //SendEmailのログ出力
            var emailLogInfos = JalveVikUtil.CreateScanToEmailDictionary(param);
            List<(string codeProp, string value)> ret = new List<(string codeProp, string value)>();
            foreach (var emailLogInfo in emailLogInfos)
            {
                ret.Add((prefix + "." + GetType().Name + "." + emailLogInfo.Key, emailLogInfo.Value));
            }
            //ファイル操作のログ出力
            var fileActionLogInfo = JalveVikUtil.CreateFileActionTypeDictionary(prefix, JalveVikConstant.FileAction.ActionType.ScanToMail);
            // Only the first entry of the file-action dictionary is logged, and it comes after all
            // of the email entries.
            ret.Add((fileActionLogInfo.FirstOrDefault().Key, fileActionLogInfo.FirstOrDefault().Value));
            return ret;
        }

        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            return await Task.Run(() =>
            {
                // GetMailer stores the matching mailer in _mailer and records the last error when
                // no mailer matches. DoExecute relies on _mailer having been set here, so a false
                // result means no mailer with the configured name is available.
                if (!GetMailer())
                {
                    // メールサーバーが存在しない
                    return false;
                }
                 return true;
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// EmailのDoExecute
        /// メールを送信する
        /// </summary>
        /// <param name="workflowData">ワークフローデータ</param>
        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    List<string> filelist = new List<string>();
                    List<string> filePathList = new List<string>();
                    // With file-path metadata, the attachments are the index files followed by the
                    // listed files. Without it, the attachments are the image paths of the scanned
                    // pages. In both cases filePathList keeps only the non-index files, which are
                    // the ones counted later.
                    if (workflowData.Metadata.ContainsKey(MetadataKey.FilePathList))
                    {
                        //ReloadactionJob経由の場合
                        filePathList = GetFilePathList(workflowData, MetadataKey.FilePathList);
                        // IndexFileList may be absent from the metadata. In that case
                        // GetFilePathList returns an empty list, and only the listed files are
                        // attached.
                        var indexFilePathList = GetFilePathList(workflowData, MetadataKey.IndexFileList);
                        indexFilePathList.AddRange(filePathList);
                        filelist.AddRange(indexFilePathList);
                    }
                    else
                    {
                        //スキャン直のジョブのみの場合
                        workflowData.ImageInfoList.ForEach(imageInfo =>
                        {
                            filelist.Add(imageInfo.ImagePath);
                        });
                        filePathList.AddRange(filelist);
                    }

                    // メールの設定.

                    var mailItem = new MailItem();

                    mailItem.AttachFiles = filelist;
                    //ブランクをインサートしない

                    if (!(await _mailer.Launch(mailItem, false).ConfigureAwait(false)))
                    {
                        //送信失敗
                        throw new ElravoCoreException(ElravoCoreErrorCode.FILE_SENDMAIL_FAILED_TO_CREATE_MAIL_PROCEDURE);
                    }
                    // The counter is updated with the number of non-index files only: with 2 index
                    // files and 3 listed files, 5 files are attached but the count passed is 3.
                    // The update runs only when the workflow carries a counter and the counter
                    // service is registered.
                    if (workflowData.ContainsCcCounter && RDI.IsRegistered<ICcCounterService>())
                    {
                        RDI.Resolve<ICcCounterService>().UpdateCcCount(filePathList.Count);
                    }
                    return true;
                }
                catch (Exception e)
                {
                    // Any failure, including the send failure thrown just above, is converted
                    // using the send-email function code before it leaves the task.
                    throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.SendEmail);
                }
            }).ConfigureAwait(false);
        }

        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            return await Task.Run(() =>
            {
                return true;
            }).ConfigureAwait(false);
        }

        protected override bool DoCancel()
        {
            return true;
        }

        #region private_method

        /// <summary>
        /// Metadataからファイルのパスリストを取得する
        /// </summary>
        /// <param name="workflowData"></param>
        /// <param name="metadatakey"></param>
        /// <returns></returns>
        private List<string> GetFilePathList(WorkflowData workflowData, MetadataKey metadatakey)
        {
            // A key that is present in the metadata is read as a JSON-serialized file list. If the
            // FilePathList key is absent, the method falls back to the image paths. Any other
            // absent key yields an empty list.
            if (workflowData.Metadata.ContainsKey(metadatakey))
            {
                return FilePathList.DeserializeFromJson(workflowData.Metadata.GetValue(metadatakey)).FileList;
            }

            if (metadatakey == MetadataKey.FilePathList)
            {
                return workflowData.ImageInfoList.Select(imageInfo => imageInfo.ImagePath).ToList();
            }

            return new List<string>();
        }

        /// <summary>
        /// 受け取ったDescriptorを逆シリアル化してEmailSettingを返す
        /// </summary>
        /// <param name="protocolBuffersParam"></param>
        /// <returns>EmailSetting</returns>
        protected override EmailSetting DoDeserialize(ByteString protocolBuffersParam)
        {
            try
            {
                return PBDeserializeHelper.DeserializeToEmailSetting(protocolBuffersParam);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.SendEmail);
            }
        }

        /// <summary>
        /// Picks the first supported mailer whose application name exactly matches the configured
        /// mailer name, using an ordinal, case-sensitive comparison. When no mailer matches, it
        /// sets the last error and returns false. Exceptions from resolving the manager or
        /// enumerating the mailers are converted and rethrown.
        /// </summary>
        private bool GetMailer()
        {
            try
            {
                var mImpl = RDI.Resolve<IMailerManager>();
                foreach(var m in mImpl.GetSupportedMailers())
                {
                    if (string.Equals(param.MailerName, m.ApplicationName))
                    {
                        _mailer = m;
                        return true;
                    }
                }
                //サポートされているメールサーバーが存在しない
                SetLastErrorInfo(ElravoCoreErrorCode.FILE_SENDMAIL_FAILED_TO_CREATE_MAIL_PROCEDURE);
                return false;
                
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.SendEmail);
            }
        }

        #endregion private_method
    }
}
