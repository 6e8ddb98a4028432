/*
 * Runs the workflow engine end to end and checks what comes out of each run. Workflows are built
 * with the protobuf builders, each job serialized under its executor's type name, then run through
 * a WorkflowExecutor or the QueueManager singleton. Tests check reported states, progress error
 * codes, files on disk, SMTP commands and the LPR jobs the device object records. The static
 * constructor sets up process-wide state once: a temp root, the RDI registrations, and the started
 * Scanner whose SNMP port becomes the SNMP client default. Test parallelization is off for the
 * whole assembly, because the registrations, the queue and the client default ports are shared by
 * every test.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Functions.ADK;
using Elravo.Functions.BaseFunc;
using Elravo.Functions.WF;
using Elravo.Functions.WF.Job;
using Elravo.Functions.WF.Job.Filter;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.Functions.WF.Metadata;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Common.Email;
using Elravo.Libraries.Common.Util;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.WinDesktop.Email;
using Elravo.Libraries.WinDesktop.Util;
using Elravo.ADK;
using Elravo.Libraries.Converter;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Elravo.Libraries.Common.Tests;
using Norvirex.Tests.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elravo.Functions.Tests
{
    public class FunctionsTests
    {
        /// <summary>
        /// One device object for the whole class, started in the static constructor. It answers
        /// SNMP for the scan's connection check and records the LPR jobs sent to it. Values set on
        /// it with SetText or SetInteger are not reset between tests, so the print settings from
        /// the print test stay in place for any test that runs after it.
        /// </summary>
        private static readonly global::Device.StandInDevice Scanner = new global::Device.StandInDevice();
        /// <summary>The stand-in device on 127.0.0.1, as the app saved it when it found it: the scan's connection check asks it by SNMP.</summary>
        private static readonly DeviceInfoCapability ScanDevice = DeviceInfoCapability.CreateBuilder().SetModelName("ST-100 Stand-in").SetCategory(DeviceInfoCapability.Types.DeviceCategory.MFP)
            .SetConnectionInfo(DeviceConnectionInfo.CreateBuilder().SetInterface(ConnectionType.IPV4_NETWORK).SetIpAddress("127.0.0.1").SetNodeName("STANDIN01")).Build();
        /// <summary>
        /// The process id in the folder name keeps runs of separate test processes apart. Test
        /// folders are created under it and never deleted here.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "elravo-functions-tests-" + Environment.ProcessId);

        /// <summary>
        /// Static field initializers run before this body, so Root and ScanDevice are already built
        /// when it starts.
        /// </summary>
        static FunctionsTests()
        {
            // The program's file IO keeps the workflow cache under the temp folder: this run's own.
            Directory.CreateDirectory(Root);
            // Root was resolved against the original temp folder. After this line,
            // Path.GetTempPath on Unix returns Root, so any later temp-folder lookup lands inside
            // this run's folder.
            Environment.SetEnvironmentVariable("TMPDIR", Root);
            // What the front end's Setup registers for the workflow engine and the providers (033 names 024's FileIO and
            // ExecutionEnvironmentInfo, a Windows assembly; these are Elravo.Libraries' copies, which the Mac Setup registers).
            RDI.RegisterType<IFileIO, FileIO>();
            RDI.RegisterType<IExecutionEnvironmentInfo, ExecutionEnvironmentInfo>();
            // Unlike the other lines, this one registers a single CcCounterService object rather
            // than a type.
            RDI.RegisterInstance<ICcCounterService>(new CcCounterService());
            RDI.RegisterType<IMacroReplaceServiceWrapper, MacroReplaceServiceWrapper>();
            RDI.RegisterType<IProcessMetadataService, ProcessMetadataService>();
            RDI.RegisterType<IExternalApplicationService, ExternalApplicationService>();
            RDI.RegisterType<IMetadataValueEncryptService, MetadataValueEncryptService>();
            RDI.RegisterType<ISMTPServiceWrapper, SMTPServiceWrapper>();
            RDI.RegisterType<IOutLookServiceWrapper, OutLookServiceWrapper>();
            RDI.RegisterType<IMergeImage, MergeImage>();
            RDI.RegisterType<IADKScan, ADKScan>();
            RDI.RegisterType<IADKScanServiceWrapper, ADKScanServiceWrapper>();
            // Scanner is started before its values are set and before SnmpPort is read, so the
            // port copied below is the one it is listening on.
            Scanner.Start();
            Scanner.SetText(new Norvirex.Common.DeviceControl.BrOID.OID_NodeName().Mib.Original, "STANDIN01");
            // Every SNMP client in the process now uses Scanner's port by default instead of the
            // standard one.
            Norvirex.Connection.Network.BrNetworkSnmpClient.DefaultPort = Scanner.SnmpPort;
        }

        /// <summary>
        /// Returns a new, empty folder under Root. The "N" GUID format adds 32 hex digits with no
        /// hyphens, for example "out-" plus 32 digits, so repeated calls with the same name never
        /// clash.
        /// </summary>
        private static string NewFolder(string name)
        {
            var dir = Path.Combine(Root, name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The job id is T's full type name and the job data is the serialized parameter message. T
        /// is used only for its name, so the caller must pair each executor type with its own
        /// parameter message.
        /// </summary>
        private static SerializedJob Job<T>(Google.ProtocolBuffers.IMessage param)
        {
            return SerializedJob.CreateBuilder().SetJobId(typeof(T).FullName).SetJobData(param.ToByteString()).Build();
        }

        /// <summary>
        /// Each call makes a new job id and uuid. The successive flag is passed through unchanged;
        /// the scan workflows pass true.
        /// </summary>
        private static JobCommon Common(bool successive = false)
        {
            return JobCommon.CreateBuilder().SetJobId(Guid.NewGuid().ToString()).SetUuid(Guid.NewGuid().ToString("N")).SetSuccesiveInputJobExecution(successive).Build();
        }

        /// <summary>
        /// The pre-separator is always empty and the post-separator follows the body. For example,
        /// Custom "Scan" with "_" followed by Date "yyyyMMdd" with "" gives names matching the
        /// pattern asserted in the mail test.
        /// </summary>
        private static NameBlock Block(NameBlock.Types.NamingTypeEnum type, string body, string post)
        {
            return NameBlock.CreateBuilder().SetNamingType(type).SetBody(body).SetPreSeparator(string.Empty).SetPostSeparator(post).Build();
        }

        /// <summary>load a local file -> convert to PDF -> save to a local folder, as the front end serializes it.</summary>
        private static Workflow LoadConvertSave(string inputFile, string outputDir)
        {
            var nameRule = FileNameRule.CreateBuilder()
                .AddNameBlock(Block(NameBlock.Types.NamingTypeEnum.Custom, "Scan", "_"))
                .AddNameBlock(Block(NameBlock.Types.NamingTypeEnum.Date, "yyyyMMdd", string.Empty))
                .SetExtension("pdf").Build();
            // Automatic directory creation is off, so an output folder that does not exist makes
            // the save job fail instead of being created.
            var save = SaveFileToLocalJobParam.CreateBuilder()
                .SetJobCommon(Common())
                .SetAutoCreateDirectory(false)
                .SetFileActionSetting(FileActionSetting.CreateBuilder()
                    .SetFileActionType(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL)
                    .SetCurrentFileType(FileType.PDF)
                    .AddParamsByFileType(FileActionParam.CreateBuilder()
                        .SetFileSaveSetting(FileSaveSetting.CreateBuilder()
                            .SetFileTypeOption(FileType.PDF)
                            .SetFileNameRule(nameRule)
                            .SetOutputDirectory(outputDir))))
                .Build();
            // Input, filter and output lists each hold one job. The converter writes one page per
            // file.
            return Workflow.CreateBuilder()
                .SetUuid(Guid.NewGuid().ToString())
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("to pdf").SetComment(string.Empty))
                .AddInputJobs(Job<LoadFileFromLocalJobExecutor>(LoadFileFromLocalJobParam.CreateBuilder().SetJobCommon(Common()).AddFilePaths(inputFile).Build()))
                .AddFilterJobs(Job<ConvertImageExecutor>(ConvertImageJobParam.CreateBuilder().SetJobCommon(Common()).SetFileType(FileType.PDF).SetPdfOption(CSDKParam.CreateBuilder().SetIsSearchable(false)).SetPagesPerFile(1).Build()))
                .AddOutputJobs(Job<SaveFileToLocalExecutor>(save))
                .Build();
        }

        /// <summary>
        /// Writes four fixed bytes as page1.jpg in a new folder of its own, so each call gets a
        /// separate input path.
        /// </summary>
        private static string InputImage()
        {
            var file = Path.Combine(NewFolder("in"), "page1.jpg");
            File.WriteAllBytes(file, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            return file;
        }

        [Fact]
        public async Task WorkflowWithMissingOutputFolderEndsInErrorWithItsCode()
        {
            // The converter is registered before the run so the convert step can resolve it.
            RDI.RegisterType<IImageConverter, ImageConverter>();
            // This path is built but never created.
            var missing = Path.Combine(Root, "missing-" + Guid.NewGuid().ToString("N"));
            var states = new List<WorkflowState>();
            var errors = new List<WorkflowProgress>();
            // The first callback records every reported state. The second keeps only progress
            // reports in the Error job state.
            using (var executor = new WorkflowExecutor("reg2", LoadConvertSave(InputImage(), missing), r => states.Add(r.State),
                p => { if (p.JobState == JobState.Error) errors.Add(p); }))
            {
                // WaitAsync throws a TimeoutException after 60 s, which fails the test instead of
                // letting it hang.
                var state = await executor.StartWorkflow().WaitAsync(TimeSpan.FromSeconds(60));

                Assert.Equal(WorkflowState.Error, state);
            }
            // The last state handed to the callback must match the state returned by the run.
            Assert.Equal(WorkflowState.Error, states.Last());
            // The save job's Error progress reaches the caller with its own code for a missing target folder (platform and major bits aside).
            var error = Assert.Single(errors);
            Assert.Equal(JobKind.SaveFileToLocal, error.JobKind);
            // Both codes are widened to ulong and masked to their low 32 bits, so two codes that
            // differ only above bit 31 compare equal.
            Assert.Equal((ulong)ElravoCoreErrorCode.SaveFileIONotExistTargetDirectory & 0xFFFFFFFF, (ulong)error.JobResult.ElravoErrorInfo.ElravoCoreErrorCode & 0xFFFFFFFF);
            // The folder must still be absent afterwards, which shows the failed save did not
            // create it.
            Assert.False(Directory.Exists(missing));
        }

        /// <summary>The received-fax provider over 037's ADK and the kit: the kit's session start throws while the capability is unread.</summary>
        private static DataControlProvider FaxProvider()
        {
            // The ADK data-control types are registered before the provider is built over
            // ScanDevice.
            RDI.RegisterType<IADKDataControl, ADKDataControl>();
            RDI.RegisterType<IADKDataControlServiceWrapper, ADKDataControlServiceWrapper>();
            return new DataControlProvider(ScanDevice);
        }

        /// <summary>
        /// The first call's result is discarded. If that failed start had left the provider busy,
        /// the second call would be refused with ProhibitOperation. Expecting Error with any other
        /// code shows the provider was released after the first failure.
        /// </summary>
        [Fact]
        public async Task FaxListWhoseSessionStartThrowsEndsInErrorAndFreesTheProvider()
        {
            var provider = FaxProvider();

            await provider.StartGetReceivedFaxList(s => { }, r => { });
            var again = await provider.StartGetReceivedFaxList(s => { }, r => { });

            Assert.Equal(BaseFuncState.Error, again.BaseFuncState);
            Assert.NotEqual(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation, again.ElravoErrorInfo.ElravoCoreErrorCode);
        }

        /// <summary>
        /// Follows the same pattern as the fax list test, using the image call with Root as the
        /// target folder and PNG as the type.
        /// </summary>
        [Fact]
        public async Task FaxImageWhoseSessionStartThrowsEndsInErrorAndFreesTheProvider()
        {
            var provider = FaxProvider();

            await provider.StartGetFaxImage(new ElravoFaxRxInfo(), Root, FileType.PNG, s => { }, p => { });
            var again = await provider.StartGetFaxImage(new ElravoFaxRxInfo(), Root, FileType.PNG, s => { }, p => { });

            Assert.Equal(BaseFuncState.Error, again.BaseFuncState);
            Assert.NotEqual(ElravoCoreErrorCode.DataControlFunctions_ProhibitOperation, again.ElravoErrorInfo.ElravoCoreErrorCode);
        }

        /// <summary>
        /// Two workflows are queued back to back. The exact order of state events shows the second
        /// starts only after the first has finished.
        /// </summary>
        [Fact]
        public async Task QueueRunsQueuedWorkflowsOneAfterAnother()
        {
            var events = new ConcurrentQueue<string>();
            // Each workflow signals the event once, on its first state other than InProgress.
            var done = new CountdownEvent(2);
            // A single wait job: 0 before, 300 during, 0 after.
            Workflow Waiting(string name) => Workflow.CreateBuilder()
                .SetUuid(Guid.NewGuid().ToString())
                .SetDescription(WorkflowDescription.CreateBuilder().SetName(name).SetComment(string.Empty))
                .AddInputJobs(Job<WaitJobExecutor>(WaitJobParam.CreateBuilder().SetJobCommon(Common()).SetPreWait(0).SetDoWait(300).SetPostWait(0).Build()))
                .Build();
            // Each event is recorded as "name:State", and ConcurrentQueue keeps the order in which
            // they arrive.
            Action<WorkflowStateResult> Record(string name) => r =>
            {
                events.Enqueue(name + ":" + r.State);
                if (r.State != WorkflowState.InProgress) done.Signal();
            };

            // QueueManager is a process-wide singleton, shared with the other queue test.
            var queue = QueueManager.GetInstance();
            var first = queue.Enqueue(Waiting("first"), Record("first"), p => { });
            var second = queue.Enqueue(Waiting("second"), Record("second"), p => { });

            // The second item is expected to be waiting while the first still holds the queue.
            Assert.Equal(QueueItemState.Waiting, queue.GetQueueItemState(second));
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
            // Any interleaving, such as second:InProgress before first:Complete, fails this
            // comparison.
            Assert.Equal(new[] { "first:" + WorkflowState.InProgress, "first:" + WorkflowState.Complete, "second:" + WorkflowState.InProgress, "second:" + WorkflowState.Complete }, events.ToArray());
            // A finished item is no longer known to the queue, so its state lookup gives null.
            Assert.Null(queue.GetQueueItemState(first));
            // The queue's own tail (removal, idle cache cleanup) runs under its lock after the last callback.
            for (var i = 0; i < 600 && queue.GetQueuedItemStatusList().Count > 0; i++) await Task.Delay(100);
            Assert.Empty(queue.GetQueuedItemStatusList());
        }

        /// <summary>
        /// A long scan is removed from the queue after its first page arrives, and the run must end
        /// with the Cancel state.
        /// </summary>
        [Fact]
        public void RunRemovedFromTheQueueWhileScanningEndsAsCancel()
        {
            // 500 pages in the feeder: a run that is not stopped scans for many seconds.
            ScanCoreStandIn.Prepare(ScanDevice, 500);
            RDI.RegisterType<IImageConverter, ImageConverter>();
            // A BlockingCollection lets the test take states one at a time, as the run reports
            // them.
            var states = new BlockingCollection<WorkflowState>();
            var scanned = new ManualResetEventSlim();
            var scan = Workflow.CreateBuilder().SetUuid(Guid.NewGuid().ToString()).SetDescription(WorkflowDescription.CreateBuilder().SetName("scan").SetComment(string.Empty))
                .AddInputJobs(Job<ScanJobExecutor>(ScanJobParam.CreateBuilder().SetJobCommon(Common(true)).SetDeviceInfo(ScanDevice).SetScanParam(ScanA4InColour()).Build()))
                .Build();
            var queue = QueueManager.GetInstance();
            // The event is set on the first scan progress that carries an ImageInfo, so Remove
            // runs only after at least one page has been scanned.
            var id = queue.Enqueue(scan, r => states.Add(r.State),
                p => { if (p.JobKind == JobKind.Scan && p.JobProgress?.ImageInfo != null) scanned.Set(); });
            Assert.True(scanned.Wait(TimeSpan.FromSeconds(60)));

            // Remove must return true for an item that is still running.
            Assert.True(queue.Remove(id));

            var end = WorkflowState.InProgress;
            // Skips InProgress states and stops at the first other state, or when no state arrives
            // within 60 s.
            while (end == WorkflowState.InProgress && states.TryTake(out end, TimeSpan.FromSeconds(60))) { }
            Assert.Equal(WorkflowState.Cancel, end);
        }

        /// <summary>
        /// scan -> save under a file name rule -> send by e-mail, as the front end's scan action builds it, saved as JPEG.
        /// </summary>
        private static Workflow ScanSaveMail(string outputDir)
        {
            // The file name rule is the same as LoadConvertSave's, but with a jpg extension.
            var nameRule = FileNameRule.CreateBuilder()
                .AddNameBlock(Block(NameBlock.Types.NamingTypeEnum.Custom, "Scan", "_"))
                .AddNameBlock(Block(NameBlock.Types.NamingTypeEnum.Date, "yyyyMMdd", string.Empty))
                .SetExtension("jpg").Build();
            // Here the save job is a filter job with automatic folder creation on. The mail job
            // that follows it is the output job.
            var save = SaveFileToLocalJobParam.CreateBuilder()
                .SetJobCommon(Common(true))
                .SetAutoCreateDirectory(true)
                .SetFileActionSetting(FileActionSetting.CreateBuilder()
                    .SetFileActionType(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL)
                    .SetCurrentFileType(FileType.JPEG)
                    .AddParamsByFileType(FileActionParam.CreateBuilder()
                        .SetFileSaveSetting(FileSaveSetting.CreateBuilder()
                            .SetFileTypeOption(FileType.JPEG)
                            .SetFileNameRule(nameRule)
                            .SetOutputDirectory(outputDir))))
                .Build();
            // The email preview is switched off. The message has one recipient, a fixed subject
            // and a text body.
            var mail = SaveFileToEmailJobParam.CreateBuilder()
                .SetJobCommon(Common(true))
                .SetShouldOpenEmailPreview(false)
                .SetEmailMessageParam(EmailMessageParam.CreateBuilder().SetFromAddress("scanner@example.com").SetFromDisplay("Scanner").AddTo("user@example.com")
                    .SetSubject("Scanned document").SetTextbody("See attachment"))
                .Build();
            var scan = ScanJobParam.CreateBuilder()
                .SetJobCommon(Common(true))
                .SetDeviceInfo(ScanDevice)
                .SetScanParam(ScanA4InColour())
                .Build();
            return Workflow.CreateBuilder()
                .SetUuid(Guid.NewGuid().ToString())
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("scan to mail").SetComment(string.Empty))
                .AddInputJobs(Job<ScanJobExecutor>(scan))
                .AddFilterJobs(Job<SaveFileToLocalExecutor>(save))
                .AddOutputJobs(Job<SaveFileToEmailExecutor>(mail))
                .Build();
        }

        /// <summary>
        /// Builds settings for an SMTP server on loopback at the given port with an empty password.
        /// Tests without a mail step pass port 0.
        /// </summary>
        private static EmailServerSettingInfo Smtp(int port) => new EmailServerSettingInfo
        {
            Type = EmailServerSetting.Types.SendToEmailType.SMTP, Address = "127.0.0.1", Port = port, UserName = "scanner", Password = string.Empty,
        };

        /// <summary>
        /// Each progress report is logged as "JobKind JobState code". The code part is empty when
        /// JobResult or its error info is null, and the log serves as the message of a failed
        /// assert.
        /// </summary>
        private static async Task<WorkflowState> Run(Workflow workflow, int smtpPort, List<string> log)
        {
            using (var executor = new WorkflowExecutor("reg3", workflow, r => { }, p => log.Add(p.JobKind + " " + p.JobState + " " + p.JobResult?.ElravoErrorInfo?.ElravoCoreErrorCode), emailServerSetting: Smtp(smtpPort)))
            {
                return await executor.StartWorkflow().WaitAsync(TimeSpan.FromSeconds(60));
            }
        }

        /// <summary>
        /// The scan settings are A4 at 100 x 100 dpi in colour, with a time-out of 60000.
        /// </summary>
        private static ScanParam ScanA4InColour() => ScanParam.CreateBuilder().SetScanDocument(ScanDocument.CreateBuilder().SetDocumentSize(DocumentSize.ISO_A4))
            .SetResolution(Resolution.CreateBuilder().SetXdpi(100).SetYdpi(100)).SetScanColorType(ScanColorType.COLORTYPE_COLOR).SetTimeOut(60000).Build();

        /// <summary>Two pages in the stand-in scanner core's feeder: page 1 with a red band in its first eighth, page 2 with a blue band in its second.</summary>
        private static void ScanTwoPages()
        {
            // The feeder is loaded with two pages for ScanDevice, and the converter is registered
            // for the save step.
            ScanCoreStandIn.Prepare(ScanDevice, 2);
            RDI.RegisterType<IImageConverter, ImageConverter>();
        }

        [Fact]
        public async Task ScannedPagesAreSavedUnderTheNameRuleAndMailedBySmtp()
        {
            ScanTwoPages();
            var outputDir = NewFolder("out");
            var log = new List<string>();

            // The server is disposed at the end of the using block, after all its commands and
            // data have been checked.
            using (var server = new LoopbackSmtpServer())
            {
                var state = await Run(ScanSaveMail(outputDir), server.Port, log);

                Assert.True(state == WorkflowState.Complete, string.Join(Environment.NewLine, log));
                // Waits up to 20 s for the SMTP session to end before the server's recorded
                // traffic is read.
                await server.Session.WaitAsync(TimeSpan.FromSeconds(20));
                // Sorting by name keeps the saved files in the same order as the sorted
                // attachments compared below.
                var saved = Directory.GetFiles(outputDir).OrderBy(f => f).ToList();
                Assert.Equal(2, saved.Count);
                Assert.All(saved, f => Assert.Matches(new Regex(@"^Scan_\d{8}.*\.jpg$"), Path.GetFileName(f)));
                // Samples the pixel at x = 400 in row 70 and in row 220. An A4 page at 100 dpi is
                // about 1169 rows tall, so its first eighth ends near row 146 and its second near
                // row 292. Row 70 therefore falls in the first band and row 220 in the second.
                var bands = saved.Select(f => { using (var image = Image.Load<Rgb24>(f)) return (image[400, 70], image[400, 220]); }).ToList();
                // Matches the page with red in the first band. Its second sample only needs high
                // blue, which a white area also has. Single requires exactly one such page, in
                // either order.
                Assert.Single(bands, c => c.Item1.R > 150 && c.Item1.B < 100 && c.Item2.B > 200);
                // Matches the other page: blue in the second band, with a first sample high in
                // red, such as white.
                Assert.Single(bands, c => c.Item2.B > 150 && c.Item2.R < 100 && c.Item1.R > 200);
                // There must be exactly one DATA command and one recipient, so both pages went out
                // in a single message.
                Assert.Single(server.Commands, c => c.StartsWith("DATA"));
                Assert.Single(server.Commands, c => c.StartsWith("RCPT TO:<user@example.com>"));
                // The recorded DATA text is read back as ASCII bytes and parsed into a MIME
                // message.
                var message = MimeKit.MimeMessage.Load(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(server.Data)));
                Assert.Equal("Scanned document", message.Subject);
                var attachments = message.Attachments.OfType<MimeKit.MimePart>().OrderBy(a => a.FileName).ToList();
                // Attachment names must equal the saved file names, in the same sorted order.
                Assert.Equal(saved.Select(Path.GetFileName), attachments.Select(a => a.FileName));
                var body = new MemoryStream();
                // The second attachment is decoded from its transfer encoding and compared byte
                // for byte with the second saved file.
                attachments[1].Content.DecodeTo(body);
                Assert.Equal(File.ReadAllBytes(saved[1]), body.ToArray());
            }
        }

        /// <summary>
        /// Returns each id unchanged, so any text looked up through IStringService comes out as its
        /// key.
        /// </summary>
        private class KeyStrings : IStringService { public string GetString(string id) => id; }

        /// <summary>Two scanned pages saved as JPEG, each with an index file named "idx" in its own folder, replacing older ones.</summary>
        private static async Task<string> ScanSaveWithIndex(IndexFileSetting.Types.IndexFileType type)
        {
            ScanTwoPages();
            // The index file service and the string service are registered before the workflow
            // runs.
            RDI.RegisterType<IIndexFileService, IndexFileService>();
            RDI.RegisterInstance<IStringService>(new KeyStrings());
            var indexDir = NewFolder("index");
            // Settings: write an index, overwrite on, named "idx" in indexDir, one index per saved
            // file, holding the file name.
            var index = IndexFileSetting.CreateBuilder().SetShouldSaveIndex(true).SetShouldOverwrite(true).SetFileType(type).SetFileName("idx")
                .SetFolderPathType(IndexFileSetting.Types.FolderPathType.OTHER_DIRECTORY).SetFolderPath(indexDir)
                .SetOutputSetting(IndexFileSetting.Types.OutputSettingsType.EVERY_FILE).AddDataType(IndexFileSetting.Types.IndexDataType.FILE_NAME);
            // The scan-save-mail workflow is reused with its mail output and its scan input
            // removed. The scan is added back with the index settings, and the JPEG save filter
            // stays, so no mail is sent and port 0 is enough.
            var workflow = ScanSaveMail(NewFolder("out")).ToBuilder().ClearOutputJobs().ClearInputJobs()
                .AddInputJobs(Job<ScanJobExecutor>(ScanJobParam.CreateBuilder().SetJobCommon(Common(true)).SetDeviceInfo(ScanDevice)
                    .SetScanParam(ScanA4InColour().ToBuilder().SetScanAdvancedSettings(ScanAdvancedOption.CreateBuilder().SetIndexFileSetting(index))).Build())).Build();
            var log = new List<string>();

            // Returns the index folder only after the run has completed.
            Assert.True(await Run(workflow, 0, log) == WorkflowState.Complete, string.Join(Environment.NewLine, log));
            return indexDir;
        }

        [Fact]
        public void FileNameMacroEndingInADollarIsKeptAsItStands()
        {
            // A name ending in "$" comes back unchanged.
            Assert.Equal("Scan$", SaveFileToLocalExecutor.ConvertToBaseFileName("Scan$"));
        }

        [Fact]
        public async Task SecondPagesIndexFileOfTheSameNameGetsTheNumberedName()
        {
            var indexDir = await ScanSaveWithIndex(IndexFileSetting.Types.IndexFileType.CSV);

            // Sorting by length puts "idx.csv" (7 characters) before "idx(1).csv" (10).
            Assert.Equal(new[] { "idx.csv", "idx(1).csv" }, Directory.GetFiles(indexDir).Select(Path.GetFileName).OrderBy(f => f.Length));
        }

        [Fact]
        public async Task XmlIndexFilesAreClosedOnceWritten()
        {
            var indexDir = await ScanSaveWithIndex(IndexFileSetting.Types.IndexFileType.XML);

            // A handle the run left open keeps its lock on the file.
            Assert.All(Directory.GetFiles(indexDir), f => File.Open(f, FileMode.Open, FileAccess.Read, FileShare.None).Dispose());
        }

        [Fact]
        public async Task ScannedPagesAreSavedAsOnePdfThroughTheProgramsConverter()
        {
            // scan -> save as PDF, as the workflow editor builds it (015 EditWorkflowViewModel: scan job, save job as output)
            ScanTwoPages();
            var outputDir = NewFolder("out");
            // A single Custom block with no separator and a pdf extension gives the exact name
            // "Scan.pdf".
            var save = SaveFileToLocalJobParam.CreateBuilder()
                .SetJobCommon(Common(true))
                .SetAutoCreateDirectory(false)
                .SetFileActionSetting(FileActionSetting.CreateBuilder()
                    .SetFileActionType(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL)
                    .SetCurrentFileType(FileType.PDF)
                    .AddParamsByFileType(FileActionParam.CreateBuilder()
                        .SetFileSaveSetting(FileSaveSetting.CreateBuilder()
                            .SetFileTypeOption(FileType.PDF)
                            .SetFileNameRule(FileNameRule.CreateBuilder().AddNameBlock(Block(NameBlock.Types.NamingTypeEnum.Custom, "Scan", string.Empty)).SetExtension("pdf"))
                            .SetOutputDirectory(outputDir))))
                .Build();
            var scan = ScanJobParam.CreateBuilder().SetJobCommon(Common(true)).SetDeviceInfo(ScanDevice).SetScanParam(ScanA4InColour()).Build();
            // There is no filter job, so the scanned pages go straight to the PDF save step.
            var workflow = Workflow.CreateBuilder()
                .SetUuid(Guid.NewGuid().ToString())
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("scan to pdf").SetComment(string.Empty))
                .AddInputJobs(Job<ScanJobExecutor>(scan))
                .AddOutputJobs(Job<SaveFileToLocalExecutor>(save))
                .Build();
            var log = new List<string>();

            var state = await Run(workflow, 0, log);

            Assert.True(state == WorkflowState.Complete, string.Join(Environment.NewLine, log));
            // Assert.Single fails if the save wrote one file per page instead of a single file.
            var saved = Assert.Single(Directory.GetFiles(outputDir));
            Assert.Equal("Scan.pdf", Path.GetFileName(saved));
            // Latin1 maps each byte to one character, so the binary PDF can be searched as text.
            var pdf = File.ReadAllText(saved, System.Text.Encoding.Latin1);
            Assert.StartsWith("%PDF-", pdf);
            // one document of the two scanned pages
            Assert.Matches(new Regex(@"/Type /Pages /Kids \[ \d+ 0 R \d+ 0 R \] /Count 2 "), pdf);
        }

        [Fact]
        public async Task ScannedPagesConvertedTwoToAFileEndInOnePdf()
        {
            // scan -> convert to PDF, two pages a file -> copy to a folder: each scanned page carries its details under the same key
            ScanTwoPages();
            var outputDir = NewFolder("out");
            // With two pages per file, the two scanned pages make one PDF.
            // SaveFileToLocalDirectory then copies it under the name rule.
            var workflow = Workflow.CreateBuilder().SetUuid(Guid.NewGuid().ToString()).SetDescription(WorkflowDescription.CreateBuilder().SetName("scan to pdf").SetComment(string.Empty))
                .AddInputJobs(Job<ScanJobExecutor>(ScanJobParam.CreateBuilder().SetJobCommon(Common(true)).SetDeviceInfo(ScanDevice).SetScanParam(ScanA4InColour()).Build()))
                .AddFilterJobs(Job<ConvertImageExecutor>(ConvertImageJobParam.CreateBuilder().SetJobCommon(Common(true)).SetFileType(FileType.PDF).SetPdfOption(CSDKParam.CreateBuilder().SetIsSearchable(false)).SetPagesPerFile(2).Build()))
                .AddOutputJobs(Job<SaveFileToLocalDirectory>(SaveFileToLocalDirectoryJobParam.CreateBuilder().SetJobCommon(Common(true)).SetAutoCreateDirectory(false).SetOutputDirectory(outputDir)
                    .SetFileNameRule(FileNameRule.CreateBuilder().AddNameBlock(Block(NameBlock.Types.NamingTypeEnum.Custom, "Scan", string.Empty)).SetExtension("pdf")).Build()))
                .Build();
            var log = new List<string>();

            var state = await Run(workflow, 0, log);

            Assert.True(state == WorkflowState.Complete, string.Join(Environment.NewLine, log));
            var pdf = File.ReadAllText(Assert.Single(Directory.GetFiles(outputDir)), System.Text.Encoding.Latin1);
            // The single output file must report a page count of 2.
            Assert.Matches(new Regex(@"/Count 2 "), pdf);
        }

        [Fact]
        public async Task MailServerThatDoesNotAnswerEndsTheRunInError()
        {
            ScanTwoPages();
            int port;
            // The server is created only to get a port and is disposed at once, so nothing is
            // listening on that port during the run.
            using (var server = new LoopbackSmtpServer()) port = server.Port;
            var log = new List<string>();
            var outputDir = NewFolder("out");

            var state = await Run(ScanSaveMail(outputDir), port, log);

            Assert.Equal(WorkflowState.Error, state);
            // The pages were saved; the mail step is the one that failed.
            Assert.NotEmpty(Directory.GetFiles(outputDir));
            // The last log line must be the mail job's error with its send-failure code. Trim
            // removes the whitespace the log format can leave.
            Assert.Equal("SaveFileToEmail ERROR " + ElravoCoreErrorCode.SaveFileToEmailExecutorSendEmailFailed, log.Last().Trim());
        }

        [Fact]
        public async Task ScannedPagesArePrintedOnTheDeviceByTheWorkflowsPrintStep()
        {
            // scan -> print, as the workflow editor builds it; the print through 037's ADK print, as the front end's Setup registers it
            RDI.RegisterType<IADKPrint, ADKPrint>();
            RDI.RegisterType<IADKPrintServiceWrapper, ADKPrintServiceWrapper>();
            // Sets the paper sizes, the common PDL support and auto-rotate on Scanner, which the
            // print path reads from the device.
            Scanner.SetText(new Norvirex.Common.DeviceControl.BrOID.OID_PrintPapersSupport().Mib.Original, "iso_a4_210x297mm,na_letter_8.5x11in");
            Scanner.SetInteger(new Norvirex.Common.DeviceControl.BrOID.OID_PrintBrCommonPDLSupport().Mib.Original, 1);
            Scanner.SetInteger(new Norvirex.Common.DeviceControl.BrOID.OID_PrintBrCommonPDLAutoRotate().Mib.Original, 1);
            // Its automatic feed (a device that lists no tray has the main one only, which refuses the automatic tray).
            Scanner.SetText(new Norvirex.Common.DeviceControl.BrOID.OID_PrintPaperFeedingTraysSupport().Mib.Original, "0");
            // LPR clients now send to Scanner, which files the jobs it receives. The finally block
            // restores 515, the standard LPD port.
            Norvirex.Connection.Network.BrLprClient.DefaultPort = Scanner.LprPort;
            ScanTwoPages();
            // The ticket asks for an A4, 150 dpi, fit-to-page, monochrome print from the automatic
            // tray.
            var ticket = PrintTicket.CreateBuilder().SetMediaSize(MediaSize.AFourSize).SetInputResolution(Resolution.CreateBuilder().SetXdpi(150).SetYdpi(150))
                .SetScaling(PrintScaling.CreateBuilder().SetScaling(PrintScaling.Types.ScalingType.Fit)).SetMediaType(PrintMediaType.AutoPlain)
                .SetOrientation(PrintPageOrientation.Portrait).SetInputTray(PrintInputTray.Auto).SetColor(PrintColor.ColorOff).SetQuality(PrintQualityType.Normal)
                .SetLayoutType(LayoutType.Type1).SetLayoutDirection(LayoutDirection.RightDown);
            // The print job's device is ScanDevice with PrintTx added to its supported functions.
            // Print encoding is single page.
            var print = PrintJobParam.CreateBuilder().SetJobCommon(Common()).SetPrintParam(PrintParam.CreateBuilder()
                .SetCacheDir(string.Empty).SetJobName("scan").SetUserName("test").SetDefaultTicket(ticket).SetDuplex(Duplex.Off).SetOutputBin(PrintOutputBin.AutoSelect)
                .SetCopyCount(1).SetPrintEncode(PrintEncodingType.SinglePage))
                .SetDeviceInfo(ScanDevice.ToBuilder().AddSupportedFunctions(DeviceInfoCapability.Types.SupportFunction.PrintTx)).Build();
            var workflow = Workflow.CreateBuilder()
                .SetUuid(Guid.NewGuid().ToString())
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("scan to print").SetComment(string.Empty))
                .AddInputJobs(Job<ScanJobExecutor>(ScanJobParam.CreateBuilder().SetJobCommon(Common(true)).SetDeviceInfo(ScanDevice).SetScanParam(ScanA4InColour()).Build()))
                .AddOutputJobs(Job<PrintJobExecutor>(print))
                .Build();
            var log = new List<string>();

            try
            {
                var state = await Run(workflow, 0, log);

                Assert.True(state == WorkflowState.Complete, string.Join(Environment.NewLine, log));
                // The stand-in device (which the scan also reads) received the pages, in one job or more: it files each job when
                // its client closes the connection.
                int Pages() => Scanner.LprJobs.SelectMany(j => j.DataFiles).Sum(d => System.Text.Encoding.ASCII.GetString(d).Split("@PJL ENTER LANGUAGE=JPEG").Length - 1);
                // Polls for up to 50 rounds of 100 ms, because jobs are filed only when their
                // connection closes.
                for (var i = 0; i < 50 && Pages() < 2; i++) await Task.Delay(100);
                Assert.Equal(2, Pages());
            }
            finally
            {
                // Restored even when an assert fails, so later tests do not send print data to
                // Scanner's port.
                Norvirex.Connection.Network.BrLprClient.DefaultPort = 515;
            }
        }
    }
}
