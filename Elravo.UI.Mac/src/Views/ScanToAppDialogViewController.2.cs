/*
 * Runs the macOS "scan to app" dialog. It fills a file-type pop-up and an application collection
 * view from ScanToAppDialogViewModel, and binds labels, buttons and visibility to the view model
 * with MvvmCross. The controller subscribes to the view model's change events when the view first
 * appears and unsubscribes when the window closes. Additions to AppCollection are mirrored into
 * AppItemArray, an NSMutableArray that is exposed to Objective-C. The selected application and the
 * selected file-type index are synchronized in both directions between the view model and the
 * controls.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

using AppKit;
using Foundation;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform.Core;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Views
{
  /// <summary>
  /// ScanToApp ダイアログのコントローラクラス
  /// </summary>
  [Register(nameof(ScanToAppDialogViewController))]
  public class ScanToAppDialogViewController : ElravoViewControllerBase
  {

    /// <summary>
    /// アプリケーション一覧のデータ
    /// </summary>
    private NSMutableArray<AppItemDisplayInfo> appItemArray;

    #region Constructors
    // Called when created from unmanaged code
    public ScanToAppDialogViewController(IntPtr handle)
        : base(handle)
    {
      Initialize();
    }

    // Called when created directly from a XIB file
    [Export("initWithCoder:")]
    public ScanToAppDialogViewController(NSCoder coder)
        : base(coder)
    {
      Initialize();
    }

    // Call to load from the XIB/NIB file
    public ScanToAppDialogViewController()
        : base(nameof(ScanToAppDialogView), NSBundle.MainBundle)
    {
      // Loads the nib named after ScanToAppDialogView from the main bundle.
      Initialize();
    }

    /// <summary>
    /// 初期化を行う
    /// </summary>
    private void Initialize()
    {
    }

    #endregion

    #region プロパティ
    /// <summary>
    /// ビューのプロパティ
    /// </summary>
    public new ScanToAppDialogView View
    {
      // The cast throws if the loaded view is not a ScanToAppDialogView.
      get { return (ScanToAppDialogView)base.View; }
    }

    /// <summary>
    /// ビューのデータコンテキストのプロパティ
    /// </summary>
    public new ScanToAppDialogViewModel ViewModel
    {
      get => (ScanToAppDialogViewModel)base.ViewModel;
      set => base.ViewModel = value;
    }

    /// <summary>
    /// モード付きダイアログのフラグ
    /// </summary>
    protected override bool IsDialogViewController
    {
      // Tells the base class that this controller runs as a modal dialog.
      get { return true; }
    }

    #endregion

    #region メソッド
    /// <summary>
    /// 初回の外部からの初期化を行う
    /// </summary>
    protected override void OnViewAppearAtFirstTime()
    {
      base.OnViewAppearAtFirstTime();

      // These subscriptions are paired one to one with the unsubscriptions in OnWindowClose. A
      // handler added here without a matching removal there would keep this controller attached to
      // the view model after the window closes.
      ViewModel.PropertyChanged += ViewModel_PropertyChanged;

      (ViewModel.AppCollection as ObservableCollection<OpenApplicationDisplayObject>).CollectionChanged +=
        AppCollection_CollectionChanged;

      // プロパティ変更時の処理を追加する
      ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;

      // フォーカスを設定する
      View.Window.MakeFirstResponder(View);
    }

    /// <summary>
    /// ウィンドウクローズ時の処理を行う
    /// </summary>
    protected override void OnWindowClose()
    {
      // Removes the same three handlers added in OnViewAppearAtFirstTime. The cast means
      // AppCollection must be an ObservableCollection<OpenApplicationDisplayObject>, otherwise the
      // access throws NullReferenceException.
      base.OnWindowClose();

      // プロパティ変更時の処理を解除する
      ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

      (ViewModel.AppCollection as ObservableCollection<OpenApplicationDisplayObject>).CollectionChanged -=
        AppCollection_CollectionChanged;

      // プロパティ変更時の処理を解除する
      ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
    }


    /// <summary>
    /// 画面部品を初期化する
    /// </summary>
    protected override void InitializeViews()
    {
      // コントロールのタイトルを設定する
      FileTypeLabel.StringValue = Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;
      OptionButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;

      ApplicationNameLabel.StringValue = Resources.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;
      OpenOtherAppButton.Title = Resources.SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION;
      DefaultButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
      CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
      OpenButton.Title = Resources.APP_OPEN_FUNCTION;

      // This label shows the SetOptions text bound in SetBindings, drawn in the error color.
      FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);

      // ファイル種別一覧を作成する
      FileTypePopUp.RemoveAllItems();

      // Items are added in collection order, so a pop-up index equals a FileTypeCollection index.
      // That is why SelectedFileTypeIndex can be passed straight to SelectItem here and written
      // back in ChangeFileType.
      foreach (var item in ViewModel.FileSaveSettingViewModel.FileTypeCollection)
      {
        // ビューに項目を追加する。
        FileTypePopUp.AddItem(item.DisplayName);
      }

      FileTypePopUp.SelectItem(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);

      // If SelectedApp is not in the list, selection falls back to the first item. For example,
      // with three apps and SelectedApp at position 2, index 2 is selected; with SelectedApp
      // absent, index 0 is selected. An empty collection gets an empty array and no selection.
      if (ViewModel.AppCollection.Count > 0)
      {
        // ObservableCollectionをObjective-Cで使用するNSArrayに変換する。
        AppItemArray = ConvertToNSMutableArray(ViewModel.AppCollection);

        // アプリケーションのインデックスを作成する
        AppCollectionView.SelectionIndexes = GetCurrentIndexSet(ViewModel) ?? new NSIndexSet(0);
      }
      else
      {
        AppItemArray = new NSMutableArray<AppItemDisplayInfo>();
      }

      // The no-app label text is set once here; its visibility comes from the binding in
      // SetBindings.
      NoAppLabel.StringValue = Resources.SCN_NO_APPLICATION_MESSAGE;
    }

    /// <summary>
    /// バインドを行う
    /// </summary>
    protected override void SetBindings()
    {
      // None of these bindings take effect until set.Apply() runs at the end of this method.
      var set = this.CreateBindingSet<ScanToAppDialogViewController, ScanToAppDialogViewModel>();

      // ファイル種別選択欄関連のバインド
#pragma warning disable IDE0055
      set.Bind(FileTypeMessageLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.SetOptions);

      // ファイル種別項目選択欄関連のバインド
      set.Bind(OptionButton)
          .For("Activated")
          .To(vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);

      // The option button is hidden when file-type options are not available, because the
      // availability flag is inverted before it reaches Hidden.
      set.Bind(OptionButton)
          .For(v => v.Hidden)
          .To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility)
          .WithConversion(new InvertBoolConverter());


      // アプリケーションのリスト表示のバインド
      set.Bind(AppScrollView)
          .For(v => v.Hidden)
          .To(vm => vm.AppCollection.Count)
          .WithConversion(new AppListVisibleConverter());

      // アプリケーション一覧がない場合に表示のバインド
      set.Bind(NoAppLabel)
          .For(v => v.Hidden)
          .To(vm => vm.AppCollection.Count)
          .WithConversion(new AppListHiddenConverter());

      // アプリケーション一覧がない場合の囲みのバインド
      set.Bind(NoAppBox)
          .For(v => v.Hidden)
          .To(vm => vm.AppCollection.Count)
          .WithConversion(new AppListHiddenConverter());


      // 他のアプリで開くボタンのバインド
      set.Bind(OpenOtherAppButton)
          .For("Activated")
          .To(vm => vm.OtherApplicationCommand);

      // デフォルト設定に戻すボタンのバインド
      set.Bind(DefaultButton)
          .For("Activated")
          .To(vm => vm.SetToDefaultCommand);

      // キャンセルボタンのバインド
      set.Bind(CancelButton)
          .For("Activated")
          .To(vm => vm.CancelCommand);

      // 開くボタンのバインド
      set.Bind(OpenButton)
          .For("Activated")
          .To(vm => vm.OpenCommand);

      // The Open button is enabled only while OpenCommand reports itself executable.
      set.Bind(OpenButton)
          .For(v => v.Enabled)
          .To(vm => vm.OpenCommand.Executable);

#pragma warning restore
      set.Apply();
    }

    /// <summary>
    /// 現在のインデックスセット情報を取得します。
    /// </summary>
    /// <param name="vm">ビューモデル</param>
    /// <returns>現在のインデックスセット情報</returns>
    public static NSIndexSet GetCurrentIndexSet(ScanToAppDialogViewModel vm)
    {
      // Returns a single-index set at SelectedApp's position in AppCollection, or null when
      // SelectedApp is not in it. AppItemArray is built in the same order, so the index also
      // addresses the collection view's items.
      if (vm.AppCollection.Contains(vm.SelectedApp))
      {
        return new NSIndexSet(vm.AppCollection.IndexOf(vm.SelectedApp));
      }

      return null;
    }

    /// <summary>
    /// ビューモデルの変更時プロパティ
    /// </summary>
    private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only SelectedApp changes are handled. If the new app is not in the collection, the current
      // view selection is left as it is.
      if (e.PropertyName == "SelectedApp")
      {
        var currentIndexSet = GetCurrentIndexSet(ViewModel);

        if ((currentIndexSet != null) &&
            (AppCollectionView.SelectionIndexes != currentIndexSet))
        {
          // コレクションに存在する場合は、アプリケーションを選択する。
          AppCollectionView.SelectionIndexes = currentIndexSet;
        }
      }
    }

    /// <summary>
    /// コレクション変更時プロパティ
    /// </summary>
    private void AppCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // WillChangeValue and DidChangeValue bracket the whole mutation, so key-value observers of
      // AppItemArray see one change per collection event.
      WillChangeValue(nameof(AppItemArray));

      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          // A NewStartingIndex of -1 becomes a very large value under the nuint cast below, so
          // those items are appended.
          var index = (nint)e.NewStartingIndex;

          foreach (OpenApplicationDisplayObject newItem in e.NewItems)
          {
            var newItemInfo = new AppItemDisplayInfo(newItem);

            // Consecutive new items go to consecutive slots. For example, with 3 existing items
            // and two items added at index 1, they land at 1 and 2. With a start index of 3 or
            // more, each item is appended.
            if ((nuint)index < appItemArray.Count)
            {
              appItemArray.Insert(newItemInfo, index);
            }
            else
            {
              appItemArray.Add(newItemInfo);
            }
            index++;
          }
          break;
        // Reset clears the mirrored array; the null-conditional skips the clear when no array has
        // been assigned yet.
        case NotifyCollectionChangedAction.Reset:
          appItemArray?.RemoveAllObjects();
          break;
        default:
          // Remove, Replace and Move are not mirrored; each of them throws here.
          throw new NotImplementedException("Unexpected NotifyCollectionChangedAction: " + e.Action);
      }

      DidChangeValue(nameof(AppItemArray));
    }

    /// <summary>
    /// ファイル種別情報コントロール変更時プロパティ
    /// </summary>
    private void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Moves the pop-up to the view model's file-type index. The selection is changed only when
      // the two differ, so a value that came from the pop-up is not set back on it.
      if (e.PropertyName == "SelectedFileTypeIndex")
      {
          var selectedFileTypeIndex = ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;

          if (FileTypePopUp.IndexOfSelectedItem != selectedFileTypeIndex)
          {
              FileTypePopUp.SelectItem(selectedFileTypeIndex);
          }
      }
    }
    
    /// <summary>
    /// ObservableCollectionからNSMutableArrayに変換する
    /// </summary>
    /// <param name="collection">変換するObservableCollection</param>
    /// <returns>変換したNSMutableArray</returns>
    private NSMutableArray<AppItemDisplayInfo> ConvertToNSMutableArray(
      ObservableCollection<OpenApplicationDisplayObject> collection)
    {
      // Each display object is wrapped in a new AppItemDisplayInfo in collection order, keeping
      // array positions aligned with AppCollection positions.
      var convArray = new NSMutableArray<AppItemDisplayInfo>();

      // ディスプレイオブジェクトをアプリケーションの項目情報に変換して新規配列に追加する
      foreach (var item in collection)
      {
        convArray.Add(new AppItemDisplayInfo(item));
      }

      return convArray;
    }
    #endregion

    #region コントロールのプロパティ
    /// <summary>
    /// Exported under its own name so Objective-C key-value coding and observing can reach this
    /// array.
    /// </summary>
    [Export(nameof(AppItemArray))]
    public NSMutableArray<AppItemDisplayInfo> AppItemArray
    {
      get { return appItemArray; }
      set
      {
        // Setting the property empties the previous array before switching to the new one, so
        // anything still holding the old array sees it as empty.
        WillChangeValue(nameof(AppItemArray));

        if (appItemArray != null)
        {
          appItemArray.RemoveAllObjects();
        }

        appItemArray = value;

        DidChangeValue(nameof(AppItemArray));
      }
    }
    #endregion

    #region Designer generated code

    /// <summary>
    /// Outlets are connected from the XIB when the view loads; the methods above use them only
    /// after that.
    /// </summary>
    [Outlet]
    private AppItemCollectionView AppCollectionView { get; set; }

    [Outlet]
    private NSTextField ApplicationNameLabel { get; set; }

    [Outlet]
    private NSScrollView AppScrollView { get; set; }

    [Outlet]
    private NSButton CancelButton { get; set; }

    [Outlet]
    private NSButton DefaultButton { get; set; }

    [Outlet]
    private NSTextField FileTypeLabel { get; set; }

    [Outlet]
    private NSTextField FileTypeMessageLabel { get; set; }

    [Outlet]
    private NSPopUpButton FileTypePopUp { get; set; }

    [Outlet]
    private NSBox NoAppBox { get; set; }

    [Outlet]
    private NSTextField NoAppLabel { get; set; }

    [Outlet]
    private NSButton OpenButton { get; set; }

    [Outlet]
    private NSButton OpenOtherAppButton { get; set; }

    [Outlet]
    private NSButton OptionButton { get; set; }

    /// <summary>
    /// Action sent by the file-type pop-up. It writes the chosen index to the view model only when
    /// it differs, so an unchanged selection raises no property change.
    /// </summary>
    [Action("ChangeFileType:")]
    private void ChangeFileType(NSObject sender)
    {
      // 選択項目の位置を取得する。
      int selectedIndex = (int)(sender as NSPopUpButton).IndexOfSelectedItem;
      if (ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != selectedIndex)
      {
        // 選択項目の位置を設定する。
        ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = selectedIndex;
      }
    }

    /// <summary>
    /// Disposes the native wrapper of each outlet and clears the reference; the null checks let
    /// this run again without effect.
    /// </summary>
    void ReleaseDesignerOutlets()
    {
      if (ApplicationNameLabel != null) {
        ApplicationNameLabel.Dispose ();
        ApplicationNameLabel = null;
      }

      if (AppScrollView != null) {
        AppScrollView.Dispose ();
        AppScrollView = null;
      }

      if (CancelButton != null) {
        CancelButton.Dispose ();
        CancelButton = null;
      }

      if (DefaultButton != null) {
        DefaultButton.Dispose ();
        DefaultButton = null;
      }

      if (FileTypeLabel != null) {
        FileTypeLabel.Dispose ();
        FileTypeLabel = null;
      }

      if (FileTypeMessageLabel != null) {
        FileTypeMessageLabel.Dispose ();
        FileTypeMessageLabel = null;
      }

      if (FileTypePopUp != null) {
        FileTypePopUp.Dispose ();
        FileTypePopUp = null;
      }

      if (NoAppBox != null) {
        NoAppBox.Dispose ();
        NoAppBox = null;
      }

      if (NoAppLabel != null) {
        NoAppLabel.Dispose ();
        NoAppLabel = null;
      }

      if (OpenButton != null) {
        OpenButton.Dispose ();
        OpenButton = null;
      }

      if (OpenOtherAppButton != null) {
        OpenOtherAppButton.Dispose ();
        OpenOtherAppButton = null;
      }

      if (OptionButton != null) {
        OptionButton.Dispose ();
        OptionButton = null;
      }

      if (AppCollectionView != null) {
        AppCollectionView.Dispose ();
        AppCollectionView = null;
      }
    }

    #endregion
  }
}
