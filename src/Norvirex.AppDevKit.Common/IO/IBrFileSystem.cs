// Device kit lower layer (written from the kit's calls): makes IBrFileInfo / IBrDirectoryInfo objects.
using System.IO;

namespace Norvirex.IO
{
    public interface IBrFileSystem
    {
        IBrFileInfo CreateBrFileInfo(string path);

        IBrFileInfo CreateBrFileInfo(FileInfo file);

        IBrDirectoryInfo CreateBrDirectoryInfo(string path);

        IBrDirectoryInfo CreateBrDirectoryInfo(DirectoryInfo directory);
    }
}
