// Stand-in for a device's Serio/Phoenix HTTP service on 127.0.0.1 (sessions, capabilities, phone books, fax feed and images, copy jobs), started by the tests; it answers over HTTPS too, with a certificate it makes for itself at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.DataControl;

namespace Norvirex.Tests.Shared
{
    /// <summary>
    /// Holds device state that tests set or read. Every request is handled under one lock, which
    /// the copy runs share.
    /// </summary>
    public sealed class PhoenixDeviceStandIn : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly TcpListener secureListener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Guards every collection here. Handle takes it for the whole request, and RunCopy takes
        /// it for each event it adds.
        /// </summary>
        private readonly object sync = new object();
        /// <summary>
        /// Copy job ids start at 1 and grow by one per copy job.
        /// </summary>
        private int nextJobId = 1;

        public string Authority { get; }
        public int Port { get; }
        /// <summary>Port of the same service over HTTPS.</summary>
        public int SecurePort { get; }
        /// <summary>The device's own certificate (self-signed, for 127.0.0.1), made at start.</summary>
        public X509Certificate2 Certificate { get; }
        /// <summary>
        /// Checked as HTTP Basic credentials on session creation, encoded in UTF-8 as
        /// UserName:Password.
        /// </summary>
        public string UserName { get; set; } = "Public";
        public string Password { get; set; } = "0000";
        public BrCapabilities Capabilities { get; set; } = new BrCapabilities();
        public BrCopyCapability CopyCapability { get; set; } = new BrCopyCapability();
        public Dictionary<BrPhoneBookType, BrVcards> PhoneBooks { get; } = new Dictionary<BrPhoneBookType, BrVcards>();
        public List<BrFaxEntry> ReceivedFaxes { get; } = new List<BrFaxEntry>();
        public Dictionary<string, byte[]> FaxImages { get; } = new Dictionary<string, byte[]>();
        /// <summary>
        /// Holds the open session ids. SessionsCreated counts each successful creation and never
        /// goes down.
        /// </summary>
        public HashSet<string> Sessions { get; } = new HashSet<string>();
        public int SessionsCreated { get; private set; }
        public List<BrIoCopy> CopyJobs { get; } = new List<BrIoCopy>();
        /// <summary>
        /// Events per job id, in order; a client polls with from to get only the events it has not
        /// yet read.
        /// </summary>
        public Dictionary<int, List<BrSerioEvent>> JobEvents { get; } = new Dictionary<int, List<BrSerioEvent>>();
        /// <summary>
        /// Records the session that started each job, used to abort the job when that session is
        /// closed.
        /// </summary>
        private readonly Dictionary<int, string> jobSessions = new Dictionary<int, string>();
        /// <summary>Time the device takes per printed copy.</summary>
        public TimeSpan PageTime { get; set; } = TimeSpan.FromMilliseconds(20);
        /// <summary>The error (BrErrorInfo number) a copy job ends with; 0 for none.</summary>
        public int CopyDoneErrorInfo { get; set; }

