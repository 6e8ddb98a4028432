// Device kit lower layer (written from the kit's calls): a file the kit reads or writes (System.IO here, other stores on other platforms).
using System.IO;

namespace Norvirex.IO
{
    public interface IBrFileInfo
    {
        string GetAbsolutePath();

        string GetFileName();

        bool Exists();

        void Delete();

        Stream Open(BrFileMode mode);
    }
}
