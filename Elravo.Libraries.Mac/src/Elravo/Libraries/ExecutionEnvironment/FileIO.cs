/*
 * Wraps System.IO file and directory operations behind the IFileIO interface. Most methods put
 * their work in a try block that turns any exception into an ElravoCoreException with
 * FunctionCode.FileOutputFailure. Copy and move are built from FileExists, GetFileStream and
 * DeleteFile. GetFileStream maps the interface's open and access modes onto FileMode and
 * FileAccess through the two private converters. FolderWriteablity chains these same helpers to
 * probe a folder by moving a temporary file into it. XML persistence goes to Serializer, and a
 * reflection path lets callers pass a runtime Type instead of a generic argument.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Elravo.Common.ExecutionEnvironment;

using System.Reflection;
using Elravo.Common.Error;
using Elravo.Common.Log;

namespace Elravo.Libraries.ExecutionEnvironment
{
	/// <summary>
	/// StorageApi etc utility
	/// </summary>
	public class FileIO : Elravo.Common.ExecutionEnvironment.IFileIO
	{

		/// <summary>
		/// ファイル操作ユーティリティ
		/// </summary>
		public FileIO()
		{
		}

		/// <summary>
		///     指定したディレクトリが存在しない場合は作成します。
		/// </summary>
		/// <param name = "dir">ディレクトリのパス。</param>
		/// <returns>成功時はtrue</returns>
		public bool CreateDirectory(string dir)
		{
			try
			{
				// A directory that already exists is left untouched, so calling this twice with
				// the same path still returns true; the method returns true or throws.
				if (!Directory.Exists(dir))
				{
					Directory.CreateDirectory(dir);
				}
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
			return true;
		}

		/// <summary>
		///     指定したディレクトリを削除します。
		/// </summary>
		/// <param name = "directoryPath">ディレクトリのパス。</param>
		/// <param name = "recursive">指定したディレクトリにファイルやサブディレクトリが含まれる場合は、ディレクトリの削除が成功するために <paramref name="recursive" /> パラメータを <see langword = "true" /> に設定する必要があります</param>
		/// <returns>
		///     ディレクトリの削除に成功した場合は true、失敗した場合は false。
		/// </returns>
		public bool DeleteDirectory(string directoryPath, bool recursive = true)
		{
			try
			{
				// With recursive false the directory must be empty: any file or subdirectory found
				// here throws an IOException, which the catch converts like any other failure.
				if (!recursive)
				{
					var dirInfo = new DirectoryInfo(directoryPath);
					var fileInfoList = dirInfo.GetFiles().ToList();
					var directoryNameList = dirInfo.GetDirectories().ToList();
					if (fileInfoList?.Count != 0 || directoryNameList?.Count != 0)
						throw new IOException("the Directory has some contents.");
				}
				// With recursive true the whole tree is removed; a missing directory makes
				// Directory.Delete throw, so this method also returns true or throws.
				Directory.Delete(directoryPath, recursive);
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
			return true;
		}

		/// <summary>
		///     指定したファイルを削除する。
		/// </summary>
		/// <param name = "file">削除するファイルの名前を含む、削除するファイルへの相対パスまたは絶対パス。</param>
		public bool DeleteFile(string file)
		{
			try
			{
				// File.Delete does not throw when the file is absent but its folder exists, so
				// deleting a missing file still returns true.
				File.Delete(file);
				return true;
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		///     ファイルからデータを読み込み、逆シリアル化。
		/// </summary>
		/// <param name = "filename">オブジェクトを格納しているファイル。</param>
		/// <param name = "accessMode">ファイルへのアクセス</param>
		/// <param name = "type">逆シリアル化するオブジェクトの型。</param>
		/// <returns>指定された型のインスタンス</returns>
		[System.Obsolete]
		public async Task<object> Deserialize(string filename, FileAccessMode accessMode, Type type)
		{
			try
			{
				// Deserialize<T> needs its type at compile time, so the private instance helper is
				// looked up by its exact name and closed over the runtime type. Renaming that
				// helper, or making it public or static, breaks this lookup.
				var method = GetType().GetMethod("DeserializeHelper", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(type);
				// Exceptions thrown inside the invoked helper arrive wrapped in a
				// TargetInvocationException before the catch converts them.
				object invoke = method.Invoke(this, new object[] { filename });
				// The read is synchronous; Task.FromResult only wraps the object that has already
				// been read.
				return await Task.FromResult(invoke);
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		/// Returns object so the reflective call above can use one return type for any T.
		/// </summary>
		private object DeserializeHelper<T>(string filename)
		{
			return Deserialize<T>(filename);
		}

		/// <summary>
		/// ファイルからデータを読み込み、逆シリアル化。
		/// </summary>
		/// <typeparam name="T">逆シリアル化するオブジェクトの型。</typeparam>
		/// <param name="filename">オブジェクトを格納しているファイル。</param>
		/// <returns>指定されたT型インスタンス</returns>
		public T Deserialize<T>(string filename)
		{
			try
			{
				// The file must hold XML written by DataContractSerializer for T, and T must carry
				// DataContractAttribute or Serializer throws a FormatException.
				return Serializer.DeserializeFromXml<T>(filename);
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		///     指定したディレクトリが存在するかどうかを判断します
		/// </summary>
		/// <param name = "dir">ディレクトリのパス。</param>
		/// <returns>
		///     ディレクトリが存在する場合は true 、そうでない場合は false。
		/// </returns>
		public bool DirectoryExists(string dir)
		{
			try
			{
				return Directory.Exists(dir);
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		///     指定したファイルが存在するかどうかを判断します。
		/// </summary>
		/// <param name = "file">ファイルの名前。</param>
		/// <returns>
		///     ファイルが存在する場合は <see langword = "true" />、そうでない場合は <see langword = "false" />。
		/// </returns>
		public bool FileExists(string file)
		{
			try
			{
				return File.Exists(file);
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		///  指定したアプリケーションが存在するかどうかを判断します
		/// </summary>
		/// <param name="file">アプリケーションパス。</param>
		/// <returns>指定した文字列が.appで終了しているかどうか</returns>
		public bool ApplicationExists(string file)
		{
			try
			{
				var appString = ".app";
				// The extension comparison is case-sensitive: "/Applications/Foo.app" yields
				// ".app" and goes on to the directory check, while "Foo.APP" or "Foo.app/" gives a
				// different extension and returns false.
				var result = Path.GetExtension(file) == appString;
				if (result)
				{
					// An application bundle is a directory, so a plain file whose name ends in
					// .app also returns false.
					result = Directory.Exists(file);
				}

				return result;
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		/// 指定したファイルに対して、指定したモードと、アクセス権限と、共有権限でファイルをアクセスする。
		/// </summary>
		/// <param name="filePath"><c>ファイルへのパス名</c></param>
		/// <param name="openMode">ファイルの開き方</param>
		/// <param name="accessMode">ファイルへのアクセス</param>
		/// <returns>ファイルの読み書きに使用する文字列</returns>
		public Stream GetFileStream(string filePath, FileOpenMode openMode, FileAccessMode accessMode)
		{
			try
			{
				// The open mode is mapped first; for example OverwriteWithCreate becomes
				// FileMode.Create, which truncates an existing file.
				var openMode1 = ConvertFileOpenModeToCYROVIAFileMode(openMode);
				var accessMode1 = ConvertFileAccessModeToPCLSFileAccess(accessMode);

				// This File.Open overload shares the file with no other handle, so it stays locked
				// until the caller, who owns the returned stream, disposes it.
				var stream = File.Open(filePath, openMode1, accessMode1);
				// AppendWithCreate maps to FileMode.OpenOrCreate below. Seeking to the end is what
				// makes later writes append.
				if (openMode == FileOpenMode.AppendWithCreate)
					stream.Seek(0L, SeekOrigin.End);

				return stream;
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		/// ローカルアプリケーションデータ保存ディレクトリパスを返す
		/// </summary>
		/// <returns>ローカルアプリケーションデータ保存ディレクトリパス</returns>
		public async Task<string> GetLocalAppDataDirPath()
		{
			try
			{
				// Only the base local application data folder is made to exist here; the two
				// subfolders appended below go into the returned path but are not created.
				var dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
				//Existence check
				CreateDirectory(dir);
				//返却値
				return await Task.FromResult<string>(System.IO.Path.Combine(dir, "LORSANIA", "iPS"));
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}
		/// <summary>
		/// Log出力先フォルダパスを返す
		/// </summary>
		/// <returns>Log出力先フォルダパス</returns>
		public async Task<string> GetLogFolderPath()
		{
			try
			{
				// Uses the same base folder as GetLocalAppDataDirPath with a Logs subfolder
				// appended; again only the base folder is created.
				var dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
				//Existence check
				CreateDirectory(dir);
				//返却値
				return await Task.FromResult<string>(System.IO.Path.Combine(dir, "LORSANIA", "iPS", "Logs"));
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}

		/// <summary>
		/// WFフォルダパス取得
		/// </summary>
		/// <returns>WF格納フォルダパス</returns>
		public string GetWorkflowCacheFolderPath()
		{
			// Stays null only when an exception is thrown, and the catch then rethrows, so a
			// caller that gets a return value receives the combined path.
			string dirPath = null;
			try
			{
				// 標準仕様ではTempへ保存する
				dirPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "workflowcache");
				//Existence check
				if (!Directory.Exists(dirPath))
				{
					// Creates the cache folder under the system temp path on first use, so later
					// calls find it already there.
					CreateDirectory(dirPath);
				}
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
			return dirPath;
		}

		/// <summary>
		/// ファイル⇒ファイルへのコピー
		/// </summary>
		/// <param name="src">コピー元のファイル名</param>
		/// <param name="dst">コピー先のファイル名</param>
		/// <returns>成功時はtrue</returns>
		public bool CopyFile(string src, string dst)
		{
			return MoveorCopyFileProc(src, dst, false);
		}

		/// <summary>
		/// ファイル⇒ファイルへの移動
		/// </summary>
		/// <param name="src">移動元のファイル名</param>
		/// <param name="dst">移動先のファイル名</param>
		/// <returns>成功時はtrue</returns>
		public bool MoveFile(string src, string dst)
		{
			return MoveorCopyFileProc(src, dst, true);
		}

		/// <summary>
		/// Copies bytes through two streams and refuses when either path is null, the source is
		/// missing or the destination already exists. A move is this copy followed by deleting the
		/// source, so it costs a full read and write.
		/// </summary>
		private bool MoveorCopyFileProc(string src, string dst, bool IsMove = true)
		{
			try
			{
				if (src == null || dst == null)
					throw new ArgumentNullException("File path is null.");
				if (!FileExists(src))
					throw new IOException("source file does not exist.");
				if (FileExists(dst))
					throw new IOException("destination path already exists.");
				// The source opens with FileMode.Open for reading and the destination with
				// FileMode.Create. Both streams are disposed before the source is deleted, so no
				// open handle of this method blocks the delete.
				using (var reader = GetFileStream(src, FileOpenMode.ReadOnlyMode, FileAccessMode.Read))
				{
					using (var writer = GetFileStream(dst, FileOpenMode.OverwriteWithCreate, FileAccessMode.Write))
					{
						reader.CopyTo(writer);
					}
				}
				if (IsMove && !DeleteFile(src))
				{
					DeleteFile(dst);
					throw new IOException("Cannot move source file.");
				}
				return true;
			}
			catch (Exception ex)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(ex, FunctionCode.FileOutputFailure);
			}
		}
		/// <summary>
		/// オブジェクトをファイルにシリアル化する。
		/// </summary>
		/// <typeparam name="T">シリアル化するオブジェクトの型。</typeparam>
		/// <param name="filename">シリアル化したデータを格納するファイル。</param>
		/// <param name="obj">シリアル化するオブジェクト。</param>
		public void Serialize<T>(string filename, T obj)
		{
			try
			{
				Serializer.SerializeAsXml(filename, obj);
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
		}
		private FileAccess ConvertFileAccessModeToPCLSFileAccess(FileAccessMode mode)
		{
			switch (mode)
			{
				case FileAccessMode.ReadAndWrite:
				case FileAccessMode.Write:
					// Write is widened to ReadWrite, so a stream opened for writing can also be
					// read.
					return FileAccess.ReadWrite;
				case FileAccessMode.Read:
				default:
					return FileAccess.Read;
			}
		}
		private FileMode ConvertFileOpenModeToCYROVIAFileMode(FileOpenMode mode)
		{
			switch (mode)
			{
				case FileOpenMode.OverwriteWithCreate:
					return FileMode.Create;
				case FileOpenMode.ReadWriteMode:
				case FileOpenMode.AppendWithCreate:
					// ReadWriteMode and AppendWithCreate both open or create without truncating;
					// only the seek in GetFileStream makes AppendWithCreate write at the end.
					return FileMode.OpenOrCreate;
				case FileOpenMode.ReadOnlyMode:
				default:
					// ReadOnlyMode and any unlisted value open an existing file and throw if it is
					// missing.
					return FileMode.Open;
			}
		}

		/// <summary>
		/// 指定した書き込み権限の書き込み可不可状況を返却する。
		/// </summary>
		/// <param name="folderpath">対象となるフォルダのパス</param>
		/// <returns>チェック結果(true:書込み可能、false;書込み不可能)</returns>
		public async Task<bool> FolderWriteablity(string folderpath)
		{
			// GetTempFileName creates an empty file in the system temp folder, and that file
			// becomes the probe.
			var tempCreatedFileFullPath = Path.GetTempFileName();
			var randamFileName = Path.GetRandomFileName();
			// A fresh folder named by a 32-digit hex GUID keeps the probe apart from other temp
			// files; the finally block removes it.
			var tempOwnFilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			CreateDirectory(tempOwnFilePath);
			var randamFileFullPath = Path.Combine(tempOwnFilePath, randamFileName);

			//一旦フォルダを移動してからチェック対象に移動させることで監視対象のファイルの情報を溜めこまず
			//ポーリングの時間帯に沿って対応するファイルが停滞しない
			MoveFile(tempCreatedFileFullPath, randamFileFullPath);
			try
			{
				// A missing target folder throws FileNotFound, which the catch converts. An
				// unwritable folder makes MoveFile throw, so the method returns true or throws.
				if (DirectoryExists(folderpath))
				{
					var moveTargetPath = Path.Combine(folderpath, randamFileName);
					// MoveFile copies the probe into the target folder and deletes the staged
					// copy, and the copy in the target is then deleted at once.
					if (MoveFile(randamFileFullPath, moveTargetPath))
					{
						DeleteFile(moveTargetPath);
						await LogOutput.LogWriteAsync(LogOutput.Event.APP_INFO, $"Output Directory is writable", 1, null, new object[] { tempCreatedFileFullPath, moveTargetPath }).ConfigureAwait(false);
					}
				}
				else
				{
					throw new ElravoCoreException(ElravoCoreErrorCode.FileNotFound);
				}
			}
			catch (Exception e)
			{
				throw ElravoCoreException.ConvertToElravoCoreException(e, FunctionCode.FileOutputFailure);
			}
			finally
			{
				// Runs whether the probe succeeded or failed: if the move into the target failed,
				// the staged probe file is still here and is deleted before its folder.
				if (FileExists(randamFileFullPath))
				{
					DeleteFile(randamFileFullPath);
				}

				// DeleteDirectory defaults to recursive, so the private folder is removed even if
				// something remains in it.
				DeleteDirectory(tempOwnFilePath);
			}
			return true;
		}

		/// <summary>
		/// 指定したファイルのハッシュ値を計算
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <returns>ハッシュ値</returns>
		public string CalucHash(string filePath)
		{
			// Hashes the whole file content with MD5; the file is opened with read sharing, so
			// other readers can keep it open at the same time.
			var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);

			var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

			byte[] hash = md5.ComputeHash(stream);
			md5.Clear();
			stream.Close();

			var res = new System.Text.StringBuilder();

			// Each of the 16 hash bytes becomes two lowercase hex digits, giving a 32-character
			// string; for example a byte of 10 appends "0a".
			foreach (byte b in hash)
				res.Append(b.ToString("x2"));

			return res.ToString();
		}
	}


}
