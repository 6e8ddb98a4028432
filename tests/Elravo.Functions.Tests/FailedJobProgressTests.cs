using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Elravo.Common.DI;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Error;
using Elravo.Functions.WF;
using Elravo.Functions.WF.Job;
using Elravo.Functions.WF.Job.Input;
using Elravo.Functions.WF.Job.Output;
using Elravo.Libraries.Common.Converter;
using Elravo.Libraries.Converter;
using Xunit;

namespace Elravo.Functions.Tests
{
    public class FailedJobProgressTests
    {
        static FailedJobProgressTests()
        {
            // The same registrations as the front end's Setup, made once by the workflow tests.
            RuntimeHelpers.RunClassConstructor(typeof(FunctionsTests).TypeHandle);
        }

        private static SerializedJob Job<T>(Google.ProtocolBuffers.IMessage param)
        {
            return SerializedJob.CreateBuilder().SetJobId(typeof(T).FullName).SetJobData(param.ToByteString()).Build();
        }

        private static JobCommon Common()
        {
            return JobCommon.CreateBuilder().SetJobId(Guid.NewGuid().ToString()).SetUuid(Guid.NewGuid().ToString("N")).Build();
        }

        [Fact]
        public async Task SaveAsMultiTiffReportsTheSaveJobsErrorWithItsCode()
        {
            RDI.RegisterType<IImageConverter, ImageConverter>();
            var dir = Directory.CreateTempSubdirectory("elravo-multitiff-").FullName;
            var input = Path.Combine(dir, "page1.jpg");
            File.WriteAllBytes(input, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            var save = SaveFileToLocalJobParam.CreateBuilder()
                .SetJobCommon(Common())
                .SetAutoCreateDirectory(false)
                .SetFileActionSetting(FileActionSetting.CreateBuilder()
                    .SetFileActionType(FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL)
                    .SetCurrentFileType(FileType.MULTI_TIFF)
                    .AddParamsByFileType(FileActionParam.CreateBuilder()
                        .SetFileSaveSetting(FileSaveSetting.CreateBuilder().SetFileTypeOption(FileType.MULTI_TIFF).SetOutputDirectory(dir)
                            .SetFileNameRule(FileNameRule.CreateBuilder().SetExtension("tif").AddNameBlock(NameBlock.CreateBuilder()
                                .SetNamingType(NameBlock.Types.NamingTypeEnum.Custom).SetBody("Scan").SetPreSeparator(string.Empty).SetPostSeparator(string.Empty))))))
                .Build();
            var workflow = Workflow.CreateBuilder()
                .SetUuid(Guid.NewGuid().ToString())
                .SetDescription(WorkflowDescription.CreateBuilder().SetName("to multi-page tiff").SetComment(string.Empty))
                .AddInputJobs(Job<LoadFileFromLocalJobExecutor>(LoadFileFromLocalJobParam.CreateBuilder().SetJobCommon(Common()).AddFilePaths(input).Build()))
                .AddOutputJobs(Job<SaveFileToLocalExecutor>(save))
                .Build();
            var errors = new List<WorkflowProgress>();
            using (var executor = new WorkflowExecutor("reg-multitiff", workflow, r => { },
                p => { if (p.JobState == JobState.Error) errors.Add(p); }))
            {
                Assert.Equal(WorkflowState.Error, await executor.StartWorkflow().WaitAsync(TimeSpan.FromSeconds(60)));
            }
            // The save job refuses the type before it starts; its Error progress reaches the caller with that code.
            var error = Assert.Single(errors);
            Assert.Equal(JobKind.SaveFileToLocal, error.JobKind);
            Assert.Equal(ElravoCoreErrorCode.SaveFileNotSupportedSaveType, error.JobResult.ElravoErrorInfo.ElravoCoreErrorCode);
        }
    }
}
