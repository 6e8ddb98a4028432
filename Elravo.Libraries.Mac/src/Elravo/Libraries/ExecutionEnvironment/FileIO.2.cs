/*
 * Maps the platform-neutral IFileIO operations onto CYROVIA.FileIO and CYROVIA.Serializer. Almost
 * every method turns any exception into an ElravoCoreException tagged FunctionCode.FileIO.
 * CalucHash is the exception: it uses System.IO directly and lets its exceptions through
 * unchanged. Copying and moving are built from FileExists, GetFileStream and DeleteFile, with the
 * mode enums translated by the two private Convert methods. FolderWriteablity tests whether a
 * folder is writable by moving a throwaway temp file into it with MoveFile and then cleaning up.
 */
using System;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Collections.Generic;

using PCLStorage;

using Elravo.Common.Base;
using Elravo.Common.Error;
using Elravo.Common.ExecutionEnvironment;
using Elravo.Common.Resourcing;
using Elravo.Common.Log;

namespace Elravo.Libraries.ExecutionEnvironment
{
    /// <summary>
    /// ファイル操作クラス
    /// </summary>
    public class FileIO : IFileIO
    {
        public FileIO()
        {

        }

        // <summary>
        // ディレクトリ（フォルダー）を作成します。
        // </summary>
        // <param name="dir">作成するディレクトリのパスを指定します。</param>
        public async Task<bool> CreateDirectory(string dir)
        {
            try
            {
                await CYROVIA.FileIO.CreateFolderAsync(dir);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
            return true;
        }

        // <summary>
        // ディレクトリ（フォルダー）を削除します。
        // </summary>
        // <param name="directoryPath">The path of the directory to delete.</param>
        public async Task<bool> DeleteDirectory(string directoryPath, bool recursive = true)
        {
            try
            {
                // In non-recursive mode the folder must be empty before it is deleted. If either
                // listing comes back null, then null != 0 is true, so the folder counts as
                // non-empty and the IOException is thrown.
                if (!recursive)
                {
                    var target_foulder = await CYROVIA.FileIO.GetFolderAsync(directoryPath);
                    var files = await target_foulder.GetFilesAsync();
                    var foulders = await target_foulder.GetFoldersAsync();
                    if (files?.Count != 0 || foulders?.Count != 0)
                    {
                        throw new IOException("the Directory has some contents.");
                    }
                }
                // With the default recursive = true, the folder is deleted without looking at its
                // contents.
                await CYROVIA.FileIO.DeleteFolder(directoryPath);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
            return true;
        }

        // <summary>
        // 指定したファイルを削除します。
        // </summary>
        // <param name="file">削除するファイルのパスを指定します。</param>
        public async Task<bool> DeleteFile(string file)
        {
            try
            {
                await CYROVIA.FileIO.Delete(file);

                return true;
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // ファイルよりオブジェクトを逆シリアル化し、オブジェクトを再度作成します。
        // </summary>
        // <param name="type">逆シリアル化されたオブジェクトのタイプ。</param>
        // <param name="filename">シリアル化するファイル名。</param>
        [Obsolete]
        public async Task<object> Deserialize(string filename, FileAccessMode accessMode, Type type)
        {
            try
            {
                // Looks up the private DeserializeHelper by name, closes it over the runtime type,
                // invokes it and awaits the Task<object> it returns. Renaming DeserializeHelper
                // breaks this method at runtime, not at compile time.
                return await (Task<object>)this.GetType().GetMethod("DeserializeHelper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).MakeGenericMethod(type).Invoke(this, new object[] { filename });
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        /// <summary>
        /// Bridges the generic Deserialize&lt;T&gt; to a non-generic Task&lt;object&gt;, so the
        /// reflection call above can await it without knowing T.
        /// </summary>
        async Task<object> DeserializeHelper<T>(string filename)
        {
            return await Deserialize<T>(filename);
        }

        // <summary>
        // ファイルよりオブジェクトを逆シリアル化し、オブジェクトを再度作成します。
        // </summary>
        // <typeparam name="T">逆シリアル化されたオブジェクトのタイプ。</typeparam>
        // <param name="filename">シリアル化するファイル名。</param>
        public async Task<T> Deserialize<T>(string filename)
        {
            try
            {
                // Reads the file as XML produced in the format written by Serialize<T>.
                return await CYROVIA.Serializer.DeserializeFromXmlAsync<T>(filename);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // 与えられた path がディレクトリであるかどうかを確認します。
        // </summary>
        // <param name="dir">確認するファイルのパスを指定します。</param>
        public async Task<bool> DirectoryExists(string dir)
        {
            try
            {
                return await CYROVIA.FileIO.FolderExistsAsync(dir);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // 与えられた file が存在するかどうかを確認します。
        // </summary>
        // <param name="file">確認するファイルのパスを指定します。</param>
        public async Task<bool> FileExists(string file)
        {
            try
            {
                return await CYROVIA.FileIO.FileExistsAsync(file);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // 与えられたアプリファイルパスが存在するかどうかを確認します。
        // </summary>
        // <param name="file">確認するファイルのパスを指定します。</param>
        public async Task<bool> ApplicationExists(string file)
        {
            try
            {
                return await CYROVIA.FileIO.ApplicationExistsAsync(file);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // ファイルストリームを取得します
        // </summary>= 
        // <param name="filePath">ファイルパス</param>
        // <param name="openMode">オープンモード</param>
        // <param name="accessMode">アクセスモード</param>
        // <returns>ファイルストリーム</returns>
        public async Task<Stream> GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode)
        {
            try
            {
                // Both enums are translated first, for example CreateOrFail with Write becomes
                // CYROVIA CreateOrFail with PCLStorage ReadAndWrite.
                var openmode = ConvertFileOpenModeToCYROVIAFileMode(openMode);
                PCLStorage.FileAccess fileAccess = ConvertFileAccessModeToPCLSFileAccess(accessMode);

                Stream result = await CYROVIA.FileIO.OpenAsync(filePath, openmode, fileAccess);

                // シーク位置を最終位置へ
                if (openMode == FileOpenMode.OpenOrAppend)
                {
                    // OpenOrAppend has no case in ConvertFileOpenModeToCYROVIAFileMode, so it
                    // opens with FileMode.Read; this seek then moves the position to the end.
                    result.Seek(0, SeekOrigin.End);
                }

                return result;
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // Log出力先ディレクトリを（取得する前にあれば）作成し取得します
        // </summary>
        // <returns>ログファイルが吐き出されるディレクトリのPath文字列</returns>
        public async Task<string> GetLogFolderPath()
        {
            try
            {
                // For example, the result is "<LocalApplicationData>/Aurora/iPS/Logs".
                var localAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                var logFolderPath = Path.Combine(localAppDataDir, "Aurora", "iPS", "Logs");
                // The Aurora/iPS/Logs folder in the returned path is created here when missing.
                if (!await CYROVIA.FileIO.FolderExistsAsync(logFolderPath))
                {
                    await CYROVIA.FileIO.CreateFolderAsync(logFolderPath);
                }
                // Task.FromResult is already completed, so this await just unwraps the path.
                return await Task.FromResult<string>(logFolderPath);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // ワークフローキャッシュフォルダのパスを返します
        // </summary>
        public string GetWorkflowCacheFolderPath()
        {
            string path = null;
            try
            {
                // The folder lives under the system temp path, e.g. "<temp>/workflowcache".
                path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "workflowcache");

                // This method is synchronous and blocks on .Result and .Wait(); failures from
                // these calls arrive wrapped in an AggregateException before they are converted
                // below.
                if (!CYROVIA.FileIO.FolderExistsAsync(path).Result)
                {
                    CYROVIA.FileIO.CreateFolderAsync(path).Wait();
                }
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }

            return path;
        }

        // <summary>
        // src の指すファイルを dst の指すパスにコピーを作成します。
        // </summary>
        // <param name="src">コピーするファイルのパス。</param>
        // <param name="dst">ファイルの新しいパス。</param>
        // <returns>正常にコピーされた場合はtrue、そうでない場合はfalseを返します。</returns>
        public async Task<bool> CopyFile(string src, string dst)
        {
            // Shares MoveorCopyFileProc with MoveFile; IsMove = false keeps the source file.
            return await MoveorCopyFileProc(src, dst, false).ConfigureAwait(false);
        }

        // <summary>
        // src の指すファイルを dst の指すパスに移動させます。
        // </summary>
        // <param name="src">移動するファイルのパス。</param>
        // <param name="dst">ファイルの新しいパス。</param>
        // <returns>正常に移動を完了した場合はtrue、そうでない場合はfalseを返します。</returns>
        public async Task<bool> MoveFile(string src, string dst)
        {
            // IsMove = true makes the helper delete the source once the copy succeeds.
            return await MoveorCopyFileProc(src, dst, true).ConfigureAwait(false);
        }

        // <summary>
        // src で指定したファイルパスのファイルを、dst で指定したファイルパスに、移動またはコピーします。
        // </summary>
        // <param name="src">コピー対象のファイルパスを指定します。</param>
        // <param name="dst">コピー先のファイルパスを指定します。</param>
        // <param name="IsMove">ファイルコピー後、移動コピー元のファイルを削除する場合、trueを指定します。</param>
        // <returns>コピー（移動）に成功した場合はtrueを返します。</returns>
        private async Task<bool> MoveorCopyFileProc(string src, string dst, bool IsMove = true)
        {
            try
            {
                // Runs before any file-system access, so a null path never reaches FileExists.
                if (src == null || dst == null)
                {
                    throw new ArgumentNullException("File path is null.");
                }

                // 移動元ファイルが存在しない時
                var sourceExistsResult = await FileExists(src).ConfigureAwait(false);
                if (!sourceExistsResult)
                {
                    throw new IOException("source file does not exist.");
                }

                // 移動先のパスにファイルが存在する時
                var destinationExistsResult = await FileExists(dst).ConfigureAwait(false);
                // An existing destination is never overwritten; the CreateOrFail open below also
                // refuses an existing file.
                if (destinationExistsResult)
                {
                    throw new IOException("destination path already exists.");
                }

                // src の指すファイルを dst の指すパスにコピーをおこないます。
                using (var srcStream = await GetFileStream(src, FileOpenMode.Read, FileAccessMode.Read).ConfigureAwait(false))
                using (var dstStream = await GetFileStream(dst, FileOpenMode.CreateOrFail, FileAccessMode.Write).ConfigureAwait(false))
                {
                    // The using blocks close both streams before the source is deleted below, so
                    // no open handle remains on it at that point.
                    srcStream.CopyTo(dstStream);
                }

                // A move is a full copy followed by deleting the source, not a rename, so it costs
                // time in proportion to the file size.
                if (IsMove)
                {
                    // 移動の場合は元ファイル削除する
                    var sourceDeleteResult = await DeleteFile(src);
                    // DeleteFile either returns true or throws. A thrown delete failure skips this
                    // branch and goes straight to the catch below.
                    if (!sourceDeleteResult)
                    {
                        // コピー先に作成したファイルを削除する
                        await DeleteFile(dst).ConfigureAwait(false);

                        throw new IOException("Cannot move source file.");
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // The ArgumentNullException and IOExceptions thrown above also leave here as
                // ElravoCoreException.
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // T 型のオブジェクトを ファイルにシリアル化します
        // </summary>
        // <typeparam name="T">シリアル化するオブジェクトのタイプ。</typeparam>
        // <param name="filename">シリアル化するファイル名。</param>
        // <param name="obj">ファイルにシリアル化するオブジェクト。</param>
        public async Task Serialize<T>(string filename, T obj)
        {
            try
            {
                // Writes obj as XML, the format Deserialize<T> reads back.
                await CYROVIA.Serializer.SerializeAsXmlAsync<T>(filename, obj);
            }
            catch (Exception e)
            {
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
        }

        // <summary>
        // ファイルのアクセスモードを.NETステートに変換して返します。
        // </summary>
        // <param name="mode">ファイルのアクセスモード。</param>
        // <returns>.NETのファイルアクセスモード。</returns>
        private PCLStorage.FileAccess ConvertFileAccessModeToPCLSFileAccess(FileAccessMode mode)
        {
            switch (mode)
            {
                // 読み取り専用
                case FileAccessMode.Read:
                    return PCLStorage.FileAccess.Read;
                // 読み書き
                case FileAccessMode.ReadWrite:
                // Write and ReadWrite both become ReadAndWrite, so a write-only request still
                // opens the file for reading too.
                case FileAccessMode.Write:
                    return PCLStorage.FileAccess.ReadAndWrite;
                // Any unlisted value opens the file read-only.
                default:
                    return PCLStorage.FileAccess.Read;
            }
        }

        // <summary>
        // ファイルのオープンモードを.NETステートに変換して返します。
        // </summary>
        // <param name="mode">ファイルのアクセスモード。</param>
        // <returns>.NETのファイルアクセスモード。</returns>
        private CYROVIA.FileIO.FileMode ConvertFileOpenModeToCYROVIAFileMode(FileOpenMode mode)
        {
            switch (mode)
            {
                // 新規作成（上書き） or オープン
                case FileOpenMode.CreateOrOpen:
                    return CYROVIA.FileIO.FileMode.CreateOrOpen;
                // 新規作成（既存の場合は失敗）
                case FileOpenMode.CreateOrFail:
                    return CYROVIA.FileIO.FileMode.CreateOrFail;
                // Read, OpenOrAppend and any other value fall through to the read mode.
                default:
                    return CYROVIA.FileIO.FileMode.Read;
            }
        }

        // <summary>
        // システムがフォルダーに書き込み権限を持つかをチェックします。
        // </summary>
        // <param name="folderpath">チェック対象のフォルダパス</param>
        // <returns>true:書き込み権限を持つ/false:書き込み権限を持たない</returns>
        public async Task<bool> FolderWriteablity(string folderpath)
        {
            // 決められたディレクトリのWriteabilityを初期化。ポーリングで都度チェックする必要がある
            // 初期化時に必ず通る
            var tempfilepath = Path.GetTempFileName();
            // The random name is reused in both the private folder and the target folder, so the
            // file keeps the same name through both moves.
            var randamFileName = Path.GetRandomFileName();

            // 他アプリからのテンポラリファイル消去対策のためユーザー専用フォルダを用い、同フォルダに対し作成、削除を行う
            var tempOwnFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // These setup steps run before the try, so if they fail, the ElravoCoreException from
            // CreateDirectory or MoveFile propagates directly and the finally cleanup does not
            // run.
            await CreateDirectory(tempOwnFilePath);
            var randamFileFullPath = Path.Combine(tempOwnFilePath, randamFileName);

            // Moves the empty file created by GetTempFileName into the private folder, so it
            // leaves the shared temp directory.
            await MoveFile(tempfilepath, randamFileFullPath);

            try
            {
                // 対象ディレクトリがあるか
                if (await DirectoryExists(folderpath).ConfigureAwait(false))
                {
                    // 書き込み可能かを確認
                    var outputpath = Path.Combine(folderpath, randamFileName);
                    // MoveFile returns true or throws. An unwritable target therefore shows up as
                    // a converted exception from the catch below, not as false.
                    if (await MoveFile(randamFileFullPath, outputpath))
                    {
                        // outputpathの削除に失敗してもこれまでの処理は問題ないのでそのまま続行する
                        await DeleteFile(outputpath);

                        // こちらは開始時にしか通らないようにする。エラー番号は診断用。
                        await LogOutput.LogWriteAsync(LogOutput.Event.DebugInformation, "Output Directory is writable", 1, logObjects: LogOutput.oc(tempfilepath, outputpath)).ConfigureAwait(false);
                        // The finally block still runs after this return and removes the private
                        // folder.
                        return true;
                    }
                }
                else
                { 
                    // A missing target folder is reported as PartialOutputDirectory.
                    throw new ElravoCoreException(ElravoCoreErrorCode.PartialOutputDirectory);
                }
            }
            catch (Exception e)
            {
                // 予期しない仕様の可能性
                throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileIO);
            }
            finally
            {
                // After a successful move the file is no longer in the private folder, so it is
                // only deleted when the move to the target did not happen.
                if (await FileExists(randamFileFullPath))
                {
                    await DeleteFile(randamFileFullPath);
                }

                // DeleteDirectory uses its default recursive = true here, so the private folder is
                // removed even if something is still inside it.
                await DeleteDirectory(tempOwnFilePath);
            }
            return true;
        }

        /// <summary>
        /// MD5値を算出する
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>md5ハッシュ値</returns>
        public string CalucHash(string filePath)
        {
            // Opened with FileShare.Read, so other readers may keep the file open while it is
            // hashed; a missing file throws a plain System.IO exception, not an
            // ElravoCoreException.
            var fs = new FileStream(filePath, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read);
            var md5 = new MD5CryptoServiceProvider();

            // Hashes the whole stream from its start, producing 16 bytes.
            byte[] bytes = md5.ComputeHash(fs);
            md5.Clear();
            fs.Close();

            // byte配列を16進数文字列に変換
            var result = new System.Text.StringBuilder();
            foreach (byte b in bytes)
            {
                // "x2" gives two lowercase hex digits per byte, e.g. 0x0A becomes "0a", so the
                // result is always 32 characters.
                result.Append(b.ToString("x2"));
            }

            return result.ToString();
        }
    }
}
