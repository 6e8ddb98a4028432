/*
 * Implements a FIFO byte store guarded by a lock on the instance. Every Write and Read swaps in a
 * newly allocated array, so each byte can be read only once.
 */
using System;

namespace AppControl.Mac.Pipe
{
    internal class OneTimeReadBuffer : IOneTimeReadBuffer
    {
        private byte[] receiveBuffer = new byte[0];

        public int ReadableCount
        {
            get
            {
                lock (this)
                {
                    return receiveBuffer.Length;
                }
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            lock (this)
            {
                // For example, with 3 bytes held and count 2, the new array has 5 bytes and the
                // new data starts at index 3.
                var newBuffer = new byte[receiveBuffer.Length + count];
                Array.Copy(receiveBuffer, newBuffer, receiveBuffer.Length);
                Array.Copy(buffer, offset, newBuffer, receiveBuffer.Length, count);
                receiveBuffer = newBuffer;
            }
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (this)
            {
                // Returns at most count bytes, and 0 when the buffer is empty. For example, with 5
                // bytes held and count 3, it copies 3 and keeps the last 2.
                var readSize = receiveBuffer.Length < count ? receiveBuffer.Length : count;
                Array.Copy(receiveBuffer, 0, buffer, offset, readSize);

                var remainedBuffer = new byte[receiveBuffer.Length - readSize];
                Array.Copy(receiveBuffer, readSize, remainedBuffer, 0, remainedBuffer.Length);
                receiveBuffer = remainedBuffer;
                return readSize;
            }
        }
    }
}
