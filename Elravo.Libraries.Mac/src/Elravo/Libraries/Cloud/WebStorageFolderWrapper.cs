/*
 * Wraps a storage-service folder so callers can upload a local file into it or open it in a
 * browser, with every outcome reported as an ElravoErrorInfo. Upload first builds the metadata:
 * the file name plus a MIME type looked up from the lower-cased extension. It then opens the file
 * read-only and streams it to the folder. Instances can only be created inside this assembly,
 * through the internal constructor, which keeps the given folder for all later calls.
 */
using Elravo.Common.Error;
using Elravo.Libraries.Common.Cloud;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using WebStorageService;

namespace Elravo.Libraries.Cloud
{
	public class WebStorageFolderWrapper : IWebStorageFolderWrapper
	{
		/// <summary>
		/// webのストレージサービスが返すフォルダ名
		/// </summary>
		public string Name => webStorageFolder.Name;
		public string ID => webStorageFolder.ID;

		private readonly IWebStorageFolder webStorageFolder;

		/// <summary>
		/// Keys are lower-case and include the leading dot, matching what CreateMetaData passes in
		/// after ToLower.
		/// </summary>
		private static readonly Dictionary<string, string> ExtensionToMimeTypeDic = new Dictionary<string, string>()
		{
			{ ".jpeg", "image/jpeg" },
			{ ".jpg", "image/jpeg" },
			{ ".png", "image/png" },
			{ ".pdf", "application/pdf" },
			{ ".tif", "image/tiff" },
			{ ".tiff", "image/tiff" },
			{ ".bmp", "image/bmp" },
			{ ".txt", "text/plain" },
			{ ".rtf", "application/rtf" },
		};

		internal WebStorageFolderWrapper(IWebStorageFolder webStorageFolder)
		{
			this.webStorageFolder = webStorageFolder;
		}

		/// <summary>
		/// ファイルをアップロードするメソッド
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public async Task<ElravoErrorInfo> Upload(string filePath, CancellationToken token)
		{
			try
			{
				var meta = CreateMetaData(filePath);

				// The stream is disposed only after the awaited upload finishes, because the
				// return sits inside the using block.
				using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
				{
					var uploadResult = await webStorageFolder.UploadFrom(stream, meta, token);
					return uploadResult.ConvertToElravoErrorInfo();
				}
			}
			catch (Exception ex)
			{
				// Any exception raised above is caught here and reported as the generic
				// WebStorageService_Error, including one thrown while opening the file.
				return new ElravoErrorInfo(new ElravoCoreException(ex, ElravoCoreErrorCode.WebStorageService_Error));
			}
		}

		/// <summary>
		/// アップロードで必要となるメタデータを作成
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static MetaData CreateMetaData(string filePath)
		{
			var meta = new MetaData();
			meta.FileName = Path.GetFileName(filePath);
			// For example, "Scan.PDF" gives ".pdf" and so "application/pdf", while "notes.doc", or
			// a name with no extension (which gives ""), falls through to
			// "application/octet-stream".
			meta.MimeType = ConvertToMimeType(Path.GetExtension(filePath).ToLower());
			return meta;
		}

		/// <summary>
		/// ディレクトリをブラウザで開く
		/// </summary>
		/// <returns></returns>
		public async Task<ElravoErrorInfo> OpenPage()
		{
			var result = await webStorageFolder.OpenPage().ConfigureAwait(false);
			return result.ConvertToElravoErrorInfo();
		}

		/// <summary>
		/// 拡張子からMimeTypeに変換
		/// 拡張子の存在チェックが必要なのでここでやる
		/// </summary>
		/// <param name="extension"></param>
		/// <returns></returns>
		private static string ConvertToMimeType(string extension)
		{
			// Extensions missing from the table get the generic binary type instead of failing the
			// upload.
			if (!ExtensionToMimeTypeDic.TryGetValue(extension, out var mimeTupe))
				return "application/octet-stream";

			return mimeTupe;
		}
	}
}
