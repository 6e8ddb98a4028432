// Device kit lower layer (written from the kit's calls): a folder the kit writes job files into.
namespace Norvirex.IO
{
    public interface IBrDirectoryInfo
    {
        string GetAbsolutePath();

        bool Exists();

        /// <summary>
        /// A file of that name in this folder, created empty; an existing one is emptied.
        /// </summary>
        IBrFileInfo CreateNewFile(string name);

        /// <summary>
        /// The file of that name in this folder, whether or not it exists.
        /// </summary>
        IBrFileInfo GetFile(string name);
    }
}
