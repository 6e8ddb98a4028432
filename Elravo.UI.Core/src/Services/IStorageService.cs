namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Names match System.IO.FileMode, but the member order differs. Converting by casting the
    /// numeric value would pick the wrong mode, so map by name.
    /// </summary>
    public enum FileOpenMode
    {
        /// <summary>
        /// 指定されたファイルを開きます。 ファイルが存在しない場合は、新しいファイルが作成されます。 ファイル ポインタは、ファイルの末尾に移動されます。 Append には FileAccess.Write が必要です。
        /// </summary>
        Append,
        /// <summary>
        /// 新しいファイルを指定します。 ファイルが存在する場合は、そのファイルが上書きされます。
        /// </summary>
        Create,
        /// <summary>
        /// 新しいファイルを指定します。 ファイルが既に存在する場合は、IOException 型の例外がスローされます。
        /// </summary>
        CreateNew,
        /// <summary>
        /// 既存のファイルを開く必要があります。 ファイルが存在しない場合は、System.IO.FileNotFoundException 型の例外がスローされます。
        /// </summary>
        Open,
        /// <summary>
        /// 存在する場合は、ファイルを開くか、存在しない場合は、ファイルを作成している必要があることを指定します。
        /// </summary>
        OpenOrCreate,
        /// <summary>
        /// 既存のファイルを開く管理では、ファイルのすべてのコンテンツを切り捨てるオペレーティング システムが必要です。 Truncate には、FileAccess.Write が必要です。 ファイルが存在しない場合は、System.IO.FileNotFoundException 型の例外がスローされます。
        /// </summary>
        Truncate,
        READ = Open,
    }

    /// <summary>
    /// None is first, so default(FileSystemError) means success. Each other member names the
    /// failure it reports, mostly after the .NET exception it stands for.
    /// </summary>
    public enum FileSystemError
    {
        /// <summary>
        /// エラー無し
        /// </summary>
        None,

        /// <summary>
        /// IOExeptionの理由がアクセス権限が無い場合
        /// </summary>
        AccessUnauthorized,

        /// <summary>
        /// ArgmentExeption
        /// </summary>
        ArgumentException,

        /// <summary>
        /// ArgmentNullExeption
        /// </summary>
        ArgumentNullException,

        /// <summary>
        /// パスが長すぎる 2領域用
        /// </summary>
        PathTooLongException,

        /// <summary>
        /// ディレクトリが存在しない
        /// </summary>
        DirectoryNotFoundException,

        /// <summary>
        /// ファイルが存在しない場合
        /// </summary>
        FileNotFoundException,

        /// <summary>
        /// パスが長すぎる以外のIOException、Microsoft.VisualBasic.FileIO.FileSystem.WriteAllBytes参照のこと
        /// </summary>
        IOException,

        /// <summary>
        /// ディスク容量不足
        /// </summary>
        DiskFull,

        /// <summary>
        /// ディレクトリ名、URLから作成したパスが不正な場合の例外
        /// </summary>
        NotSupportedException,

        /// <summary>
        /// 低メモリー状態
        /// </summary>
        LowMemory,

        /// <summary>
        /// その他のエラー
        /// </summary>
        OtherError,

        /// <summary>
        /// 文字解像度不足
        /// </summary>
        TooLowDPI,
        NoError = None,
        OK = None,
        SUCCESS = None,
        Success = None,
        ACCESS_DENIED = AccessUnauthorized,
        AccessDenied = AccessUnauthorized,
        AccessRefused = AccessUnauthorized,
        DirectoryDoesNotExist = DirectoryNotFoundException,
        DirectoryNotFound = DirectoryNotFoundException,
        FailedToRecognize = 13,
        FileNameToolLong = PathTooLongException,
        FileNotFound = FileNotFoundException,
        FileTooLarge = 14,
        INVALID_CHARACTERS = 15,
        INVALID_DIRECTORY = 16,
        INVALID_FILENAME = 17,
        IO_ERROR = IOException,
        NOT_SUPPORTED = NotSupportedException,
        NoPermission = AccessUnauthorized,
        NotSupported = NotSupportedException,
        OTHER = OtherError,
        PATH_NOT_FOUND = DirectoryNotFoundException,
        PATH_TOO_LONG = PathTooLongException,
        PathNotFound = DirectoryNotFoundException,
        PathTooLong = PathTooLongException,
        TOO_LONG_DIRECTORY_PATH = PathTooLongException,
        Unexpected = OtherError,
        FileNameLength = PathTooLongException,
        FileDirectoryInsufficientAccessRights = AccessUnauthorized,
        NotEnoughDiskSpace = DiskFull,
        FilePartialSuccess = 18,
        // named by the Mac front end's services (006)
        UnsupportedImageSizeError = 19,
    }
}
