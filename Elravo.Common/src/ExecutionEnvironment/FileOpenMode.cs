/*
 * Lists file open modes as fifteen distinct values, Open (0) through Read (14), followed by
 * aliases that each equal one of them.
 */
namespace Elravo.Common.ExecutionEnvironment
{
    /// <summary>
    /// ファイルオープンモード
    /// </summary>
    public enum FileOpenMode
    {
        /// <summary>ファイルを開く。ファイルが無ければ失敗する</summary>
        Open,
        /// <summary>ファイルを開く。ファイルが無ければ新規作成する</summary>
        OpenOrCreate,
        /// <summary>新規でファイルを作成する。存在していても新規作成</summary>
        Create,
        /// <summary>ファイルを開く。存在しない場合は新規ファイルを作成する。終端に移動する。</summary>
        Append,
        /// <summary>
        /// Members without explicit values are numbered by position, so inserting a member above
        /// Read changes the number of every later member.
        /// </summary>
        CreateNoerror,
        Truncate,
        CreateNew,
        TruncateExisting,
        AppendWithCreate,
        OverwriteWithCreate,
        ReadOnlyMode,
        ReadWriteMode,
        CreateOrFail,
        OpenOrAppend,
        Read,
        FileAppend = Append,
        FileCreate = Create,
        FileOpen = Open,
        FileOpenOrCreate = OpenOrCreate,
        CreateAlways = Create,
        OpenAlways = OpenOrCreate,
        OpenExisting = Open,
        CreateOrOpen = OpenOrCreate,
        CREATE_NEW = CreateNew,
        READ = Read,
    }
}
