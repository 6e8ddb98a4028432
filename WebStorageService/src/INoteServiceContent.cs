/*
 * Declares the read-only contract for note content. Notebooks hand out pages of notes, notes hand
 * out pages of attached resources, and each level can be counted or searched. Every asynchronous
 * call takes a cancellation token, and all but the search result's GetNoteItems wrap their value
 * in Result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace WebStorageService
{
    public interface IWebNote : IWebContent
    {
        DateTime TimeStamp { get; }
        Task<Result<string>> GetContent(CancellationToken cancelToken);
        /// <summary>
        /// Returns the window of resources starting at offset; GetResourceCount gives the total so
        /// callers can plan how many windows to request.
        /// </summary>
        Task<Result<List<IWebNoteResource>>> GetResources(int offset, int count, CancellationToken cancelToken);
        Task<Result<int>> GetResourceCount(CancellationToken cancelToken);
        Task<Result<Stream>> GetThumbnail(CancellationToken cancelToken);
    }

    public interface IWebNoteResource : IWebContent
    {
        DateTime TimeStamp { get; }
        long Size { get; }
        string ContentTag { get; }
        string Mime { get; }
        /// <summary>
        /// Copies the resource into a stream supplied by the caller; the result carries a long, the
        /// same type as Size.
        /// </summary>
        Task<Result<long>> DownloadTo(Stream outputStream, CancellationToken token);
        Task<Result<Stream>> GetThumbnail(CancellationToken cancelToken);
    }

    public interface IWebNotebook : IWebContent
    {
        DateTime TimeStamp { get; }
        Task<Result<List<IWebNote>>> GetNotes(int offset, int count, CancellationToken cancelToken);
        Task<Result<int>> GetNoteCount(CancellationToken cancelToken);
        Task<Result<IWebNoteSearchResult>> Search(string searchKey, CancellationToken cancelToken);
    }

    public interface IWebNoteSearchResult : ISearchResult
    {
        /// <summary>
        /// Unlike the other paged calls, this returns NoteItems directly rather than wrapped in
        /// Result.
        /// </summary>
        Task<NoteItems> GetNoteItems(int offset, int length, CancellationToken cancelToken);
    }

    public interface ISearchResult
    {
        int Count { get; }
        string SearchKey { get; }
    }

    public interface IWebContent
    {
        string Name { get; }
        string ID { get; }
    }

    /// <summary>
    /// Generic paging contract: Count is the total, and GetItems returns the slice chosen by offset
    /// and count.
    /// </summary>
    public interface IWebContentCollection<T> where T : IWebContent
    {
        int Count { get; }
        Task<Result<List<T>>> GetItems(int offset, int count, CancellationToken cancelToken);
    }

}
