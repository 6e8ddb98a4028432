/*
 * Runs a background named-pipe server through which a local-service client asks this process to
 * start the desktop application. Start launches one loop task; the loop creates a single-instance
 * pipe, waits for a client and passes it to HandleConnectionAsync, which reads one line, answers
 * OK or an ERROR: string and waits for the reply to drain. Start and Dispose share startLock, the
 * disposed flag and the cancellation source, so after Dispose no loop can start and the running
 * one is cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.IO.Pipes;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;

namespace Elravo.Notifier.Wpf.Service;

/// <summary>
/// <para>Notifier가 서비스 측으로부터 iPS Desktop 기동 요청을 받는 Named Pipe 서버.</para>
/// <para>Pipe ACL은 Local Service 읽기/쓰기와 Notifier 프로세스 사용자 SID의 전체 제어를 부여한다.
/// 하나의 연결은 한 번의 요청 라인을 처리하고 응답을 돌려준 뒤 닫는다.</para>
/// </summary>
internal sealed class WorkflowAgentPipeServer : IDisposable
{
    private const string PipeNameBase = "WorkflowAgentPipe";
    private const string RequestLaunch = "LAUNCH";
    private const string ResponseOk = "OK";
    private const string ResponseErrorPrefix = "ERROR:";
    private const int MaxServerInstances = 1;
    /// <summary>
    /// Bounds each connection once a client connects; reading, writing and waiting for drain
    /// observe it, but the launch call receives no token.
    /// </summary>
    private static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan ShutdownTimeout = TimeSpan.FromSeconds(5);
    private readonly IIPSProcessControlService processControlService;
    private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
    private readonly object startLock = new object();

    private Task? serverTask;
    private bool disposed;

    public WorkflowAgentPipeServer(IIPSProcessControlService processControlService)
    {
        this.processControlService = processControlService;
    }

    public void Start()
    {
        lock (startLock)
        {
            // A repeated Start, or any Start after Dispose, is ignored, so at most one loop task
            // runs.
            if (serverTask != null || disposed)
            {
                return;
            }

            serverTask = Task.Run(() => ServerLoopAsync(cancellation.Token));
        }
    }

    public void Dispose()
    {
        Task? task;
        lock (startLock)
        {
            if (disposed)
            {
                return;
            }

            // Setting the flag under the lock Start uses keeps a racing Start from beginning a new
            // loop during disposal.
            disposed = true;
            task = serverTask;
            serverTask = null;
        }

        try
        {
            cancellation.Cancel();
            // Wait gives up after five seconds even if the loop is still running; anything it
            // throws is logged, not raised from Dispose.
            task?.Wait(ShutdownTimeout);
        }
        catch (Exception ex)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Exception, "WorkflowAgentPipeServer dispose - " + ex.Message, LogOutput.TypeDebug, null, LogOutput.oc(ex));
        }
        finally
        {
            cancellation.Dispose();
        }
    }

    private async Task ServerLoopAsync(CancellationToken token)
    {
        // The user name suffix gives each signed-in user a separate pipe, e.g. user1 listens on
        // WorkflowAgentPipeuser1.
        string pipeName = PipeNameBase + Environment.UserName;
        LogOutput.LogWriteAsync(LogOutput.Event.Start, "WorkflowAgentPipeServer start (" + pipeName + ")");

        while (!token.IsCancellationRequested)
        {
            try
            {
                using NamedPipeServerStream serverStream = CreateServerStream(pipeName);
                await serverStream.WaitForConnectionAsync(token).ConfigureAwait(false);

                using CancellationTokenSource requestTimeout = CancellationTokenSource.CreateLinkedTokenSource(token);
                requestTimeout.CancelAfter(RequestTimeout);
                try
                {
                    await HandleConnectionAsync(serverStream, requestTimeout.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (!token.IsCancellationRequested)
                {
                    LogOutput.LogWriteAsync(LogOutput.Event.Information, $"{nameof(WorkflowAgentPipeServer)} timed out after {RequestTimeout.TotalSeconds}s. Dropping the connection.");
                }
            }
            catch (OperationCanceledException)
            {
                // Only shutdown cancellation reaches here; any other failure is logged and the
                // loop retries with a new stream, which the using disposes on each pass as the
                // one-instance limit requires.
                break;
            }
            catch (Exception ex)
            {
                LogOutput.LogWriteAsync(LogOutput.Event.Exception, "WorkflowAgentPipeServer - " + ex.Message, LogOutput.TypeDebug, null, LogOutput.oc(ex));
            }
        }

        LogOutput.LogWriteAsync(LogOutput.Event.End, "WorkflowAgentPipeServer end");
    }

    private async Task HandleConnectionAsync(NamedPipeServerStream serverStream, CancellationToken token)
    {
        using StreamReader reader = new StreamReader(serverStream, new System.Text.UTF8Encoding(false), false, 1024, true);
        using StreamWriter writer = new StreamWriter(serverStream, new System.Text.UTF8Encoding(false), 1024, true) { AutoFlush = true };

        // Reader and writer use UTF-8 without a byte-order mark and leave the stream open for the
        // loop to dispose. A null line from a client that closed without sending, or any text but
        // the exact, case-sensitive LAUNCH (for example "launch"), yields ERROR:UnknownRequest.
        string? line = await reader.ReadLineAsync(token).ConfigureAwait(false);
        LogOutput.LogWriteAsync(LogOutput.Event.Information, "WorkflowAgentPipeServer received: " + line);

        string response = line == RequestLaunch
            ? await HandleLaunchRequestAsync().ConfigureAwait(false)
            : ResponseErrorPrefix + "UnknownRequest";

        LogOutput.LogWriteAsync(LogOutput.Event.Information, "WorkflowAgentPipeServer responded: " + response);
        await writer.WriteLineAsync(response.AsMemory(), token).ConfigureAwait(false);
        await writer.FlushAsync(token).ConfigureAwait(false);

        // 클라이언트가 응답을 읽어 닫을 때까지 잠깐 유지 (클라이언트가 응답을 읽기 전에 핸들을 닫으면
        // 클라이언트 쪽에서 Read가 실패하는 상황을 예방한다).
        await Task.Run(() =>
        {
            // WaitForPipeDrain blocks, so it runs on a pool thread with the await bounded by the
            // request token; an exception from a client that already closed is ignored.
            try { serverStream.WaitForPipeDrain(); } catch { /* 클라이언트가 이미 닫은 경우 무시 */ }
        }).WaitAsync(token).ConfigureAwait(false);
    }

    private static NamedPipeServerStream CreateServerStream(string pipeName)
    {
        PipeSecurity security = new PipeSecurity();
        // LocalService gets read/write access so a client running under it can connect, and the
        // current user gets full control.
        security.AddAccessRule(new PipeAccessRule(new System.Security.Principal.SecurityIdentifier(
                System.Security.Principal.WellKnownSidType.LocalServiceSid, null),
            PipeAccessRights.ReadWrite, System.Security.AccessControl.AccessControlType.Allow));
        System.Security.Principal.WindowsIdentity current = System.Security.Principal.WindowsIdentity.GetCurrent();
        if (current.User != null)
        {
            security.AddAccessRule(new PipeAccessRule(current.User, PipeAccessRights.FullControl,
                System.Security.AccessControl.AccessControlType.Allow));
        }

        return NamedPipeServerStreamAcl.Create(
            pipeName,
            PipeDirection.InOut,
            MaxServerInstances,
            PipeTransmissionMode.Byte,
            PipeOptions.Asynchronous,
            0,
            0,
            security);
    }

    private async Task<string> HandleLaunchRequestAsync()
    {
        try
        {
            // When the desktop process already exists, OK comes back without another start call.
            if (processControlService.IsDesktopExist())
            {
                return ResponseOk;
            }

            LogOutput.LogWriteAsync(LogOutput.Event.Information, $"{nameof(WorkflowAgentPipeServer)} launches iPS Desktop");
            await processControlService.StartDesktopFromMonitor("-nodisplay").ConfigureAwait(false);
            return ResponseOk;
        }
        catch (Exception ex)
        {
            LogOutput.LogWriteAsync(LogOutput.Event.Exception, $"{nameof(WorkflowAgentPipeServer)} launch failed - " + ex.Message, LogOutput.TypeDebug, null, LogOutput.oc(ex));
            // The client learns only the exception type, e.g. ERROR:Win32Exception, while the
            // message goes to the log.
            return ResponseErrorPrefix + ex.GetType().Name;
        }
    }

}
