/*
 * Lists file access modes: four values from Read (0) to Write_Allow_Sharing (3), plus aliases
 * equal to Read, ReadWrite or Write.
 */
namespace Elravo.Common.ExecutionEnvironment
{
    /// <summary>
    /// ファイルが持つアクセスモード.
    /// </summary>
    public enum FileAccessMode
    {
        /// <summary>読み込み用で開く</summary>
        Read,
        /// <summary>読み書き用で開く</summary>
        ReadWrite,
        /// <summary>書き込み用で開く</summary>
        Write,
        Write_Allow_Sharing,
        FileRead = Read,
        FileReadWrite = ReadWrite,
        FileWrite = Write,
        ReadAndWrite = ReadWrite,
    }
}
