/*
 * Lists the compression choices for output files; SKEYINFO_FILETYPE carries one.
 */
namespace Norvirex.AppDevKit.Scan
{
    public enum COMPRESSIONFORMAT
    {
        COMPRESS_NONE,
        COMPRESS_CCITT3,
        COMPRESS_CCITT4,
        COMPRESS_LZW,
        COMPRESS_JPEG,
    }
}
