/*
 * Sends an email over SMTP as an output job, using a message and server settings deserialized from
 * the job parameter. The pre-execute step only checks that an SMTP send service is registered, and
 * the execute step resolves that service again to send. When the workflow has images, their paths
 * are attached to the message. A barcode on the first image can also replace the recipient,
 * subject and body.
 */
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Common.Util;
using Elravo.Functions.WF.Metadata;
using Google.ProtocolBuffers;
using Elravo.Libraries.Common.Email;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Functions.WF.Job.Output
{
    public class SendMailBySMTPExecutor : JobExecutorBase<SendMailBySMTPJobParam>
    {
        public override JobType[] JobCapability => _jobType;

        public override JobKind JobKind => JobKind.SendMailBySMTP;

        protected override FunctionCode FunctionCode => FunctionCode.SENDMAILBYSMTP;

        /// <summary>
        /// Shared by all instances; JobCapability uses it to report this job only as an output job.
        /// </summary>
        private static JobType[] _jobType = new JobType[] { JobType.OutputJob };

        public SendMailBySMTPExecutor(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts)
         : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts)
        {
        }

        protected override bool DoCancel()
        {
            return true;
        }

        /// <summary>
        /// SendMailBySMTPJobParam逆序列化
        /// </summary>
        /// <param name="protocolBuffersParam"></param>
        /// <returns></returns>
        protected override SendMailBySMTPJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            return PBDeserializeHelper.DeserializeToSendMailBySMTPJobParam(protocolBuffersParam);
        }

        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            // Uses the default required-data settings.
            return new JobRequiredDataInfo();
        }

        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {

            var sender = RDI.Resolve<ISMTPSend>();

            // Logs the message and the server parameters at the start of each run.
            await LogOutput.LogWriteAsync(
                   LogOutput.Event.ProcStart, "In SendMailBySMTP DoExecute ",
                   LogOutput.TypeMethodTrace,
                   objects: LogOutput.oc(param.Message, param.ServerParameter)).ConfigureAwait(false);

            if (workflowData.ImageInfoList.Count != 0)
            {

                // force attached file
                var msgb = param.Message.ToBuilder();
                foreach (var image in workflowData.ImageInfoList) {
                    msgb.AttachedFileList.Add(image.ImagePath);
                }

                if (Extention4Barcode.GetBarcodeInfo(workflowData.ImageInfoList[0]) != null)
                {
                //override param by barcode

                    var bdata = Extention4Barcode.GetBarcodeInfo(workflowData.ImageInfoList[0]).BarcodeString.Split(':');

                        if (bdata.Length != 0 || bdata[0] != null) {
                            // The first segment replaces every existing To recipient rather than
                            // being added to them.
                            msgb.ClearTo();
                            msgb.AddTo(bdata[0]); 
                        }
                        if(bdata.Length > 1) {
                            msgb.SetSubject(bdata[1]); 
                        }
                        if(bdata.Length > 2) {
                            msgb.SetTextbody(bdata[2]); 

                        }
 

                    }

                    return await sender.SendAsync(msgb.Build(), param.ServerParameter).ConfigureAwait(false);

                }
                

                // Without images, the configured message is sent unchanged, with no attachments
                // added and no barcode override.
                return await sender.SendAsync(param.Message, param.ServerParameter).ConfigureAwait(false);

 
        }

        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            return await Task.Run(() =>
            {
                return true;
            }).ConfigureAwait(false);

        }

        /// <summary>
        /// SMTP送信サービスが登録されているかを確認する
        /// </summary>
        /// <param name="workflowData"></param>
        /// <returns></returns>
        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            return await Task.Run(() =>
            {
                // Returns false when no ISMTPSend implementation is registered; this is the same
                // service that DoExecute resolves.
                return RDI.IsRegistered<ISMTPSend>();
            }).ConfigureAwait(false);
        }
    }
}
