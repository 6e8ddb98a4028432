/*
 * Bridges a notification-based pipe to IPipeStreamAdaptor. Connection state, read timeout, reads
 * and writes all forward to the wrapped pipe, and disposing the adaptor disposes that pipe.
 */
using AppControl.InterService.Interface;
using AppControl.Mac.Pipe;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;

namespace AppControl.Mac.InterService.Impl
{
    public class PipeStreamAdaptor<TPype> : IPipeStreamAdaptor where TPype : PipeByNotification
    {
        protected readonly TPype pipe;

        public PipeStreamAdaptor(TPype pipe)
        {
            this.pipe = pipe;
        }

        public bool IsConnected => pipe.IsConnected;

        public int ReadTimeout
        {
            get => pipe.ReadTimeout;
            set => pipe.ReadTimeout = value;
        }

        public int WriteTimeout { get; set; }

        public int Read(byte[] buffer, int offset, int count)
        {
            return pipe.Read(buffer, offset, count);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            pipe.Write(buffer, offset, count);
        }

        #region Dispose

        private bool disposed;

        /// <summary>
        /// The disposed flag makes repeated Dispose calls release the pipe only once. A call with
        /// disposing false only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                pipe.Dispose();
            }

            disposed = true;
        }


        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
