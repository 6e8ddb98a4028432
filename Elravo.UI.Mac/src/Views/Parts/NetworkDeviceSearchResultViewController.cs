/*
 * Shows the LAN device search results in a table, or an error panel when the view model reports an
 * error. InitializeViews gives the table a delegate and a data source that both read the view
 * model's FoundDeviceInfoCollection directly. It also subscribes a handler that reloads the table
 * whenever that collection changes, keeping the selected row index. The delegate remembers the
 * cell view made for each device so that a later image path change updates that cell without a
 * reload, and it passes selection changes to a callback that sets the view model's
 * SelectedDeviceInfo. OnWindowClose removes the collection handler and the delegate's own event
 * subscriptions.
 */
namespace Elravo.UI.Mac.Views.Parts {
	using System;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;

	using AppKit;

	using Foundation;

	using MvvmCross.Binding.BindingContext;

	using Elravo.UI.Core.DisplayObjects;
	using Elravo.UI.Core.ViewModels;
	using Elravo.UI.Mac.Utils;
	using Elravo.UI.Mac.Views.Base;
    using Elravo.UI.Mac.Views.Converters;
    using Elravo.UI.Mac.Views.Custom;
    using Elravo.UI.Resources.PCL.OEM.Strings;

    /// <summary>
    /// デバイス検索結果画面[LAN] コントローラクラス
    /// </summary>
    [Register("NetworkDeviceSearchResultViewController")]
	public class NetworkDeviceSearchResultViewController : ElravoViewControllerBase {
        /// <summary>検索済みデバイスコレクションにバインディングされたイベント</summary>
        private NotifyCollectionChangedEventHandler collectionChangedEvent;

        #region コンストラクタ

		#region #ctor(NativeHandle)
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="handle">ハンドル</param>
		public NetworkDeviceSearchResultViewController(ObjCRuntime.NativeHandle handle) : base(handle) {
			// Used when a managed wrapper is created for an existing native controller object.
			Initialize();
		}
		#endregion
		#region #ctor(NSCoder)
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="coder">コーダー</param>
		[Export("initWithCoder:")]
		public NetworkDeviceSearchResultViewController(NSCoder coder) : base(coder) {
			// Used when the controller is unarchived from a nib or storyboard.
			Initialize();
		}
		#endregion
		#region #ctor()
		/// <summary>
		/// コントローラクラスのインスタンスを初期化します。
		/// </summary>
		public NetworkDeviceSearchResultViewController() : base("NetworkDeviceSearchResultView", NSBundle.MainBundle) {
			// Loads the "NetworkDeviceSearchResultView" nib from the main bundle.
			Initialize();
		}
		#endregion

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		private void Initialize() {
		}
		#endregion
		#region プロパティ

		/// <summary>画面要素</summary>
		public new NetworkDeviceSearchResultView View {
			get {
				// The cast requires the nib's root view to be a NetworkDeviceSearchResultView; any
				// other view type throws InvalidCastException here.
				return (NetworkDeviceSearchResultView)base.View;
			}
		}