        public PhoenixDeviceStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Port = port;
            Authority = "127.0.0.1:" + port;
            listener.Prefixes.Add("http://" + Authority + "/phoenix/");
            // HttpListener needs a fixed port, hence the probe; the HTTPS side binds port 0
            // directly and reads its port afterwards.
            listener.Start();
            Task.Run(Serve);
            var request = new CertificateRequest("CN=127.0.0.1", ECDsa.Create(ECCurve.NamedCurves.nistP256), HashAlgorithmName.SHA256);
            var names = new SubjectAlternativeNameBuilder();
            names.AddIpAddress(IPAddress.Loopback);
            request.CertificateExtensions.Add(names.Build());
            Certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            secureListener.Start();
            SecurePort = ((IPEndPoint)secureListener.LocalEndpoint).Port;
            Task.Run(ServeSecure);
        }

        /// <summary>
        /// Takes each HTTPS connection with the device's certificate and hands its requests on to the HTTP service.
        /// </summary>
        private async Task ServeSecure()
        {
            while (true)
            {
                TcpClient client;
                // Stop in Dispose makes the accept throw, which ends the loop.
                try { client = await secureListener.AcceptTcpClientAsync(); } catch { return; }
                _ = Task.Run(async () =>
                {
                    using (client)
                    using (var tls = new SslStream(client.GetStream()))
                    using (var plain = new TcpClient())
                    {
                        try
                        {
                            // Each connection becomes a TLS tunnel: a handshake with the
                            // certificate, a plain connection to the HTTP port, then bytes copied
                            // both ways.
                            await tls.AuthenticateAsServerAsync(Certificate);
                            await plain.ConnectAsync(IPAddress.Loopback, Port);
                            // When either direction ends, the using blocks dispose the streams and
                            // clients, which closes the other direction too. Any failure just
                            // drops the connection.
                            await Task.WhenAny(tls.CopyToAsync(plain.GetStream()), plain.GetStream().CopyToAsync(tls));
                        }
                        catch { }
                    }
                });
            }
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); } catch { return; }
                // A failure in Handle becomes status 500. Close runs either way, and its own
                // failure is ignored so the loop keeps serving.
                try { Handle(ctx); }
                catch (Exception) { ctx.Response.StatusCode = 500; }
                try { ctx.Response.Close(); } catch { }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            // Splits the path after /phoenix/ on "/": /phoenix/jobs/3/continue gives jobs, 3,
            // continue.
            var path = req.Url.AbsolutePath.Substring("/phoenix/".Length).Split('/');
            var session = req.Headers[BrPhoenixControlImpl.SessionHeader];
            lock (sync)
            {
                // POST opens a session only with matching Basic credentials, otherwise it answers
                // 401. Any other method closes sessions: all of them with force=true, or else the
                // given one, answering SessionGone when it was not open. Finish skips jobs already
                // done, so only running jobs of closed sessions gain the abort events (status 3,
                // reason 2, 0 pages).
                if (path[0] == "session")
                {
                    if (req.HttpMethod == "POST")
                    {
                        if (req.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(UserName + ":" + Password)))
                        {
                            ctx.Response.StatusCode = 401;
                            return;
                        }
                        var id = Guid.NewGuid().ToString("N");
                        Sessions.Add(id);
                        SessionsCreated++;
                        Write(ctx, new BrSession { id = id });
                    }
                    else if (req.QueryString["force"] == "true") Sessions.Clear();
                    else if (!Sessions.Remove(session ?? "")) ctx.Response.StatusCode = BrPhoenixControlImpl.SessionGone;
                    // The jobs of a closed session are aborted.
                    foreach (var job in jobSessions.Where(j => !Sessions.Contains(j.Value)).ToList()) Finish(job.Key, 3, 2, 0);
                    return;
                }
                // The capabilities and copy capability are served without a session; every route
                // below needs an open one.
                if (path[0] == "capabilities") { Write(ctx, Capabilities); return; }
                if (path[0] == "copy") { Write(ctx, CopyCapability); return; }

                if (session == null || !Sessions.Contains(session))
                {
                    ctx.Response.StatusCode = BrPhoenixControlImpl.SessionGone;
                    return;
                }
                switch (path[0])
                {
                    case "phonebook":
                        BrVcards book;
                        // The book type is parsed by enum name from the path. An unknown name
                        // throws and becomes 500; a known type with no book gets 404.
                        if (PhoneBooks.TryGetValue((BrPhoneBookType)Enum.Parse(typeof(BrPhoneBookType), path[1]), out book)) Write(ctx, book);
                        else ctx.Response.StatusCode = 404;
                        return;
                    case "fax":
                        // An image id is unescaped from the path and its bytes sent raw. GET lists
                        // a copy of the received-fax list whose entries are the held objects. Any
                        // other method sets read on each held fax with a matching imageId and
                        // answers success per entry, false where no fax matches.
                        if (path[1] == "image")
                        {
                            byte[] image;
                            if (FaxImages.TryGetValue(Uri.UnescapeDataString(path[2]), out image)) ctx.Response.OutputStream.Write(image, 0, image.Length);
                            else ctx.Response.StatusCode = 404;
                        }
                        else if (req.HttpMethod == "GET") Write(ctx, new BrFaxFeed { id = "urn:x-feed::fax:rx:index", entry = ReceivedFaxes.ToList() });
                        else
                        {
                            var update = Read<BrFaxFeed>(req);
                            var answer = new BrFaxFeedResponse();
                            foreach (var e in update.entry)
                            {
                                var held = ReceivedFaxes.FirstOrDefault(f => f.imageId == e.imageId);
                                if (held != null) held.read = e.read;
                                answer.response.Add(new BrFaxFeedResponse.Item { id = e.imageId, success = held != null });
                            }
                            Write(ctx, answer);
                        }
                        return;
                    case "jobs":
                        HandleJob(ctx, path);
                        return;
                }
                ctx.Response.StatusCode = 404;
            }
        }

        private void HandleJob(HttpListenerContext ctx, string[] path)
        {
            var req = ctx.Request;
            if (path[1] == "copy")
            {
                var io = Read<BrIoCopy>(req);
                // The new job is recorded and answered under the lock before RunCopy starts.
                // RunCopy locks the same object, so its first event waits until this request is
                // done.
                int id = nextJobId++;
                CopyJobs.Add(io);
                jobSessions[id] = req.Headers[BrPhoenixControlImpl.SessionHeader];
                JobEvents[id] = new List<BrSerioEvent>();
                Write(ctx, new BrJob { id = id });
                Task.Run(() => RunCopy(id, io));
                return;
            }
            // A non-numeric id throws and becomes 500; an unknown id gets 404.
            int jobId = int.Parse(path[1]);
            if (!JobEvents.ContainsKey(jobId)) { ctx.Response.StatusCode = 404; return; }
            // DELETE aborts the job unless it is already done.
            if (req.HttpMethod == "DELETE") { Finish(jobId, 3, 2, 0); return; }
            // The continue body is read and discarded.
            if (path.Length > 2 && path[2] == "continue") { Read<BrIoContinue>(req); return; }
            // from skips events already read: with five events, from=2 returns the last three.
            int from = int.Parse(req.QueryString["from"] ?? "0");
            Write(ctx, new BrSerioEvents { events = JobEvents[jobId].Skip(from).ToList() });
        }

        /// <summary>
        /// Prints the copies one after another, reporting each page, then reports the job done.
        /// </summary>
        private async Task RunCopy(int id, BrIoCopy io)
        {
            lock (sync) JobEvents[id].Add(new BrSerioEvent { jobStatusChangedEvent = new BrJobStatusChangedEvent { status = 1 } });
            for (int i = 0; i < io.numCopies; i++)
            {
                await Task.Delay(PageTime);
                lock (sync)
                {
                    if (JobEvents[id].Any(e => e.jobDoneEvent != null)) return;
                    JobEvents[id].Add(new BrSerioEvent { jobOnePagePrintedEvent = new BrJobOnePagePrintedEvent { pageNumber = i + 1 } });
                }
            }
            lock (sync) Finish(id, 2, 2, io.numCopies, CopyDoneErrorInfo);
        }

        /// <summary>
        /// Appends the status change and the done event only once per job; a later call on a
        /// finished job is ignored.
        /// </summary>
        private void Finish(int id, int status, int reason, int pages, int errorInfo = 0)
        {
            var events = JobEvents[id];
            if (events.Any(e => e.jobDoneEvent != null)) return;
            events.Add(new BrSerioEvent { jobStatusChangedEvent = new BrJobStatusChangedEvent { status = status, reason = reason } });
            events.Add(new BrSerioEvent { jobDoneEvent = new BrJobDoneEvent { jobName = "copy", numPages = pages, errorInfo = errorInfo } });
        }

        private static T Read<T>(HttpListenerRequest req)
        {
            // Bodies are XML, read and written with the serializer that
            // BrSerioControlImpl.SerializerOf gives for the type.
            return (T)BrSerioControlImpl.SerializerOf(typeof(T)).Deserialize(req.InputStream);
        }

        private static void Write(HttpListenerContext ctx, object body)
        {
            var xml = new MemoryStream();
            // The body is serialized into memory first, then written whole as text/xml.
            BrSerioControlImpl.SerializerOf(body.GetType()).Serialize(xml, body);
            ctx.Response.ContentType = "text/xml";
            ctx.Response.OutputStream.Write(xml.ToArray(), 0, (int)xml.Length);
        }

        public void Dispose()
        {
            // Closing the listener ends Serve, and stopping the TCP listener ends ServeSecure's
            // accept loop; tunnels already open are not closed here.
            listener.Close();
            secureListener.Stop();
        }
    }
}
