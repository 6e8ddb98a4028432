/*
 * Maps a serialized workflow job to the UI's WorkflowActionType by looking up its JobId in a table
 * keyed by executor type full names, which is set once and only read afterwards.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;

namespace Elravo.UI.Core.ViewModels.WorkflowHandling
{
    /// <summary>
    /// アクションタイプ判定定義クラス
    /// </summary>
    public static class SerializedJobExtension
    {
        
        //JobTypeかJobParamを見れば、ジョブ情報がどのアクションタイプか判定出来る
        //なので、変換テーブルを作ってしまおう。
        //テーブルキー : JobId(SerializedJob.jobId)
        private static readonly Dictionary<string, WorkflowActionType> convertTable = new Dictionary<string, WorkflowActionType>
        {
            { typeof(ScanJobExecutor).FullName, WorkflowActionType.Scan },
            { typeof(SaveFileToLocalExecutor).FullName, WorkflowActionType.SaveLocal },
            { typeof(OpenByApplicationExecutor).FullName, WorkflowActionType.OpenApplication },
            { typeof(SendEmailExecutor).FullName, WorkflowActionType.SendEmail },
            { typeof(SaveFileToCloudExecutor).FullName, WorkflowActionType.SaveCloud },
            { typeof(SaveFileToSharePointExecutor).FullName, WorkflowActionType.SaveToSharePoint },
            { typeof(SaveFileToEmailExecutor).FullName, WorkflowActionType.SendToEmail },
            { typeof(SaveFileToFTPExecutor).FullName, WorkflowActionType.SaveToFTP },
            { typeof(SaveFileToSharePointOnlineExecutor).FullName, WorkflowActionType.SaveToSharePointOnline }
        };

        /// <summary>
        /// SerializeJobからアクションタイプを取得する
        /// </summary>
        /// <param name="serializedJob">判定したいワークフロージョブ</param>
        /// <returns>アクションタイプ</returns>
        public static WorkflowActionType GetWorkflowActionType(this SerializedJob serializedJob)
        {
            // The lookup uses the dictionary's default string comparison, so a JobId must equal an
            // executor's full type name exactly, and a null JobId makes TryGetValue throw
            // ArgumentNullException. For example, a JobId equal to
            // typeof(SaveFileToEmailExecutor).FullName yields SendToEmail, while SendEmailExecutor
            // yields SendEmail.
            if (convertTable.TryGetValue(serializedJob.JobId, out var type))
            {
                return type;
            }
            else
            {
                // Any JobId missing from the table maps to Undefined instead of throwing.
                return WorkflowActionType.Undefined;
            }
        }

    }
}
