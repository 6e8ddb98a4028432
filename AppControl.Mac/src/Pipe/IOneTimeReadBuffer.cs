/*
 * Describes a byte queue in which writes append and reads consume from the front.
 */
namespace AppControl.Mac.Pipe
{
    public interface IOneTimeReadBuffer
    {
        void Write(byte[] buffer, int offset, int count);

        int Read(byte[] buffer, int offset, int count);

        int ReadableCount { get; }
    }
}
