using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Elravo.Functions.WF.Metadata;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Util;
using Elravo.Libraries.Common.Util;


namespace Elravo.Functions.WF.Job.Output
{
    /// <summary>
    /// Save File to Local Directory Job: output job  
    /// </summary>
    public class SaveFileToLocalDirectory : OutputJobBase<SaveFileToLocalDirectoryJobParam>
    {
        private IFileIO fileIO;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="param">Parameter of Save File To Local Directory Job</param>
        /// <param name="metadata">Metadata</param>
        /// <param name="workflowStateCallback">Workflow State Callback</param>
        /// <param name="workflowProgressCallback">Workflow Progress Callback</param>
        /// <param name="cts">CancellationTokenSource</param>
        public SaveFileToLocalDirectory(ByteString param, IMetadata metadata, Action<WorkflowStateResult> workflowStateCallback, Action<WorkflowProgress> workflowProgressCallback, CancellationTokenSource cts) : base(param, metadata, workflowStateCallback, workflowProgressCallback, cts) { }

        /// <summary>
        /// Input MIME-TYPE
        /// </summary>
        public override string[][] InputMIMEListAsOutputJob => new string[][] { STDMIME.FILE };

        /// <summary>
        /// Job Kind
        /// </summary>
        public override JobKind JobKind => JobKind.SaveFileToLocal;
        /// <summary>
        /// Additional Information(Save Result File Path)
        /// </summary>
        public AdditionalInfoType AddInfo => AdditionalInfoType.SAVEFILETOLOCALRESULT;

        /// <summary>
        /// FunctionCode
        /// </summary>
        protected override FunctionCode FunctionCode => FunctionCode.SaveFileToLocalDirectory;

        /// <summary>
        /// The process of cancellation operation
        /// </summary>
        /// <returns>true=Cancelled processing, false=Not subject to cancel</returns>
        protected override bool DoCancel()
        {
            // Always reports the job as cancelled.
            return true;
        }

        /// <summary>
        /// Parameter of Save File To Local Directory Job
        /// </summary>
        /// <param name="protocolBuffersParam">ProtocolBuffersparam</param>
        /// <returns>Save File To Local Directory Job param</returns>
        protected override SaveFileToLocalDirectoryJobParam DoDeserialize(ByteString protocolBuffersParam)
        {
            return PBDeserializeHelper.DeserializeToSaveFileToLocalDirectoryJobParam(protocolBuffersParam);
        }

        /// <summary>
        /// Get Job Required Data Information
        /// </summary>
        /// <param name="workflowData">Workflow Data</param>
        /// <returns>Job Required Data Information</returns>
        protected override JobRequiredDataInfo DoGetJobRequiredDataInfo(WorkflowData workflowData)
        {
            // This job asks for no extra data beyond the file list it receives.
            return new JobRequiredDataInfo();
        }

        /// <summary>
        /// Execution of Save File To Local Directory Job
        /// </summary>
        /// <param name="workflowData">Workflow Data</param>
        /// <returns>Normal end is set to true, error end or cancel end is set to false</returns>
        protected override async Task<bool> DoExecute(WorkflowData workflowData)
        {
            // Throws rather than returning false when the folder is missing and auto-create is
            // off. False means only that creating the folder failed.
            if (!await AutoDirectoryCreater(this.param.OutputDirectory, this.param.AutoCreateDirectory).ConfigureAwait(false))
            {
                return false;
            }

            var tmpResultPath = new List<string>();
            var cnt = 0;
            foreach (var item in workflowData.ImageInfoList)
            {
                FileNameRule fileNameRule;
                // A fresh builder is made for each item, so an extension taken from one file never
                // carries over to the next.
                var fileNameRuleBuilder = FileNameRule.CreateBuilder(this.param.FileNameRule);
                if (this.param.FileNameRule.HasExtension)
                {
                    fileNameRule = fileNameRuleBuilder.Build();
                }
                else
                {
                    // Path.GetExtension keeps the leading dot: "scan.pdf" gives ".pdf". A source
                    // without an extension gives an empty string.
                    fileNameRuleBuilder.SetExtension(Path.GetExtension(item.ImagePath));
                    fileNameRule = fileNameRuleBuilder.Build();
                }

                string outputFilePath;
                // With exactly one file the Number block is dropped, so the name carries no
                // counter. With several files, cnt (0-based) keeps the numbered names apart.
                if (workflowData.ImageInfoList.Count != 1)
                {
                    outputFilePath = Path.Combine(this.param.OutputDirectory,
                        FileNameUtility.CreateFileName(fileNameRule, this.param.OutputDirectory, this.WorkflowMetadata.DateTime,
                                                       cnt, this.param.JobCommon.ShouldOverwrite, 0, false, null, null));
                }
                else
                {
                    outputFilePath = Path.Combine(this.param.OutputDirectory,
                        FileNameUtility.CreateFileName(RemoveNumberBlock(fileNameRule), this.param.OutputDirectory, this.WorkflowMetadata.DateTime,
                                                       cnt, this.param.JobCommon.ShouldOverwrite, 0, false, null, null));
                }

                // A failed copy ends the job at once. Files already copied stay in the folder and
                // keep their recorded paths.
                if (!await this.fileIO.CopyFile(item.ImagePath, outputFilePath).ConfigureAwait(false))
                {
                    return false;
                }

                // The saved path is recorded under the enum name of SAVEFILETOLOCALRESULT.
                item.AddtionalInfo.Add(AdditionalInfoType.SAVEFILETOLOCALRESULT.ToString(), outputFilePath);

                // CurrentNum is 1-based: for 3 files, progress reports 1/3, 2/3, 3/3.
                var tmp = new JobProgress()
                {
                    TotalNum = workflowData.ImageInfoList.Count,
                    CurrentNum = cnt + 1,
                    ImageInfo = outputFilePath,
                };
                CallProgressCallback(tmp);
                tmpResultPath.Add(outputFilePath);
                cnt++;
            }
            return true;
        }

