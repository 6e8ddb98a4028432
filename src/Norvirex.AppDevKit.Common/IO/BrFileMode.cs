// Device kit lower layer (written from the kit's calls): how IBrFileInfo.Open opens a file.
namespace Norvirex.IO
{
    /// <summary>
    /// The same values as System.IO.FileMode.
    /// </summary>
    public enum BrFileMode
    {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
        Append = 6
    }
}
