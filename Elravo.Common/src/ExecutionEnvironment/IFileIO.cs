using System;
using System.IO;
using System.Threading.Tasks;

namespace Elravo.Common.ExecutionEnvironment
{
    /// <summary>
    /// File operations go through this interface. Most report failure as false or null rather than
    /// throwing.
    /// </summary>
    public interface IFileIO
    {
        /// <summary>
        /// ディレクトリを作成する
        /// </summary>
        /// <param name="dir">フォルダパス</param>
        /// <returns>True:成功、Flase:失敗</returns>
        Task<bool> CreateDirectory(string dir);

        /// <summary>
        /// フォルダの存在確認
        /// </summary>
        /// <param name="dir">フォルダパス</param>
        /// <returns>True:成功、Flase:失敗</returns>
        Task<bool> DirectoryExists(string dir);

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="file">ファイルパス</param>
        /// <returns>True:成功、Flase:失敗</returns>
        Task<bool> DeleteFile(string file);

        /// <summary>
        /// recursive defaults to true, so a call without it removes the directory's contents too.
        /// </summary>
        Task<bool> DeleteDirectory(string directoryPath, bool recursive = true);
        /// <summary>
        /// ファイルの存在を確認する
        /// </summary>
        /// <param name="file">ファイルパス</param>
        /// <returns>True:成功、Flase:失敗</returns>
        Task<bool> FileExists(string file);

        /// <summary>
        /// Takes a path in the same way as FileExists.
        /// </summary>
        Task<bool> ApplicationExists(string file);

        /// <summary>
        /// ファイルの移動
        /// </summary>
        /// <param name="src">移動元</param>
        /// <param name="dst">移動先</param>
        /// <returns>True:成功、Flase:失敗</returns>
        Task<bool> MoveFile(string src, string dst);

        /// <summary>
        /// ファイルのコピー
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dst">コピー先</param>
        /// <returns>True:成功、Flase:失敗</returns>
        Task<bool> CopyFile(string src, string dst);

        /// <summary>
        /// ファイルのストリームを取得
        /// </summary>
        /// <param name="filePath">対象のファイルパス</param>
        /// <param name="openMode">オープンモード</param>
        /// <param name="accessMode">アクセスモード</param>
        /// <returns>失敗時はNULL</returns>
        Task<Stream> GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode);

        /// <summary>
        /// Local/AppDataのディレクトリパスを取得
        /// </summary>
        /// <returns>Local/AppDataのディレクトリパス</returns>
        Task<string> GetLocalAppDataDirPath();

        /// <summary>
        /// プロセスによって所有されているログ等保存用フォルダへのパス
        /// </summary>
        /// <returns></returns>
        Task<string> GetLogFolderPath();

        /// <summary>
        /// プラットフォームの作業用ファイルのcacheを保存するための場所
        /// </summary>
        /// <returns></returns>
        string GetWorkflowCacheFolderPath();

        /// <summary>
        /// ユーザー設定ファイルを取得する
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="accessMode"></param>
        /// <param name="type">Type: The type of the object to deserialize.セーブデータを代入するオブジェクトのクラス型</param>
        /// <returns></returns>
        [Obsolete]
        Task<object> Deserialize(string filename, FileAccessMode accessMode, System.Type type);

        /// <summary>
        /// The generic form to use in place of the [Obsolete] overload above. Callers must pass the
        /// same T that Serialize&lt;T&gt; wrote.
        /// </summary>
        Task<T> Deserialize<T>(string filename);

        /// <summary>
        /// ユーザー設定情報を保存する
        /// </summary>
        /// <param name="filename">保存ファイル名</param>
        /// <param name="obj">保存対象</param>
        /// <returns></returns>
        Task Serialize<T>(string filename, T obj);

        /// <summary>
        /// 指定されたパスのフォルダが書き込み可能かどうかを検証する
        /// </summary>
        /// <param name="folderpath"></param>
        /// <returns></returns>
        Task<bool> FolderWriteablity(string folderpath);

        /// <summary>
        /// ファイルのハッシュを取得するメソッド
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>ハッシュ</returns>
        string CalucHash(string filePath);
    }
}