        /// <summary>
        /// Post Execution of Save File To Local Directory Job
        /// </summary>
        /// <param name="workflowData">Workflow Data</param>
        /// <returns>Normal end is set to true, error end or cancel end is set to false</returns>
        protected override async Task<bool> DoPostExecute(WorkflowData workflowData)
        {
            // Runs the same check as the start of DoExecute, so it throws if the folder is gone
            // and auto-create is off.
            return await AutoDirectoryCreater(this.param.OutputDirectory, this.param.AutoCreateDirectory).ConfigureAwait(false);
        }

        /// <summary>
        /// Pre Execution of Save File To Local Directory Job
        /// </summary>
        /// <param name="workflowData">Workflow Data</param>
        /// <returns>Normal end is set to true, error end or cancel end is set to false</returns>
        protected override async Task<bool> DoPreExecute(WorkflowData workflowData)
        {
            await Task.Run(() =>
            {
                // DoExecute and DoPostExecute use fileIO without a null check, so this
                // pre-execution step must run before them.
                this.fileIO = RDI.Resolve<IFileIO>();
                return true;
            })
            .ConfigureAwait(false);
            return true;
        }

        /// <summary>
        /// Automatic Directory Creater
        /// </summary>
        /// <param name="directoryPath">DirectoryPath</param>
        /// <param name="autoCreateDirectory">AutoCreateDirectory</param>
        /// <returns>Normal end is set to true, error end or cancel end is set to false</returns>
        private async Task<bool> AutoDirectoryCreater(String directoryPath, bool autoCreateDirectory)
        {
            // An existing folder is accepted whatever the auto-create setting.
            if (await this.fileIO.DirectoryExists(directoryPath))
            {
                return true;
            }

            if (autoCreateDirectory)
            {
                return await this.fileIO.CreateDirectory(directoryPath);
            }

            // Reached only when the folder is missing and auto-create is off.
            throw new ElravoCoreException(ElravoCoreErrorCode.CannotSetOutputDirectory);
        }

        /// <summary>
        /// Remove the number block from FileNameRule
        /// </summary>
        /// <param name="fileNameRule">FileNameRule</param>
        /// <returns>FileNameRule missing Number Block</returns>
        protected static FileNameRule RemoveNumberBlock(FileNameRule fileNameRule)
        {
            // ToBuilder keeps every other field of the rule, such as the extension, and only the
            // block list is rebuilt.
            var fileNameRuleBuilder = fileNameRule.ToBuilder();
            fileNameRuleBuilder.ClearNameBlock();
            // Non-Number blocks are re-added in their original order. A rule made only of Number
            // blocks ends up with no name blocks.
            foreach (var nb in fileNameRule.NameBlockList.Where(nb => nb.NamingType != NameBlock.Types.NamingTypeEnum.Number))
            {
                fileNameRuleBuilder.AddNameBlock(nb);
            }

            return fileNameRuleBuilder.Build();
        }
    }
}
