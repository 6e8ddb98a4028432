/*
 * View model for a shortcut list that holds folder shortcuts for the given print source followed
 * by drive shortcuts. Selections arrive through SelectItemCommand or UpdateSelectItem, and both go
 * through the SelectedShortcutInfo setter, which checks them first. It ignores a shortcut with the
 * same path as the current one. It rejects a drive that is not ready, or a folder whose
 * subdirectories cannot be enumerated, by showing an error dialog. An accepted non-null selection
 * is stored, announced as a ShortcutSelectionMessage through the MvvmCross messenger and raised as
 * a property change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.Common.Log;
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels
{
	/// <summary>
	/// ショートカットリストのビューモデルです。
	/// </summary>
	public class ShortcutListViewModel : MvxViewModel
	{
		private readonly IShortcutListService shortcutListService;
		private readonly PrintSource printSource;
		private readonly IFileService fileService;
		/// <summary>
		/// Created on the first error and shared by both error methods after that.
		/// </summary>
		private ErrorDialogManager errorDialogManager;
		private readonly IFileVisitService fileVisitService;

		/// <summary>
		/// ショートカットリストを取得します。
		/// </summary>
		public ObservableCollection<ShortcutInfo> ShortcutFolderInfoCollection { get; private set; }

		private ShortcutInfo selectedShortcutInfo;
		/// <summary>
		/// 選択されているショートカットを設定、取得します。
		/// </summary>
		public ShortcutInfo SelectedShortcutInfo
		{
			get
			{
				return this.selectedShortcutInfo;
			}
			set
			{
				// 選択されているショートカットと同じ場合は以降の処理を行わず終了する
				if (selectedShortcutInfo != null && value != null && this.selectedShortcutInfo.Directory.Path.Equals(value.Directory.Path))
				{
					return;
				}

				// ドライブの場合、設定しようとしているドライブがIsReadyでなければダイアログを表示して選択済みのアイテムに戻す
				if (value != null && this.fileService.IsDrive(value.Directory) && !this.fileService.IsReadyDrive(value.Directory))
				{
					// A rejected value leaves the stored selection unchanged and raises no
					// property change.
					this.ShowError(DriveError.IsNotReady);
					return;
				}

				// 選択しようとするフォルダを読み取るのに失敗したら選択をキャンセルし、反映しているメッセージを表示する
				if (value != null)
				{
					// The enumeration only checks that the folder can be read; the directory list
					// itself is discarded.
					FileSystemResult<IEnumerable<IDirectory>> res = this.fileVisitService.EnumerateDirectories(value.Directory);
					if (res.Error != FileSystemError.Success)
					{
						this.ShowReadError(res.Error);
						return;
					}
				}

				this.selectedShortcutInfo = value;

				// Setting null clears the selection and raises the property change but publishes
				// no message.
				if (value != null)
				{
					this.PublishMessage(new ShortcutSelectionMessage(this, value));
				}
				RaisePropertyChanged(() => SelectedShortcutInfo);
			}
		}

		private ElravoMvxCommand<ShortcutInfo> selectItemCommand;
		public ElravoMvxCommand<ShortcutInfo> SelectItemCommand
		{
			get
			{
				return this.selectItemCommand ?? (this.selectItemCommand = new ElravoMvxCommand<ShortcutInfo>(async (info) =>
				 {
					 await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
					 this.SelectItem(info);
				 }));
			}
		}

		/// <summary>
		/// ショートカットリストのビューモデルを初期化します。
		/// </summary>
		/// <param name="shortcutListService"><see cref="ShortcutInfo"/>を扱うリストを定義している<see cref="IShortcutListService"/>を指定します。</param>
		/// <param name="printSource">印刷対象が何であるかを示す<see cref="PrintSource"/>を指定します。</param>
		public ShortcutListViewModel(IShortcutListService shortcutListService, PrintSource printSource)
		{
			this.shortcutListService = shortcutListService;
			this.printSource = printSource;
			// Runs before the file services are resolved; it uses only the shortcut list service,
			// and no selection can be made until the constructor finishes.
			this.InitializeShortcutCollection();

			this.fileService = Mvx.Resolve<IFileService>();
			this.fileVisitService = Mvx.Resolve<IFileVisitService>();
		}

		/// <summary>
		/// ショートカットの一覧を初期化します。
		/// </summary>
		private void InitializeShortcutCollection()
		{
			// Folders come first and drives are appended after them, so list order is folders,
			// then drives.
			var folder = new ObservableCollection<ShortcutInfo>(this.shortcutListService.GetShortcutFolderList(this.printSource));

			var drive = new ObservableCollection<ShortcutInfo>(this.shortcutListService.GetShortcutDriveList());
			foreach (ShortcutInfo item in drive)
			{
				folder.Add(item);
			}
			this.ShortcutFolderInfoCollection = folder;
		}

		/// <summary>
		/// 渡された<see cref="ShortcutInfo"/>を選択済みにします。
		/// </summary>
		/// <param name="shortcutInfo"><see cref="ShortcutInfo"/>を指定します。</param>
		private void SelectItem(ShortcutInfo shortcutInfo)
		{
			this.SelectedShortcutInfo = shortcutInfo;
		}

		/// <summary>
		/// 渡されたパスを元にショートカットを検索し、該当したものを選択済みにします。
		/// </summary>
		/// <param name="path">検索するパスを指定します。</param>
		public void UpdateSelectItem(string path)
		{
			// Looks for the first shortcut whose path is equal to the argument under ordinal
			// string equality. If none matches, for example a path below a shortcut folder, the
			// selection is cleared. A match still goes through the setter's drive and read checks.
			var result = this.ShortcutFolderInfoCollection.Where((e) => e.Directory.Path == path).FirstOrDefault();
			if (result != null)
			{
				this.SelectedShortcutInfo = result;
			}
			else
			{
				this.SelectedShortcutInfo = null;
			}
		}

		/// <summary>
		/// メッセージの送信を行います。
		/// </summary>
		/// <param name="message">送信するメッセージを指定します。</param>
		private void PublishMessage(MvxMessage message)
		{
			Mvx.Resolve<IMvxMessenger>().Publish(message);
		}

		/// <summary>
		/// エラーメッセージを表示します。
		/// </summary>
		/// <param name="driveError">エラーメッセージの種別を指定します。</param>
		private void ShowError(DriveError driveError)
		{
			IErrorMessageService serviceMessage = Mvx.Resolve<IErrorMessageService>();
			ErrorInfo error = serviceMessage.GetErrorInfo(driveError);

			this.errorDialogManager = this.errorDialogManager ?? new ErrorDialogManager();
			this.errorDialogManager.ShowError(error);
		}

		/// <summary>
		/// エラーを表示します。
		/// </summary>
		/// <param name="error">表示するエラーを指定します。</param>
		private void ShowReadError(FileSystemError error)
		{
			this.errorDialogManager = this.errorDialogManager ?? new ErrorDialogManager();
			this.errorDialogManager.ShowReadError(error);
		}
	}
}
