// Norvirex.DataControl: the session-layer control that Copy, DataControl and FaxTx call.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.DataControl
{
    /// <summary>
    /// A session with the device's Serio/Phoenix service. Calls marked "session" need CreateSession
    /// first; they throw BrSerioIOException (NoSession) otherwise. Every failed request throws
    /// BrSerioIOException with the HTTP status as its code.
    /// </summary>
    public interface IBrPhoenixControl
    {
        IBrSerioControlConfig getConfig();
        void setConfig(IBrSerioControlConfig config);

        void setOnSerioEventListenerEx(IBrSerioEventListenerEx listener);
        void setOnSerioEventListener(IBrSerioEventListener listener);

        Task CreateSession();
        /// <summary>
        /// force: also drops a session of this account that this control does not hold.
        /// </summary>
        Task DeleteSession(bool force);

        Task<IBrCapabilities> getMfpCapabilities();
        Task<BrCopyCapability> GetCopyCapability();

        /// <summary>session</summary>
        Task<BrVcards> ExecuteGetPhoneBook(BrPhoneBookType type);
        /// <summary>session</summary>
        Task<BrFaxFeed> ExecuteGetFaxFeed();
        /// <summary>session</summary>
        Task<BrFaxFeedResponse> ExecuteUpdateFaxFeed(BrFaxFeed feed);
        /// <summary>session: writes the image of the entry's imageId to output.</summary>
        Task ExecuteGetFaxImage(Stream output, BrFaxEntry entry);

        /// <summary>
        /// session: starts the copy and hands each job event to the Ex listener until the job is
        /// done; returns the job id. A broken event stream goes to the other listener. When the token
        /// is cancelled the job is cancelled on the device and OperationCanceledException is thrown.
        /// </summary>
        Task<int> ExecuteCopy(BrIoCopy ioCopy, CancellationToken token);
        /// <summary>session: jobId 0 means the job this control started last.</summary>
        Task ExecuteContinue(int jobId, BrIoContinue ioContinue);
        /// <summary>jobId 0 means the job this control started last; without a session there is nothing to cancel.</summary>
        Task ExecuteCancel(int jobId);
    }
}
