/*
 * Adds a read that waits up to timeoutMS for data.
 */
namespace AppControl.Mac.Pipe
{
    public interface ISyncOneTimeReadBuffer : IOneTimeReadBuffer
    {
        int Read(byte[] buffer, int offset, int count, int timeoutMS);
    }
}
