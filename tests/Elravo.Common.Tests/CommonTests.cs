/*
 * Exercises shared infrastructure: the log writer and its operation log, the RDI container's
 * lifetimes and the error-code field helpers. The static constructor registers a LocalFileIO
 * before any test runs, so log files land under its Root folder. All tests in the assembly run one
 * at a time against the same static container and log instance. The log test polls the file
 * because the entry may appear after LogWriteAsync returns, and it reads the file with sharing
 * flags that tolerate the writer's open handle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BfLogger;
using BfPlatformLib;
using Elravo.Common.DI;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Log;
using Unity.Lifetime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Elravo.Common.Tests
{
    public interface IJob { }
    public class Job : IJob { }

    public class CommonTests
    {
        /// <summary>
        /// One instance serves both interfaces, so file access and environment information share
        /// the same Root.
        /// </summary>
        static CommonTests()
        {
            var local = new LocalFileIO();
            RDI.RegisterInstance<IFileIO>(local);
            RDI.RegisterInstance<IExecutionEnvironmentInfo>(local);
        }

        /// <summary>
        /// Polls up to 100 times at 100 ms intervals, about ten seconds. It returns the last read
        /// even when the text never appeared, so the caller's assertion shows what was actually
        /// there.
        /// </summary>
        private static async Task<string> WaitForLog(Func<string> read, string expected)
        {
            for (var i = 0; i < 100; i++)
            {
                var text = read();
                if (text != null && text.Contains(expected))
                {
                    return text;
                }
                await Task.Delay(100);
            }
            return read();
        }

        private static string ReadShared(string path)
        {
            // A missing file gives null, which WaitForLog treats as not yet written.
            if (path == null || !File.Exists(path)) return null;
            // The ReadWrite and Delete sharing flags let this read open the file while the log
            // writer still holds it.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public async Task LogOutputWritesEntryWithEventAndMessage()
        {
            await LogOutput.LogWriteAsync(LogOutput.Event.WorkflowEventStop, "scan job failed", LogOutput.TypeCritical);
            // Debug entries are filtered out by the default output flag (critical only).
            await LogOutput.LogWriteAsync(LogOutput.Event.Debug, "not written", LogOutput.TypeDebug);

            var text = await WaitForLog(() => ReadShared(LogOutput.GetInstance().LogFilePath), "scan job failed");

            // The log folder comes from the registered LocalFileIO's log folder path under Root.
            Assert.Equal(Path.Combine(LocalFileIO.Root, "Log"), Path.GetDirectoryName(LogOutput.GetInstance().LogFilePath));
            Assert.Contains("Event: WorkflowEventStop", text);
            Assert.Contains("Message: scan job failed", text);
            Assert.DoesNotContain("not written", text);
        }

        [Fact]
        public async Task OperationLogGoesToPlatformLibraryOnlyWithPermission()
        {
            var store = Path.Combine(LocalFileIO.Root, "JalveVik");
            BDI.RegisterType<IBfPlatformLib, BfPlatformLibrary>();
            var lib = BDI.Resolve<IBfPlatformLib>();
            lib.Initialize("client", 100, 72, "app", "1.0", "1.0.0", null, store);
            LogOutput.InitJalvevikLib();
            LogOutput.GetInstance().SetJalveVikOperationLogUserInfo("user", "MFC-1", "E123");

            // This entry is sent before permission is granted, so only the second one reaches the
            // file and Assert.Single holds.
            await LogOutput.LogWriteAsync(new Dictionary<string, string> { { "Function", "NotPermitted" } });
            lib.SetPermission(true);
            await LogOutput.LogWriteAsync(new Dictionary<string, string> { { "Function", "Scan" } });

            var lines = File.ReadAllLines(Path.Combine(store, "JalveVik.log"));
            var entry = Assert.Single(lines);
            Assert.Contains("\"Function\":\"Scan\"", entry);
            // DeviceName comes from the user info set above, and ClientID from the first
            // Initialize argument.
            Assert.Contains("\"DeviceName\":\"MFC-1\"", entry);
            Assert.Contains("\"ClientID\":\"client\"", entry);
        }

        [Fact]
        public void RdiResolvesSingletonAndTransient()
        {
            RDI.RegisterType<IJob, Job>();
            // Without a lifetime manager, each Resolve builds a new Job.
            Assert.NotSame(RDI.Resolve<IJob>(), RDI.Resolve<IJob>());

            // Registering again replaces the mapping, and the container-controlled lifetime then
            // hands out one shared instance.
            RDI.RegisterType<IJob, Job>(new ContainerControlledLifetimeManager());
            Assert.Same(RDI.Resolve<IJob>(), RDI.Resolve<IJob>());
            Assert.True(RDI.IsRegistered<IJob>());
        }

        [Fact]
        public void ErrorCodeSplitsIntoFieldsAndMovesBetweenFunctions()
        {
            var code = ElravoCoreErrorCode.PrintPaperJam;
            Assert.Equal(FunctionCode.Print, code.GetFunctionCode());
            Assert.Equal(MinorCode.PaperJam, code.GetMinorCode());
            // Success in any spelling carries the success reason that the jobs test for (0xFFFF).
            Assert.Equal(MinorCode.Success, ElravoCoreErrorCode.SUCCESS.GetMinorCode());
            Assert.Equal(MinorCode.Success, ElravoCoreErrorCode.FTPSuccess.GetMinorCode());

            // The same reason in another function is that function's member; a combination that
            // names no member becomes 0.
            Assert.Equal(ElravoCoreErrorCode.ScanPaperJam, code.SetFunctionCode(FunctionCode.Scan));
            // GoogleDrive has no paper-jam member, so moving the code there gives 0.
            Assert.Equal((ElravoCoreErrorCode)0, code.SetFunctionCode(FunctionCode.GoogleDrive));

            // The platform goes in the top field and ElravoErrorInfo exposes the code without it.
            var withPlatform = code.AddPlatformCode();
            // The registered LocalFileIO reports Windows as its platform code, which matches this
            // expectation.
            Assert.Equal(PlatformCode.Windows, withPlatform.GetPlatformCode());
            Assert.Equal(code, new ElravoErrorInfo(withPlatform).ElravoCoreErrorCode);
        }
    }
}
