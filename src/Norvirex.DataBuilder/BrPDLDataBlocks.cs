// Norvirex.DataBuilder (written from 007's and 043's calls): page-description data handed from its builder to its sender.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    /// <summary>
    /// Counts the pages whose data has been sent.
    /// </summary>
    public class BrPageCounter
    {
        public class PageCountedEventArgs : EventArgs
        {
            public int PageIndex { get; set; }
        }

        public event EventHandler<PageCountedEventArgs> PageCounted;

        public int Count { get; private set; }

        /// <summary>
        /// Called by the sender once all the data of page pageIndex (0-based) has gone out.
        /// </summary>
        public void CountPage(int pageIndex)
        {
            Count++;
            PageCounted?.Invoke(this, new PageCountedEventArgs { PageIndex = pageIndex });
        }
    }

    /// <summary>
    /// One piece of data; EndOfPage is the index of the page it completes, or -1.
    /// </summary>
    public class BrPDLDataBlock
    {
        public byte[] Data { get; set; }
        public int EndOfPage { get; set; } = -1;
    }

    /// <summary>
    /// A queue of data blocks that the builder fills on its thread while the sender takes them. A normal cancel
    /// lets the sender finish what is queued and end the job; a forced one drops the queue at once.
    /// </summary>
    public class BrPDLDataBlocks
    {
        private readonly BlockingCollection<BrPDLDataBlock> _queue = new BlockingCollection<BrPDLDataBlock>();

        public BrPageCounter PageCounter { get; set; }

        public bool IsCancelled { get; private set; }

        public bool IsForceCancelled { get; private set; }

        /// <summary>
        /// Set when building stopped with an error.
        /// </summary>
        public Exception Error { get; private set; }

        public bool IsCompleted => _queue.IsAddingCompleted;

        public void Add(byte[] data, int endOfPage = -1)
        {
            if (!_queue.IsAddingCompleted)
            {
                _queue.Add(new BrPDLDataBlock { Data = data, EndOfPage = endOfPage });
            }
        }

        /// <summary>
        /// No more blocks follow.
        /// </summary>
        public void Complete()
        {
            _queue.CompleteAdding();
        }

        public void Fail(Exception error)
        {
            Error = error;
            Complete();
        }

        /// <summary>
        /// Raised by Cancel, so that the builder stops drawing.
        /// </summary>
        public event Action Cancelled;

        public void Cancel(bool force)
        {
            IsCancelled = true;
            IsForceCancelled |= force;
            Complete();
            Cancelled?.Invoke();
        }

        /// <summary>
        /// The next block, waiting while the builder works; null once the data is complete (or dropped by a
        /// forced cancel).
        /// </summary>
        public BrPDLDataBlock Take()
        {
            if (IsForceCancelled)
            {
                return null;
            }

            try
            {
                return _queue.Take();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Finished page-description data read as a stream.
    /// </summary>
    public class BrPDLStream : IBrReadStream, IDisposable
    {
        private readonly Stream _stream;

        public BrPDLStream(Stream stream)
        {
            _stream = stream;
        }

        public BrPDLStream(byte[] data) : this(new MemoryStream(data, false))
        {
        }

        public long Length => _stream.Length;

        public int Read(byte[] buffer, int offset, int count) => _stream.Read(buffer, offset, count);

        public void Dispose() => _stream.Dispose();
    }
}
