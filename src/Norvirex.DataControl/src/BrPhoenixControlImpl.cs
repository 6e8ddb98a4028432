// Norvirex.DataControl: the Serio transport (BrSerioControlImpl) and IBrPhoenixControl (BrPhoenixControlImpl) over HTTP(S) to the device's Phoenix service (XML bodies, Basic account, session header).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// XML body answered by the "session" request; CreateSession keeps its id in sessionId.
    /// </summary>
    [XmlRoot("Session")]
    public class BrSession
    {
        public string id;
    }

    /// <summary>
    /// XML body answered by "jobs/copy"; ExecuteCopy uses its id in the event polling path and for
    /// cancelling.
    /// </summary>
    [XmlRoot("Job")]
    public class BrJob
    {
        public int id;
    }

    [XmlRoot("Events")]
    public class BrSerioEvents
    {
        /// <summary>
        /// XmlElement with no wrapper means the SerioEvent elements sit directly under Events; an
        /// answer without any gives the empty list, not null.
        /// </summary>
        [XmlElement("SerioEvent")]
        public List<BrSerioEvent> events = new List<BrSerioEvent>();
    }

    /// <summary>
    /// Requests go to {http|https}://{node name}/phoenix/...; https when trueIfSecure. The session
    /// id the device gives travels in the X-Phoenix-Session header. An unknown or expired session
    /// is answered with 410.
    /// </summary>
    public partial class BrSerioControlImpl
    {
        public const string SessionHeader = "X-Phoenix-Session";
        /// <summary>
        /// RequestAsync clears sessionId on this status, so later session calls fail with NoSession
        /// before reaching the network.
        /// </summary>
        public const int SessionGone = 410;
        /// <summary>
        /// Port used when the node name has none; 0 keeps the scheme's port (tests point it at a stand-in).
        /// </summary>
        public static int DefaultPort { get; set; }
        /// <summary>
        /// Pause between two event polls of ExecuteCopy, used only while no job-done event has
        /// arrived.
        /// </summary>
        protected static readonly TimeSpan EventPollInterval = TimeSpan.FromMilliseconds(100);
        /// <summary>
        /// One serializer per type, shared by every instance, because building an XmlSerializer is
        /// costly.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, XmlSerializer> serializers = new ConcurrentDictionary<Type, XmlSerializer>();

        private IBrSerioControlConfig config;
        private readonly bool trueIfSecure;
        /// <summary>
        /// The 30 second timeout surfaces as TaskCanceledException, which RequestAsync turns into a
        /// BrSerioIOException with code 0.
        /// </summary>
        private readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        /// <summary>
        /// Null means no session is held; set by CreateSession, cleared by DeleteSession and by any
        /// 410 answer.
        /// </summary>
        protected string sessionId;

        public BrSerioControlImpl(IBrSerioControlConfig config, bool trueIfSecure)
        {
            this.config = config;
            this.trueIfSecure = trueIfSecure;
        }

        public IBrSerioControlConfig getConfig() { return config; }
        public void setConfig(IBrSerioControlConfig config) { this.config = config; }

        public static XmlSerializer SerializerOf(Type type)
        {
            return serializers.GetOrAdd(type, t => new XmlSerializer(t));
        }

        /// <summary>
        /// Runs RequestAsync and reads the XML answer as T; T = object skips reading the body, for
        /// calls whose answer is not used.
        /// </summary>
        protected async Task<T> SendAsync<T>(HttpMethod method, string path, object body, bool needsSession, CancellationToken token = default(CancellationToken))
        {
            using (var response = await RequestAsync(method, path, body, needsSession, token).ConfigureAwait(false))
            {
                if (typeof(T) == typeof(object))
                {
                    return default(T);
                }
                // The body is read before the using block disposes the response.
                var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                return (T)SerializerOf(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// The caller owns the returned response and must dispose it; every non-success status is
        /// disposed here and thrown as BrSerioIOException with the status as its code.
        /// </summary>
        protected async Task<HttpResponseMessage> RequestAsync(HttpMethod method, string path, object body, bool needsSession, CancellationToken token)
        {
            if (needsSession && sessionId == null)
            {
                throw new BrSerioIOException(BrSerioIOException.NoSession, "CreateSession must be called first.");
            }
            var node = config.getNodeName();
            // The port is added only when the node name has no colon, e.g. "printer" with
            // DefaultPort 8080 becomes "printer:8080", while "printer:443" stays as it is.
            if (DefaultPort != 0 && !node.Contains(":"))
            {
                node += ":" + DefaultPort;
            }
            var request = new HttpRequestMessage(method, (trueIfSecure ? "https://" : "http://") + node + "/phoenix/" + path);
            // Basic credentials are sent only when a username is set; a null password yields
            // "name:" because string concatenation treats null as empty.
            if (config.getUsername() != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(config.getUsername() + ":" + config.getPassword())));
            }
            if (!string.IsNullOrEmpty(config.getUA()))
            {
                // TryAddWithoutValidation keeps a User-Agent that does not parse as product tokens
                // from throwing.
                request.Headers.TryAddWithoutValidation("User-Agent", config.getUA());
            }
            // The session header goes with every request while one is held, including calls that
            // do not require a session.
            if (sessionId != null)
            {
                request.Headers.Add(SessionHeader, sessionId);
            }
            if (body != null)
            {
                var xml = new MemoryStream();
                // Serialized with the serializer of the body's runtime type, so subclasses are
                // written as themselves.
                SerializerOf(body.GetType()).Serialize(xml, body);
                request.Content = new ByteArrayContent(xml.ToArray());
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("text/xml") { CharSet = "utf-8" };
            }

            HttpResponseMessage response;
            try
            {
                response = await client.SendAsync(request, token).ConfigureAwait(false);
            }
            catch (HttpRequestException ex)
            {
                // Code 0 marks a device that could not be reached, as opposed to an HTTP status.
                throw new BrSerioIOException(0, ex.Message, ex);
            }
            catch (TaskCanceledException ex) when (!token.IsCancellationRequested)
            {
                // The device did not answer in time.
                throw new BrSerioIOException(0, ex.Message, ex);
            }
            if (!response.IsSuccessStatusCode)
            {
                var code = (int)response.StatusCode;
                if (code == SessionGone)
                {
                    sessionId = null;
                }
                // The response is disposed here because the caller never receives it.
                response.Dispose();
                throw new BrSerioIOException(code, "The device answered " + code + " to " + method + " " + path + ".");
            }
            return response;
        }
    }

    /// <summary>
    /// The Phoenix calls of the device session.
    /// </summary>
    public class BrPhoenixControlImpl : BrSerioControlImpl, IBrPhoenixControl
    {
        private IBrSerioEventListenerEx eventListenerEx;
        private IBrSerioEventListener eventListener;
        /// <summary>
        /// Id of the job started by the latest ExecuteCopy; ExecuteContinue and ExecuteCancel use
        /// it when given jobId 0, and it stays 0 until a copy starts.
        /// </summary>
        private int lastJobId;

        public BrPhoenixControlImpl(IBrSerioControlConfig config, bool trueIfSecure) : base(config, trueIfSecure)
        {
        }

        public void setOnSerioEventListenerEx(IBrSerioEventListenerEx listener) { eventListenerEx = listener; }
        public void setOnSerioEventListener(IBrSerioEventListener listener) { eventListener = listener; }

        public async Task CreateSession()
        {
            var session = await SendAsync<BrSession>(HttpMethod.Post, "session", null, false).ConfigureAwait(false);
            // Replaces any id held before; the old id was still sent in the header of this
            // request.
            sessionId = session.id;
        }

        public async Task DeleteSession(bool force)
        {
            // Without force, a missing session is reported as NoSession; with force, the request
            // goes out even when none is held.
            if (sessionId == null && !force)
            {
                throw new BrSerioIOException(BrSerioIOException.NoSession, "No session to delete.");
            }
            await SendAsync<object>(HttpMethod.Delete, force ? "session?force=true" : "session", null, false).ConfigureAwait(false);
            // Cleared only after the device accepted the delete; a failed delete other than 410
            // keeps the id.
            sessionId = null;
        }

        public async Task<IBrCapabilities> getMfpCapabilities()
        {
            // Awaited so that the BrCapabilities answer can be returned as the interface type.
            return await SendAsync<BrCapabilities>(HttpMethod.Get, "capabilities", null, false).ConfigureAwait(false);
        }

        public Task<BrCopyCapability> GetCopyCapability()
        {
            return SendAsync<BrCopyCapability>(HttpMethod.Get, "copy/capability", null, false);
        }

        public Task<BrVcards> ExecuteGetPhoneBook(BrPhoneBookType type)
        {
            // The enum value's name forms the last path segment.
            return SendAsync<BrVcards>(HttpMethod.Get, "phonebook/" + type, null, true);
        }

        public Task<BrFaxFeed> ExecuteGetFaxFeed()
        {
            return SendAsync<BrFaxFeed>(HttpMethod.Get, "fax/feed", null, true);
        }

        public Task<BrFaxFeedResponse> ExecuteUpdateFaxFeed(BrFaxFeed feed)
        {
            return SendAsync<BrFaxFeedResponse>(HttpMethod.Put, "fax/feed", feed, true);
        }

        public async Task ExecuteGetFaxImage(Stream output, BrFaxEntry entry)
        {
            // The image id is escaped as one path segment and the body is copied into output,
            // which is left open.
            using (var response = await RequestAsync(HttpMethod.Get, "fax/image/" + Uri.EscapeDataString(entry.getImageId()), null, true, CancellationToken.None).ConfigureAwait(false))
            {
                await response.Content.CopyToAsync(output).ConfigureAwait(false);
            }
        }

        public async Task<int> ExecuteCopy(BrIoCopy ioCopy, CancellationToken token)
        {
            var job = await SendAsync<BrJob>(HttpMethod.Post, "jobs/copy", ioCopy, true, token).ConfigureAwait(false);
            lastJobId = job.id;
            try
            {
                // Count of events already delivered, sent as "from" so each poll asks only for
                // newer ones; after 3 events the next request carries from=3.
                int received = 0;
                bool done = false;
                while (!done)
                {
                    BrSerioEvents events;
                    try
                    {
                        events = await SendAsync<BrSerioEvents>(HttpMethod.Get, "jobs/" + job.id + "/events?from=" + received, null, true, token).ConfigureAwait(false);
                    }
                    catch (BrSerioIOException ex)
                    {
                        // A failed poll ends the loop without throwing: 410 is reported as an
                        // expired session, any other status or an unreachable device as a wrapped
                        // exception, and the job id is still returned.
                        eventListener?.onSerioEvent(ex.getErrorCode() == SessionGone ? new BrSessionExpiredEvent() : new BrSerioEventException(ex.Message, ex));
                        break;
                    }
                    foreach (var e in events.events)
                    {
                        received++;
                        eventListenerEx?.onSerioEvent(e);
                        // The whole batch is delivered even after the job-done event; the loop
                        // then stops.
                        done |= e.jobDoneEvent != null;
                    }
                    if (!done)
                    {
                        // Cancelling the token here throws OperationCanceledException, handled
                        // below like a cancellation during a request.
                        await Task.Delay(EventPollInterval, token).ConfigureAwait(false);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // A cancelled copy is also stopped on the device.
                try { await ExecuteCancel(job.id).ConfigureAwait(false); } catch (BrSerioIOException) { }
                // The original cancellation is rethrown after the cancel attempt, whose
                // BrSerioIOException failures are ignored.
                throw;
            }
            return job.id;
        }

        public Task ExecuteContinue(int jobId, BrIoContinue ioContinue)
        {
            // With jobId 0 and no copy started yet, the path names job 0.
            return SendAsync<object>(HttpMethod.Post, "jobs/" + (jobId != 0 ? jobId : lastJobId) + "/continue", ioContinue, true);
        }

        public async Task ExecuteCancel(int jobId)
        {
            // The device ends the jobs of a closed session itself.
            if (sessionId == null)
            {
                return;
            }
            try
            {
                // A 410 here means the device has already dropped the session and so its jobs;
                // RequestAsync has cleared sessionId by then.
                await SendAsync<object>(HttpMethod.Delete, "jobs/" + (jobId != 0 ? jobId : lastJobId), null, true).ConfigureAwait(false);
            }
            catch (BrSerioIOException ex) when (ex.getErrorCode() == SessionGone)
            {
            }
        }
    }
}
