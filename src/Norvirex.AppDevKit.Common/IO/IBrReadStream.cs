// Device kit lower layer (written from the kit's calls): data read piece by piece (print data on its way to a device).
namespace Norvirex.IO
{
    public interface IBrReadStream
    {
        /// <summary>
        /// Returns the number of bytes read; 0 at the end.
        /// </summary>
        int Read(byte[] buffer, int offset, int count);
    }
}
