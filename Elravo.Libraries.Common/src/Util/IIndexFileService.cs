/*
 * Reads an ImageProperty for the file at the given path.
 */
namespace Elravo.Libraries.Common.Util
{
    /// <summary>
    /// Index定義ファイル取得IFクラス　CPIndexFile.cs
    /// </summary>
    public interface IIndexFileService
    {
        ImageProperty GetImageProperty(string path);
    }

}
