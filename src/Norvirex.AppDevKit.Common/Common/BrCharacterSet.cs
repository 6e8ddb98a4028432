// Device kit lower layer (written from the kit's calls): text encodings a device takes.
namespace Norvirex.Common
{
    public enum BrCharacterSet
    {
        ASCII,
        UTF8
    }
}
