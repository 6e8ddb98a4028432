/*
 * Wraps the AppKit open panel to let the user pick files, an application or a folder, and returns
 * plain paths or file and directory objects. A dictionary built in the constructor turns the
 * requested file types into allowed extensions. Each picker configures a fresh panel and runs it
 * modally. It treats a response of 1 as the user confirming. After the panel closes, each picker
 * calls ElravoModalDialogDelegate.OrderWindws(null) so the window order is restored.
 */
using System.Linq;
using System.Collections.Generic;
using System.IO;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using Elravo.Common;
using Elravo.UI.Core;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Mac.Views;


namespace Elravo.UI.Mac.Services
{
	/// <summary>
	/// 外部ファイルオープンサービスクラス。
	/// </summary>
	public class ExternalFileOpenService : IExternalFileOpenService
	{
		/// <summary>
		/// ファイル拡張子フィルタディクショナリ。
		/// </summary>
		Dictionary<FileType, List<string>> fileExtentionFilterDictionary;

		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		public ExternalFileOpenService()
		{
			//ファイル拡張子ディクショナリをセットアップする。
			this.fileExtentionFilterDictionary = new Dictionary<FileType, List<string>>()
			{
				{FileType.Bmp, new List<string>(){"bmp"}},
				{FileType.Jpeg, new List<string>(){"jpg","jpeg"}},
				{FileType.Tiff, new List<string>(){"tif","tiff"}},
				{FileType.Png, new List<string>(){"png"}},
				{FileType.Gif, new List<string>(){"gif"}},
				{FileType.Xps, new List<string>(){"xps"}},
				{FileType.Pdf, new List<string>(){"pdf"}},
				{FileType.MsWord, new List<string>(){"doc","docx"}},
				{FileType.MsExcel, new List<string>(){"xls","xlsx"}},
				{FileType.MsPowerPoint, new List<string>(){"ppt","pptx"}},
				{FileType.Text, new List<string>(){"txt","text"}},
			};
		}


		/// <summary>
		/// ファイルタイプのフィルタ文字配列を取得する。
		/// </summary>
		private string[] GetFilterStringArray(List<FileType> fileTypeList)
		{
			// Extensions are concatenated in request order. For example, [Jpeg, Pdf] yields
			// ["jpg","jpeg","pdf"]. An empty request yields an empty array, and a type listed
			// twice adds its extensions twice.
			var resulList = new List<string>();
			foreach (var fileType in fileTypeList)
			{
				// A type with no dictionary entry adds nothing to the result instead of throwing.
				if (this.fileExtentionFilterDictionary.ContainsKey(fileType))
				{
					resulList.AddRange(this.fileExtentionFilterDictionary[fileType]);
				}
			}

			return resulList.ToArray();
		}
			

		/// <summary>
		/// ファイル一覧を取得する。
		/// </summary>
		public List<string> GetSelectFileList(List<FileType> fileTypeList, bool allowMultiSelection, PrintMode printMode)
		{
			var result = new List<string>();
			var openPanel = NSOpenPanel.OpenPanel;
			openPanel.CanChooseFiles = true;
			openPanel.AllowsMultipleSelection = allowMultiSelection;
			openPanel.CanChooseDirectories = false;
			// Only files with the collected extensions can be selected in the panel.
			openPanel.AllowedFileTypes = GetFilterStringArray(fileTypeList);
			// RunModal returns 1 for the OK button. On cancel the result list stays empty, so
			// callers cannot tell a cancel apart from an empty selection.
			if (openPanel.RunModal() == 1)
			{
				foreach (var selectedFileUrl in openPanel.Urls)
				{
					result.Add(selectedFileUrl.Path);
				}
			}
			// Runs whether the user confirmed or cancelled, because it follows the if block.
			ElravoModalDialogDelegate.OrderWindws(null);

			return result;
		}