		/// <summary>Viewモデル</summary>
		public new NetworkDeviceSearchResultViewModel ViewModel {
			// The getter casts whatever view model the base class holds, so a view model of
			// another type throws on read.
			get { return (NetworkDeviceSearchResultViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		/// <summary>IsDialogViewController</summary>
		protected override bool IsDialogViewController {
			get {
				// Tells the base controller that this screen is not shown as a dialog.
				return false;
			}
		}

		#endregion
		#region アウトレット

		/// <summary>デバイス一覧スクロール</summary>
		[Outlet]
		private NSScrollView DeviceListScroll { get; set; }

		/// <summary>デバイスリストテーブル</summary>
		[Outlet]
		private NSTableView DeviceListTable { get; set; }

		/// <summary>エラー画像</summary>
		[Outlet]
		private NSImageView ErrorImage { get; set; }

		/// <summary>エラーメッセージ</summary>
		[Outlet]
		private NSTextField ErrorMessage { get; set; }

		/// <summary>エラータイトル</summary>
		[Outlet]
		private NSTextField ErrorTitle { get; set; }

		/// <summary>デバイスなし表示部</summary>
		[Outlet]
		private NSView NoDeviceView { get; set; }

		/// <summary>
		/// アウトレットを解放します。
		/// </summary>
		private void ReleaseDesignerOutlets() {
			// Each outlet is disposed and set to null only when present, so calling this again
			// skips every outlet.
			if (DeviceListScroll != null) {
				DeviceListScroll.Dispose();
				DeviceListScroll = null;
			}
			if (DeviceListTable != null) {
				DeviceListTable.Dispose();
				DeviceListTable = null;
			}
			if (ErrorImage != null) {
				ErrorImage.Dispose();
				ErrorImage = null;
			}
			if (ErrorMessage != null) {
				ErrorMessage.Dispose();
				ErrorMessage = null;
			}
			if (ErrorTitle != null) {
				ErrorTitle.Dispose();
				ErrorTitle = null;
			}
			if (NoDeviceView != null) {
				NoDeviceView.Dispose();
				NoDeviceView = null;
			}
		}

		#endregion
		#region メソッド
		#region 値をバインドする画面要素を初期化します。

		/// <summary>
		/// 値をバインドする画面要素を初期化します。
		/// </summary>
		protected override void InitializeViews() {
			// エラーメッセージ表示部
			this.ErrorImage.Image = NSImage.ImageNamed("deviceselect_no_device_lan");

            // デバイスリストテーブル(Cell情報登録)
            this.DeviceListTable.RegisterNib(new NSNib("DeviceListTableCellView", NSBundle.MainBundle), "Cell");
            // Delegate設定
            this.DeviceListTable.Delegate = new DeviceSearchResultViewTableViewDelegate(this.ViewModel.FoundDeviceInfoCollection,
                () => {
                    // SelectionDidChangeメソッド成功ブロック
                    var index = this.DeviceListTable.SelectedRow;
                    // NSTableView reports -1 when no row is selected, and that case clears the
                    // view model's selection.
                    if (index >= 0) {
                        // The row index is used directly as a collection index because the data
                        // source and the delegate read the same collection in the same order;
                        // selecting the third row gives index 2 and collection[2].
                        var item = this.ViewModel.FoundDeviceInfoCollection[(int)index];
                        this.ViewModel.SelectedDeviceInfo = item;
                    } else {
                        this.ViewModel.SelectedDeviceInfo = null;
                    }
                });
            // DataSource設定
            this.DeviceListTable.DataSource = new DeviceSearchResultViewTableViewDataSource(this.ViewModel.FoundDeviceInfoCollection);

            // 検索済みデバイスコレクションにバインディング。
            this.collectionChangedEvent = (object sender, NotifyCollectionChangedEventArgs e) => {
                // 要素数変更時、テーブルビューを再読み込みする
                var selectedIndex = this.DeviceListTable.SelectedRow;
                // The selected row index is read before ReloadData and restored by position
                // afterwards: if row 2 was selected, row 2 is selected again, whichever device now
                // sits there.
                this.DeviceListTable.ReloadData();
                if (selectedIndex >= 0) {
                    // Passing false replaces any existing selection instead of extending it.
                    this.DeviceListTable.SelectRow(selectedIndex, false);
                }
            };
            // The handler is kept in a field because removal in OnWindowClose needs this same
            // delegate instance; a new lambda would not match it.
            this.ViewModel.FoundDeviceInfoCollection.CollectionChanged += this.collectionChangedEvent;
        }

		#endregion
		#region 値をバインドします。

		/// <summary>
		/// 値をバインドします。
		/// </summary>
		protected override void SetBindings() {
			// The set binds this controller's views to the NetworkDeviceSearchResultViewModel
			// properties; none of the bindings take effect until Apply is called.
			var set = this.CreateBindingSet<NetworkDeviceSearchResultViewController, NetworkDeviceSearchResultViewModel>();
			// デバイス一覧スクロール
			set.Bind(this.DeviceListScroll).For(v => v.Hidden).To(vm => vm.HasError);
			// エラーメッセージ表示部：エラータイトル
			set.Bind(this.ErrorTitle).For(v => v.StringValue).To(vm => vm.ErrorTitle);
			// エラーメッセージ表示部：エラーメッセージ
			set.Bind(this.ErrorMessage).For(v => v.StringValue).To(vm => vm.ErrorMessage);

			// These four error elements get their Hidden value from HasError through
			// InvertBoolConverter, while DeviceListScroll above binds Hidden to HasError with no
			// conversion, so the list and the error elements follow the same flag.
			set.Bind(this.ErrorTitle).For(v => v.Hidden).To(vm => vm.HasError).WithConversion(new InvertBoolConverter());
			set.Bind(this.ErrorMessage).For(v => v.Hidden).To(vm => vm.HasError).WithConversion(new InvertBoolConverter());
			set.Bind(this.ErrorImage).For(v => v.Hidden).To(vm => vm.HasError).WithConversion(new InvertBoolConverter());
			set.Bind(this.NoDeviceView).For(v => v.Hidden).To(vm => vm.HasError).WithConversion(new InvertBoolConverter());

			// Activates every binding declared above.
			set.Apply();
		}

		/// <summary>
		/// ウィンドウを閉じた時に呼ばれるメソッドです。
		/// </summary>
		protected override void OnWindowClose() {
            // The base close handling runs first, and the subscriptions are removed after it.
            base.OnWindowClose();
            // The field is set only in InitializeViews, so if that never ran there is nothing to
            // remove and the delegate is not touched.
            if (this.collectionChangedEvent != null) {
                this.ViewModel.FoundDeviceInfoCollection.CollectionChanged -= this.collectionChangedEvent;
                // The delegate is found again through the table, the only place the controller
                // keeps it; RemoveEvents undoes its subscriptions to the collection and to each
                // device.
                var deviceSearchResultViewTableViewDelegate = this.DeviceListTable.Delegate as DeviceSearchResultViewTableViewDelegate;
                if (deviceSearchResultViewTableViewDelegate != null) {
                    deviceSearchResultViewTableViewDelegate.RemoveEvents();
                }
            }
        }
        #endregion

        #endregion

        #region inner class

        #region DeviceSearchResultViewTableViewDelegate

        /// <summary>
        /// デバイス検索結果画面用のNSTableViewDelegate(プリンタ検索リストのDelegateクラス)
        /// </summary>
        public class DeviceSearchResultViewTableViewDelegate : NSTableViewDelegate {

            /// <summary>検索でヒットしたデバイスのリスト</summary>
            private ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection;

            /// <summary>オブジェクト(NetworkDeviceSearchResultViewController)に設定してある変更時のAction</summary>
            private Action selectionDidChange;

            /// <summary>ロックオブジェクト</summary>
            private object lockObj = new object();

            /// <summary>検索済みのDiaplayObjectから生成したCellViewを登録するのに使う辞書</summary>
            private readonly Dictionary<FoundDeviceInfoDisplayObject, DeviceListTableCellView> cellDictionary = new Dictionary<FoundDeviceInfoDisplayObject, DeviceListTableCellView>();

            /// <summary>コンストラクタ</summary>
            public DeviceSearchResultViewTableViewDelegate(ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection, Action selectionDidChange) {
                // The delegate keeps the same collection object as the view model, not a copy.
                this.foundDeviceCollection = foundDeviceCollection;
                this.foundDeviceCollection.CollectionChanged += this.FoundDeviceCollection_CollectionChanged;
                // Devices already in the collection are subscribed here; later additions are
                // subscribed by FoundDeviceCollection_CollectionChanged.
                foreach (FoundDeviceInfoDisplayObject foundInfo in this.foundDeviceCollection) {
                    foundInfo.PropertyChanged += this.FoundDeviceInfoDisplayObj_PropertyChanged;
                }
                this.selectionDidChange = selectionDidChange;
            }

            /// <summary>FoundDeviceCollectionのコレクションチェンジイベントに行う処理</summary>
            /// <param name="sender">イベント発生オブジェクト</param>
            /// <param name="e">イベント引数</param>
            private void FoundDeviceCollection_CollectionChanged(object sender,  NotifyCollectionChangedEventArgs e) {
                // Only Add actions subscribe new items; Remove, Replace, Move and Reset leave the
                // subscriptions unchanged here.
                if (e.Action != NotifyCollectionChangedAction.Add) {
                    return;
                }
                foreach (FoundDeviceInfoDisplayObject foundInfo in e.NewItems) {
                    foundInfo.PropertyChanged += this.FoundDeviceInfoDisplayObj_PropertyChanged;
                }
            }

            /// <summary>FoundDeviceInfoDisplayObjのプロパティ変更イベントに行う処理</summary>
            /// <param name="sender">イベント発生オブジェクト</param>
            /// <param name="e">イベント引数</param>
            private void FoundDeviceInfoDisplayObj_PropertyChanged(object sender, PropertyChangedEventArgs e) {
                // Only DeviceImagePath changes are handled, and a null or empty path returns
                // early, so the cell keeps the image it already shows, such as the default icon.
                if (e.PropertyName == nameof(FoundDeviceInfoDisplayObject.DeviceImagePath)) {
                    FoundDeviceInfoDisplayObject displayObject = sender as FoundDeviceInfoDisplayObject;
                    if (String.IsNullOrEmpty(displayObject.DeviceImagePath)) {
                        return;
                    }
                    // The lock guards cellDictionary, which GetViewForItem also writes under the
                    // same lock object.
                    lock (this.lockObj) {
                        DeviceListTableCellView cellView;
                        // Only devices whose cell has already been made are updated; a device
                        // without a cell picks up its path when GetViewForItem builds its row.
                        if (this.cellDictionary.TryGetValue(displayObject, out cellView)) {
                            cellView.DeviceImagePath = displayObject.DeviceImagePath;
                        }
                    }
                }
            }

            /// <summary>登録済みのイベントを全て解除する</summary>
            public void RemoveEvents() {
                // Removes the subscriptions made in the constructor and in the Add handler from
                // every item still in the collection.
                this.foundDeviceCollection.CollectionChanged -= this.FoundDeviceCollection_CollectionChanged;
                foreach (FoundDeviceInfoDisplayObject foundInfo in this.foundDeviceCollection) {
                    foundInfo.PropertyChanged -= this.FoundDeviceInfoDisplayObj_PropertyChanged;
                }
            }

            /// <summary>選択が変更された時に呼ばれます。</summary>
            /// <param name="notification">通知</param>
            [Export("tableViewSelectionDidChange:")]
            public override void SelectionDidChange(NSNotification notification) {
                // Runs the controller's callback, which reads the table's SelectedRow and updates
                // the view model.
                this.selectionDidChange.Invoke();
            }

            /// <summary>テーブルビューに対して表示設定を行います。</summary>
            [Export("tableView:viewForTableColumn:row:")]
            public override NSView GetViewForItem(NSTableView tableView, NSTableColumn tableColumn, nint row) {
                // ToList copies the collection on every call, so the row is looked up in a
                // snapshot taken at that moment.
                var foundDeviceList = this.foundDeviceCollection.ToList();
                var displayObject = foundDeviceList[(int)row];

                // カラムの値設定
                if (tableColumn.Identifier == "DeviceListColumn") {
                    // "Cell" is the identifier registered with the DeviceListTableCellView nib in
                    // InitializeViews.
                    var view = tableView.MakeView("Cell", this) as DeviceListTableCellView;
                    lock (this.lockObj) {
                        // Recording the cell for each device lets a later image path change reach
                        // it; a newer cell for the same device replaces the older entry.
                        this.cellDictionary[displayObject] = view;
                    }

                    // 選択肢列のデバイス名
                    if (displayObject.IsSupportedDevice) {
                        // サポート対象デバイスのみ表示するアイコン
                        var imagePath = displayObject.DeviceImagePath;
                        // A supported device with no image path gets the bundled general printer
                        // icon, a supported device with a path keeps that path, and an unsupported
                        // device gets a null path and so no icon.
                        if (String.IsNullOrEmpty(displayObject.DeviceImagePath)) {
                            // アイコンがない時はデフォルトアイコン
                            view.DeviceImagePath = BundleResourceUtils.PngPath("deviceselect_status_general_printer", "Image/15_DeviceSelect/png");
                        } else {
                            // 取得済みの画像。
                            view.DeviceImagePath = imagePath;
                        }

                    } else {
                        // サポート対象デバイス以外はアイコンなし
                        view.DeviceImagePath = null;
                    }
                    // デバイス名
                    view.DeviceName = this.GetDeviceNameString(displayObject);
                    // デバイス情報
                    view.DeviceInfo = this.GetDeviceInfoString(displayObject);
                    // Passes the selected and supported flags to the cell so it can style itself
                    // to match.
                    view.ConfigureDisplay(displayObject.IsSelectedDevice, displayObject.IsSupportedDevice);

                    return view;
                }
                // Any column other than "DeviceListColumn" gets an empty cell view.
                return new NSTableCellView();
            }

            /// <summary>
            /// 検索でヒットしたデバイスのリストに表示される表示デバイス名を取得します。
            /// </summary>
            /// <param name="displayObject">デバイスデータ</param>
            /// <returns>表示デバイス名テキスト</returns>
            private string GetDeviceNameString(FoundDeviceInfoDisplayObject displayObject) {
                // A device named "Printer A" that is the selected device yields "Printer A", one
                // space, then the DEV_SELECT_DEVICE_SELECTED resource text; an unselected device
                // yields only its name.
                var nameTxt = new StringBuilder();
                nameTxt.Append(displayObject.DeviceName);
                if (displayObject.IsSelectedDevice) {
                    nameTxt.Append(" ");
                    nameTxt.Append(Resources.DEV_SELECT_DEVICE_SELECTED);
                }
                return nameTxt.ToString();
            }

            /// <summary>
            /// 検索でヒットしたデバイスのリストに表示される表示デバイス情報を取得します。
            /// </summary>
            /// <param name="displayObject">デバイスデータ</param>
            /// <returns>デバイス情報テキスト</returns>
            private string GetDeviceInfoString(FoundDeviceInfoDisplayObject displayObject) {
                // Joins the description and the connection location with two spaces, so "Model X"
                // and "Office" give "Model X  Office".
                var infoString = new StringBuilder();
                infoString.Append(displayObject.DeviceDescription);
                infoString.Append("  ");
                infoString.Append(displayObject.DeviceInfo.ConnectionInfo.Location);
                return infoString.ToString();
            }
        }
        #endregion

        #region DeviceSearchResultViewTableViewDataSource

        /// <summary>
        /// デバイス検索結果画面用のNSTableViewDataSource(プリンタ検索リストのDataSourceクラス)
        /// </summary>
        public class DeviceSearchResultViewTableViewDataSource : NSTableViewDataSource {

            /// <summary>
            /// 検索でヒットしたデバイスのリスト
            /// </summary>
            private ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection;

            /// <summary>コンストラクタ</summary>
            public DeviceSearchResultViewTableViewDataSource(ObservableCollection<FoundDeviceInfoDisplayObject> foundDeviceCollection) {
                // Only the reference is stored, so the row count reported after each ReloadData
                // follows the collection's current size.
                this.foundDeviceCollection = foundDeviceCollection;
            }

            /// <summary>行数を指定します。</summary>
            [Export("numberOfRowsInTableView:")]
            public override nint GetRowCount(NSTableView tableView) {
                // リストアイテム数
                return this.foundDeviceCollection.ToList().Count;
            }
        }

        #endregion

        #endregion
    }
}
