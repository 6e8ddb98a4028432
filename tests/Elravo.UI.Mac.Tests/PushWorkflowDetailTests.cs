/*
 * Each test builds a workflow through the private Workflow helper, with one scan input job and one
 * save-to-local output job, and passes it to WorkflowUtil.CreateWorkflowDetail. The assertions
 * check the device-facing detail: its ID and name, the output file type, the multi-page flag, and
 * the scan parameters. The split and colour tests change only the helper's arguments. The
 * malformed-request test instead sets up a fresh MvvmCross container and an AppControl logger
 * before the plugin handles a raw request.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF.Job.Output;
using Elravo.UI.PushWorkflow;
using Xunit;
using Message = WorkflowCommand.Message;

namespace Elravo.UI.Mac.Tests
{
    /// <summary>
    /// A device asks for a push workflow's details (WorkflowServicePlugin -> WorkflowUtil.CreateWorkflowDetail): the
    /// saved file type, whether a file holds several pages and the scan settings go to it in the device's terms.
    /// </summary>
    public class PushWorkflowDetailTests
    {
        [Fact]
        public void DetailCarriesTheSavedFileTypeAndTheScanSettings()
        {
            // The helper gives document size FiveByEight, colour Color, duplex LongEdge and 300
            // dpi, which the assertions below expect as Photo5x8, Color, TwoSideLongEdge and a
            // width of 300.
            var detail = WorkflowUtil.CreateWorkflowDetail(Workflow(FileType.Pdf, null), 0);

            // ID and Name come from the workflow's Uuid and its description's Name, both set in
            // the helper.
            Assert.Equal("wf-1", detail.ID);
            Assert.Equal("Receipts", detail.Name);
            Assert.Equal(Message.FileType.Pdf, detail.Parameter.OutputFileType);
            Assert.True(detail.Parameter.MultiPageFile);
            Assert.Equal(Message.DocumentSize.Photo5x8, detail.Parameter.ScanParameter.DocumentSize);
            Assert.Equal(Message.ScanColorType.Color, detail.Parameter.ScanParameter.Color);
            Assert.Equal(Message.Duplex.TwoSideLongEdge, detail.Parameter.ScanParameter.Duplex);
            Assert.Equal(300, detail.Parameter.ScanParameter.Resolution.Width);
        }

        /// <summary>
        /// Both counts are set to the same value, so the cases differ only by split type: one page
        /// per file or one document per file gives false, and two pages per file gives true.
        /// </summary>
        [Theory]
        [InlineData(FileSaveSplit.Types.SplitType.PagesCountSpecified, 1, false)]
        [InlineData(FileSaveSplit.Types.SplitType.DocumentsCountSpecified, 1, false)]
        [InlineData(FileSaveSplit.Types.SplitType.PagesCountSpecified, 2, true)]
        public void APdfSplitIntoSinglePagesIsNoMultiPageFile(FileSaveSplit.Types.SplitType type, int count, bool multiPage)
        {
            // The split is enabled, so only its type and counts decide the result.
            var split = FileSaveSplit.CreateBuilder().SetEnabled(true).SetType(type).SetPagesCount(count).SetDocumentsCount(count).Build();

            Assert.Equal(multiPage, WorkflowUtil.CreateWorkflowDetail(Workflow(FileType.Pdf, split), 0).Parameter.MultiPageFile);
            // A JPEG save with no split is expected to be single-page in every case.
            Assert.False(WorkflowUtil.CreateWorkflowDetail(Workflow(FileType.Jpeg, null), 0).Parameter.MultiPageFile);
        }

        /// <summary>A multi-page type with no counterpart in the device's terms goes as PDF, the type used when none is set.</summary>
        [Fact]
        public void ADfaxWorkflowGoesAsAMultiPagePdf()
        {
            // Dfax with no split option is expected to become a multi-page PDF.
            var detail = WorkflowUtil.CreateWorkflowDetail(Workflow(FileType.Dfax, null), 0);

            Assert.Equal(Message.FileType.Pdf, detail.Parameter.OutputFileType);
            Assert.True(detail.Parameter.MultiPageFile);
        }

        [Fact]
        public void GrayAndBlackAndWhiteScansReachTheDeviceAsSaved()
        {
            // The two calls differ from the default only in colour, so they isolate the Gray and
            // Black mappings.
            Assert.Equal(Message.ScanColorType.Gray, WorkflowUtil.CreateWorkflowDetail(Workflow(FileType.Pdf, null, ScanColorType.Gray), 0).Parameter.ScanParameter.Color);
            Assert.Equal(Message.ScanColorType.Black, WorkflowUtil.CreateWorkflowDetail(Workflow(FileType.Pdf, null, ScanColorType.Black), 0).Parameter.ScanParameter.Color);
        }

        /// <summary>A request whose character set the system can't decode is answered as malformed, not left unanswered.</summary>
        [Fact]
        public void ARequestInAnUnknownCharacterSetIsAnsweredAsMalformed()
        {
            // A new container is created, and null instances are registered for the three core
            // services the plugin resolves.
            MvvmCross.IoC.MvxIoCContainer.Initialize();
            MvvmCross.Mvx.IoCProvider.RegisterSingleton<Core.Services.IFileVisitService>((Core.Services.IFileVisitService)null);
            MvvmCross.Mvx.IoCProvider.RegisterSingleton<Core.Services.ISettingStoreToXMLService>((Core.Services.ISettingStoreToXMLService)null);
            MvvmCross.Mvx.IoCProvider.RegisterSingleton<Core.Services.ISettingStoreService>((Core.Services.ISettingStoreService)null);
            // A logger is registered in AppControl's own container, separate from the MvvmCross
            // one.
            AppControl.DIContainer.RegisterInstance<AppControl.Interface.ILogger>(new NoLog());
            // The JSON content is well formed and names the helper's workflow, so the CharSet
            // value is the only thing that should make the request malformed.
            var request = new AppControl.CommandRequest { CommandKind = (byte)WorkflowCommand.Common.Definition.CommandKind.ExecuteWorkflow, CharSet = 42, Content = "{\"id\":\"wf-1\"}"u8.ToArray() };

            // The plugin is built with a null argument; only its response status is checked.
            var response = new WorkflowServicePlugin(null).ProcessCommandResponse(request);

            Assert.Equal((byte)WorkflowCommand.Common.ResponseStatus.MalformedData, response.Status);
        }

        /// <summary>
        /// This logger discards every line it is given.
        /// </summary>
        private class NoLog : AppControl.Interface.ILogger
        {
            public void OutputLog(string log, string callerName = "") { }
        }

        /// <summary>
        /// The colour defaults to Color, so most tests vary only the file type and split.
        /// </summary>
        private static Workflow Workflow(FileType fileType, FileSaveSplit split, ScanColorType color = ScanColorType.Color)
        {
            // The extension is always "pdf" and the folder is always /tmp, whatever the file type,
            // so only the file type option and the split vary between tests.
            var save = FileSaveSetting.CreateBuilder().SetFileTypeOption(fileType).SetOutputDirectory("/tmp")
                .SetFileNameRule(FileNameRule.CreateBuilder().SetExtension("pdf").Build());
            // With a null split, no split option is set at all.
            if (split != null) save.SetSplitOption(split);
            // The current file type equals the save setting's type, and that setting is the only
            // params-by-file-type entry.
            var saveParam = SaveFileToLocalJobParam.CreateBuilder()
                .SetJobCommon(JobCommon.CreateBuilder().SetJobId("save").SetUuid("job-2").Build())
                .SetAutoCreateDirectory(true)
                .SetFileActionSetting(FileActionSetting.CreateBuilder()
                    .SetFileActionType(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL)
                    .SetCurrentFileType(fileType)
                    .AddParamsByFileType(FileActionParam.CreateBuilder().SetFileSaveSetting(save.Build()).Build())
                    .Build())
                .Build();
            // the scan job's data as it is read: merged, without the checks of a complete message
            var scanParam = ScanJobParam.CreateBuilder()
                .SetScanParam(ScanParam.CreateBuilder()
                    .SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.FiveByEight).BuildPartial())
                    .SetScanColorType(color)
                    .SetDuplex(Duplex.LongEdge)
                    .SetResolution(Resolution.CreateBuilder().SetXdpi(300).SetYdpi(300).BuildPartial())
                    .BuildPartial())
                .BuildPartial();
            // The output job's ID is the full name of SaveFileToLocalExecutor, while the input
            // job's ID is just "scan".
            return Common.Descriptor.Workflow.Workflow.CreateBuilder()
                .SetUuid("wf-1")
                .SetUpdatedDate("2024-01-31T09:05:00Z")
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("Receipts").SetComment("to the archive").Build())
                .AddInputJobs(SerializedJob.CreateBuilder().SetJobId("scan").SetJobData(scanParam.ToByteString()).Build())
                .AddOutputJobs(SerializedJob.CreateBuilder().SetJobId(typeof(SaveFileToLocalExecutor).FullName).SetJobData(saveParam.ToByteString()).Build())
                .Build();
        }
    }
}