		/// <summary>
		/// 選択したアプリケーションのパスを取得する。
		/// </summary>
		public string GetSelectedApplication()
		{
			string result = null;

			var openPanel = NSOpenPanel.OpenPanel;
			openPanel.CanChooseFiles = true;
			openPanel.AllowsMultipleSelection = false;
			openPanel.CanChooseDirectories = false;
			openPanel.CanCreateDirectories = false;

			//アプリケーションフォルダのパスを取得する。
			var applicationDirectories = NSSearchPath.GetDirectories(NSSearchPathDirectory.ApplicationDirectory, NSSearchPathDomain.System, true);
			// Only the first system Applications folder is used as the starting location. When no
			// list is returned, the panel opens at its default location.
			if(applicationDirectories != null)
			{
				//ダイアログを、アプリケーションフォルダに設定する。
				openPanel.DirectoryUrl = new NSUrl(applicationDirectories[0]);
			}

			//ファイルダイアログを表示する。
			if (openPanel.RunModal() == 1)
			{
				// On cancel, result stays null, and null is the return value.
				result = openPanel.Url.Path;
			}

			//表示が終わったので、ファイルダイアログが後ろに隠れないように復帰する。
			ElravoModalDialogDelegate.OrderWindws(null);

			return result;
		}

		/// <summary>
		/// ファイルリストを取得する。
		/// </summary>
		public List<IFile> GetSelectFiles(List<FileType> fileTypeList, bool allowMultiSelection, PrintMode printMode)
		{
			// Each selected path is wrapped in a FileImpl over a FileInfo. A cancelled dialog
			// therefore gives an empty list.
			return GetSelectFileList(fileTypeList, allowMultiSelection, printMode).Select(path => new FileImpl(new FileInfo(path))).ToList<IFile>();
		}

		/// <summary>
		/// ディレクトリリストを取得する。
		/// </summary>
		public FileSystemResult<IDirectory> GetSelectDirectory(string defaultDirectoryPath)
		{
			var openPanel = NSOpenPanel.OpenPanel;
			openPanel.CanChooseFiles = false;
			openPanel.AllowsMultipleSelection = false;
			openPanel.CanChooseDirectories = true;
			openPanel.CanCreateDirectories = true; // Finder で新規作成ボタンを表示する。
			// The explicit conversion wraps the .NET string in an NSString, so the
			// percent-escaping method can be called on it.
			var encodedDefaultDirectoryPath = (NSString)defaultDirectoryPath;
			// The NSUrl string constructor expects URL syntax, so characters such as spaces are
			// escaped first. For example, a space becomes %20.
			encodedDefaultDirectoryPath = encodedDefaultDirectoryPath.CreateStringByAddingPercentEscapes(NSStringEncoding.UTF8); // 途中で見切れないように (Without this, it will be cut in the middle.) 
			openPanel.DirectoryUrl = new NSUrl(encodedDefaultDirectoryPath);
			var result = openPanel.RunModal();

			//表示が終わったので、ファイルダイアログが後ろに隠れないように復帰する。
			ElravoModalDialogDelegate.OrderWindws(null);

			// The window order is restored before this check, so it is restored on both the
			// confirm path and the cancel path.
			if (result == 1)
			{
				try
				{
					// With multiple selection off, the first URL is the single chosen folder.
					return new FileSystemResult<IDirectory>(new DirectoryImpl(new DirectoryInfo(openPanel.Urls.First().Path)));
				}
				catch
				{
					// Any exception while building the directory object is reported as
					// InvalideOperation, not rethrown.
					return new FileSystemResult<IDirectory>(null, FileSystemError.InvalideOperation);
				}
			}
			else
			{
				// ダイヤログでキャンセルボタンを押したときは例外ではなくキャンセルで返却する。
				return new FileSystemResult<IDirectory>(null, FileSystemError.Canceled);
			}
		}

		/// <summary>
		/// 指定された場所に存在する実ディレクトリ操作オブジェクトを返却します。
		/// </summary>
		public IDirectory GetDirectory(string path)
		{
			// Directory.GetParent returns the folder that contains the path. A file path therefore
			// gives the file's folder, and a directory path gives that directory's parent.
			return new DirectoryImpl(Directory.GetParent(path));
		}

		/// <summary>
		/// ファイル操作オブジェクトから、そのファイルが属するディレクトリ操作のオブジェクトを取得する。
		/// </summary>
		public IDirectory GetDirectory(IFile file)
		{
			// The file's own path is passed on, so the result is the folder that holds the file.
			return this.GetDirectory(file.Path);
		}
	}
}
