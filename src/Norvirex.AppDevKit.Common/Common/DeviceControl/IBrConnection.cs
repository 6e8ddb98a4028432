// Device kit lower layer (written from the kit's calls): a byte stream to a device (TCP port or USB interface).
namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// Write and Read return the number of bytes moved; 0 means the time set by SetTimeout ran out
    /// or the other side closed.
    /// </summary>
    public interface IBrConnection
    {
        int Write(byte[] buffer, int offset, int count);

        int Read(byte[] buffer, int byteOffset, int byteCount);

        void Close();

        void Shutdown(BrConnectionDirection connection);

        void SetTimeout(int milisec, BrConnectionDirection connection);
    }
}
