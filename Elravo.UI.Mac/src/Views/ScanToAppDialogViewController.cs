/*
 * Runs the dialog in which a user picks an application and a file type, keeping AppKit controls
 * and the MvvmCross view model in step. The view model's AppCollection is copied into
 * AppItemArray, a KVO-notified NSMutableArray of AppItemDisplayInfo wrappers, and later collection
 * changes are replayed onto that array. Selection flows both ways. The custom collection view
 * writes SelectedApp when an item is picked, and the SelectedApp and SelectedFileTypeIndex change
 * handlers push view-model changes back, each side checking for equality first so updates do not
 * bounce. The handlers are attached when the view first appears and detached on window close.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using MvvmCross;
using MvvmCross.Converters;
using MvvmCross.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Extensions;

using AppKit;

using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Elravo.UI.Resources.PCL.OEM.Controls;

namespace Elravo.UI.Mac.Views
{
    using Elravo.UI.Resources.PCL.OEM.Strings;

    [Register("ScanToAppDialogViewController")]
    public class ScanToAppDialogViewController : ElravoViewControllerBase
    {
        #region Views

        [Outlet]
        AppItemCollectionView AppCollectionView { get; set; }

        [Outlet]
        NSTextField ApplicationNameLabel { get; set; }

        [Outlet]
        NSScrollView AppScrollView { get; set; }

        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSButton DefaultButton { get; set; }

        [Outlet]
        NSTextField FileTypeLabel { get; set; }

        [Outlet]
        NSTextField FileTypeMessageLabel { get; set; }

        [Outlet]
        NSPopUpButton FileTypePopUp { get; set; }

        [Outlet]
        NSBox NoAppBox { get; set; }

        [Outlet]
        NSTextField NoAppLabel { get; set; }

        [Outlet]
        NSButton OpenButton { get; set; }

        [Outlet]
        NSButton OpenOtherAppButton { get; set; }

        [Outlet]
        NSButton OptionButton { get; set; }
        #endregion

        #region Properties

        /// <summary>
        /// KVO-compliant property exported to Objective-C as AppItemArray; each replacement is
        /// wrapped in WillChangeValue/DidChangeValue so observers bound to the key reload.
        /// </summary>
        [Export("AppItemArray")]
        public NSMutableArray<AppItemDisplayInfo> AppItemArray
        {
            get
            {
                return appItemArray;
            }

            set
            {
                WillChangeValue("AppItemArray");

                // The previous array is emptied before it is dropped, so anything still holding it
                // sees no items.
                if (appItemArray != null)
                {
                    appItemArray.RemoveAllObjects();
                }

                appItemArray = value;

                DidChangeValue("AppItemArray");
            }
        }

        #endregion

        #region Actions

        [Action("ChangeFileType:")]
        void ChangeFileType(NSObject sender)
        {
            // Index of the chosen popup item. It is written only when it differs, so no redundant
            // property change fires, and the handler for SelectedFileTypeIndex then finds the
            // popup already matching and does nothing.
            var index = (int)(sender as NSPopUpButton).IndexOfSelectedItem;
            if (ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex != index)
            {
                ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex = index;
            }
        }
        #endregion

        #region Fields

        /// <summary>Applicationリスト</summary>
        private NSMutableArray<AppItemDisplayInfo> appItemArray;
        #endregion

        #region Constructors

        public ScanToAppDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanToAppDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the ScanToAppDialogView nib from the main bundle.
        /// </summary>
        public ScanToAppDialogViewController() : base("ScanToAppDialogView", NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize() { }
        #endregion

        /// <summary>
        /// Typed accessor that casts the base view, which must be a ScanToAppDialogView.
        /// </summary>
        public new ScanToAppDialogView View => (ScanToAppDialogView)base.View;

        public new ScanToAppDialogViewModel ViewModel
        {
            get => (ScanToAppDialogViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => true;

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // These three subscriptions are removed again in OnWindowClose; without that, the view
            // model's events would keep calling into a closed controller.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ViewModel.FileActionSettingContent.AppCollection.CollectionChanged += AppCollection_CollectionChanged;
            ViewModel.FileActionSettingContent.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;

            // Gives keyboard focus to the dialog's root view when it first shows.
            View.Window.MakeFirstResponder(View);
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ViewModel.FileActionSettingContent.AppCollection.CollectionChanged -= AppCollection_CollectionChanged;
            ViewModel.FileActionSettingContent.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
        }

        /// <summary>
        /// Fills the static texts, then the popup, then the app list. The popup must be filled
        /// before SelectItem so the stored index refers to an existing item. When SelectedApp is
        /// not in AppCollection, index 0 is selected instead, and the collection view's setter then
        /// writes AppCollection[0] back into SelectedApp.
        /// </summary>
        protected override void InitializeViews()
        {
            // ディスプレイ名
            FileTypeLabel.StringValue = Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;
            OptionButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
            ApplicationNameLabel.StringValue = Resources.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;
            OpenOtherAppButton.Title = Resources.SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION;
            DefaultButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            OpenButton.Title = Resources.APP_OPEN_FUNCTION;
            FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);

            // ファイル形式選択の準備
            // ファイル形式選択の「ファイル形式最適化」以外の設定項目を追加する。
            FileTypePopUp.RemoveAllItems();
            // One popup item per FileTypeCollection entry in the same order, so popup indexes
            // equal SelectedFileTypeIndex values.
            foreach (var fileType in ViewModel.FileActionSettingContent.FileSaveSettingViewModel.FileTypeCollection)
            {
                FileTypePopUp.AddItem(fileType.DisplayName);
            }
            FileTypePopUp.SelectItem(ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex);

            // アプリケーション選択ダイアログの準備
            // アプリケーション選択ダイアログのアプリケーションリストを作成する。

            if (ViewModel.FileActionSettingContent.AppCollection.Count > 0)
            {
                // AppCollectionと同じ内容の配列を作成し、AppItemViewが表示するAppItemArrayの初期値にする。
                // AppCollection自体を直接Bindingしてリストを表示するとCollectionChangedイベントが発生するが、
                // オーバーライドすることが不可能だったため、元になるAppCollectionとは異なるAppItemArrayを使用し、
                // AppItemArrayの書き換えをKVO通知によって伝える方法をとった。
                AppItemArray = ConvertToNSMutableArray(ViewModel.FileActionSettingContent.AppCollection);

                // ViewModelからわたされたアプリケーションを選択状態にする。
                AppCollectionView.SelectionIndexes = GetCurrentIndexSet(ViewModel) ?? new NSIndexSet(0);
            }
            else
            {
                // An empty list still gets a non-null array, so observers of AppItemArray have an
                // array to read and later Add events have one to insert into.
                AppItemArray = new NSMutableArray<AppItemDisplayInfo>();
            }

            // Only the text is set here; whether the label shows is bound to the app count in
            // SetBindings.
            NoAppLabel.StringValue = Resources.SCN_NO_APPLICATION_MESSAGE;
        }

        protected override void SetBindings()
        {
            // Binds controls to view-model paths; none of them takes effect until Apply at the
            // end.
            var set = this.CreateBindingSet<ScanToAppDialogViewController, ScanToAppDialogViewModel>();

            // ファイル形式選択
            set.Bind(FileTypeMessageLabel).For(v => v.StringValue).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.SetOptions);
            set.Bind(OptionButton).For("Activated").To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.OpenOptionDillogCommand);
            // The option button is shown only while FileTypeOptionAvaiablility is true, by
            // inverting it into Hidden.
            set.Bind(OptionButton).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.FileSaveSettingViewModel.FileTypeOptionAvaiablility).WithConversion(new InvertBoolConverter());

            // アプリケーション選択
            set.Bind(AppScrollView).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.AppCollection.Count)
               .WithConversion(new AppListVisibleConverter());
            // Visibility follows AppCollection.Count. With 3 apps the scroll view's Hidden is
            // false while the no-app label and box are hidden; with 0 apps it is the reverse.
            set.Bind(NoAppLabel).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.AppCollection.Count)
               .WithConversion(new AppListHiddenConverter());
            set.Bind(NoAppBox).For(v => v.Hidden).To(vm => vm.FileActionSettingContent.AppCollection.Count)
               .WithConversion(new AppListHiddenConverter());
            set.Bind(OpenOtherAppButton).For("Activated").To(vm => vm.FileActionSettingContent.OtherApplicationCommand);

            // OKボタン
            set.Bind(OpenButton).For("Activated").To(vm => vm.OpenCommand);
            // Enabled tracks OpenCommand.Executable, so the button greys out whenever the command
            // cannot run.
            set.Bind(OpenButton).For(v => v.Enabled).To(vm => vm.OpenCommand.Executable);

            // キャンセルボタン
            set.Bind(CancelButton).For("Activated").To(vm => vm.CancelCommand);

            // デフォルトに戻すボタン
            set.Bind(DefaultButton).For("Activated").To(vm => vm.SetToDefaultCommand);
            set.Apply();
        }

        /// <summary>
        /// Returns a one-index set for SelectedApp's position, such as {2} when it is the third
        /// item, or null when SelectedApp is not in AppCollection. It is static so
        /// AppItemCollectionView can call it with the view model it reaches through the window.
        /// </summary>
        public static NSIndexSet GetCurrentIndexSet(ScanToAppDialogViewModel vm)
        {
            if (!vm.FileActionSettingContent.AppCollection.Contains(vm.FileActionSettingContent.SelectedApp))
            {
                return null;
            }

            var index = vm.FileActionSettingContent.AppCollection.IndexOf(vm.FileActionSettingContent.SelectedApp);
            return new NSIndexSet(index);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SelectedApp changes move the collection view's selection; a null set leaves the
            // current selection as it is.
            if (e.PropertyName == "SelectedApp")
            {
                var indexSet = GetCurrentIndexSet(ViewModel);
                if (indexSet != null
                    && AppCollectionView.SelectionIndexes != indexSet)
                {
                    AppCollectionView.SelectionIndexes = indexSet;
                }
            }
        }

        /// <summary>
        /// AppCollectionのCollectionChangedイベント処理
        /// NSCollectionViewの配列にAppCollectionの変更点を反映する。
        /// </summary>
        /// <param name="sender">イベント発生元のCollection</param>
        /// <param name="e">イベントの引数</param>
        private void AppCollection_CollectionChanged(
                object sender, NotifyCollectionChangedEventArgs e)
        {
            // The whole edit sits inside one Will/DidChangeValue pair, so observers reload once
            // per collection event.
            WillChangeValue("AppItemArray");

            switch (e.Action)
            {
                // Reset only empties the mirror array; it does not refill it from the collection.
                case NotifyCollectionChangedAction.Reset:
                    if (appItemArray != null)
                    {
                        appItemArray.RemoveAllObjects();
                    }
                    break;
                case NotifyCollectionChangedAction.Add:
                    // Items are placed from NewStartingIndex onward, each at the next index, and
                    // an index at or past the end appends. Example: with 3 items and
                    // NewStartingIndex 2 for two new items, the first is inserted at 2, the count
                    // becomes 4, and the second is inserted at 3. With NewStartingIndex 5, both
                    // are appended.
                    int addIndex = e.NewStartingIndex;
                    foreach (var item in e.NewItems)
                    {
                        var appItem = new AppItemDisplayInfo((OpenApplicationDisplayObject)item);
                        if ((nuint)addIndex < appItemArray.Count)
                        {
                            appItemArray.Insert(appItem, addIndex);
                        }
                        else
                        {
                            appItemArray.Add(appItem);
                        }
                        addIndex++;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Removes the element at OldStartingIndex when that index is inside the array;
                    // an index at or past the end leaves the array unchanged.
                    int removeIndex = e.OldStartingIndex;
                    if (appItemArray.Count() > removeIndex)
                    {
                        appItemArray.RemoveObject(removeIndex);
                    }
                    break;
                // Replace and Move actions raise NotImplementedException.
                default:
                    throw new NotImplementedException(
                            "Unexpected NotifyCollectionChangedAction: " + e.Action.ToString());
            }
            DidChangeValue("AppItemArray");
        }

        private void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copies SelectedFileTypeIndex into the popup only when it differs, so a change
            // started by ChangeFileType ends here without another write.
            if (e.PropertyName == "SelectedFileTypeIndex")
            {
                var index = ViewModel.FileActionSettingContent.FileSaveSettingViewModel.SelectedFileTypeIndex;
                if ((int)FileTypePopUp.IndexOfSelectedItem != index)
                {
                    FileTypePopUp.SelectItem(index);
                }
            }
        }

        /// <summary>
        /// AppCollectionの内容と同じNSMutableArrayを作成して返す
        /// </summary>
        /// <returns>NSMutableArray</returns>
        private NSMutableArray<AppItemDisplayInfo> ConvertToNSMutableArray(
                System.Collections.ObjectModel.ObservableCollection<OpenApplicationDisplayObject> collection)
        {
            // Builds the first mirror with one AppItemDisplayInfo per app in collection order, so
            // mirror indexes equal AppCollection indexes.
            var mutableArray = new NSMutableArray<AppItemDisplayInfo>();

            foreach (var item in collection)
            {
                mutableArray.Add(new AppItemDisplayInfo(item));
            }

            return mutableArray;
        }

        /// <summary>
        /// Disposes each outlet that is set and clears its property, so a repeated call finds nulls
        /// and does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (ApplicationNameLabel != null)
            {
                ApplicationNameLabel.Dispose();
                ApplicationNameLabel = null;
            }

            if (AppScrollView != null)
            {
                AppScrollView.Dispose();
                AppScrollView = null;
            }

            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (DefaultButton != null)
            {
                DefaultButton.Dispose();
                DefaultButton = null;
            }

            if (FileTypeLabel != null)
            {
                FileTypeLabel.Dispose();
                FileTypeLabel = null;
            }

            if (FileTypeMessageLabel != null)
            {
                FileTypeMessageLabel.Dispose();
                FileTypeMessageLabel = null;
            }

            if (FileTypePopUp != null)
            {
                FileTypePopUp.Dispose();
                FileTypePopUp = null;
            }

            if (NoAppBox != null)
            {
                NoAppBox.Dispose();
                NoAppBox = null;
            }

            if (NoAppLabel != null)
            {
                NoAppLabel.Dispose();
                NoAppLabel = null;
            }

            if (OpenButton != null)
            {
                OpenButton.Dispose();
                OpenButton = null;
            }

            if (OpenOtherAppButton != null)
            {
                OpenOtherAppButton.Dispose();
                OpenOtherAppButton = null;
            }

            if (OptionButton != null)
            {
                OptionButton.Dispose();
                OptionButton = null;
            }

            if (AppCollectionView != null)
            {
                AppCollectionView.Dispose();
                AppCollectionView = null;
            }
        }
    }

    /// <summary>
    /// NSObject wrapper that gives Cocoa bindings the KVC keys AppIcon and AppName for one
    /// application, while keeping the source display object.
    /// </summary>
    [Register("AppItemDisplayInfo")]
    public class AppItemDisplayInfo : NSObject
    {
        #region Properties

        public OpenApplicationDisplayObject DisplayObject { get; private set; }

        [Export("AppIcon")]
        public NSImage AppIcon { get; set; }

        [Export("AppName")]
        public NSString AppName { get; set; }
        #endregion

        #region Constructors

        public AppItemDisplayInfo(OpenApplicationDisplayObject displayObject)
        {
            DisplayObject = displayObject;
            // AppIcon is null when IconData is not an NSImage.
            AppIcon = displayObject.IconData as NSImage;
            AppName = displayObject.ApplicationName.ToNSString();
        }
        #endregion
    }

    [Register("AppItemCollectionView")]
    public class AppItemCollectionView : NSCollectionView
    {
        #region Constructors

        public AppItemCollectionView() { }

        public AppItemCollectionView(NativeHandle handle) : base(handle) { }
        #endregion

        /// <summary>
        /// Every selection change passes through the view model before it is applied to the view.
        /// </summary>
        public override NSIndexSet SelectionIndexes
        {
            get
            {
                return base.SelectionIndexes;
            }
            set
            {
                // An empty set is ignored, so the previous selection stays and nothing is written
                // to the view model.
                if (value.Count == 0)
                {
                    return;
                }

                // The view model is written only when the window and its content controller exist;
                // otherwise the selection is applied without touching it.
                if (Window != null && Window.ContentViewController != null)
                {
                    var viewController = Window.ContentViewController as ScanToAppDialogViewController;
                    var viewModel = viewController.ViewModel;

                    var current = ScanToAppDialogViewController.GetCurrentIndexSet(viewModel);
                    // The view model is written when its SelectedApp is not in AppCollection or
                    // differs from the new first index. This check also ends the loop with
                    // ViewModel_PropertyChanged.
                    if (current == null || current.FirstIndex != value.FirstIndex)
                    {
                        // Only the first index counts; the app at that position in AppCollection
                        // becomes SelectedApp.
                        var i = (int)value.FirstIndex;
                        viewModel.FileActionSettingContent.SelectedApp = viewModel.FileActionSettingContent.AppCollection[i];
                    }
                }

                // Scrolls the first selected item into view before the base selection is set.
                var visibleRect = GetFrameForItem((nint)(int)value.FirstIndex);
                ScrollRectToVisible(visibleRect);

                base.SelectionIndexes = value;
            }
        }

    }

    [Register("AppItemCollectionViewItem")]
    public class AppItemCollectionViewItem : NSCollectionViewItem
    {
        #region Constructors

        public AppItemCollectionViewItem() { }

        public AppItemCollectionViewItem(NativeHandle handle) : base(handle) { }
        #endregion

        /// <summary>
        /// Pushes the selection flag into the item's AppItemView and marks it for redraw, because
        /// AppItemView paints the highlight itself.
        /// </summary>
        public override bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                var view = View as AppItemView;
                view.Selected = value;
                view.NeedsDisplay = true;

                base.Selected = value;
            }
        }
    }

    [Register("AppItemView")]
    public class AppItemView : NSView
    {
        #region Properties

        public bool Selected { get; set; }
        #endregion

        #region Constructors

        public AppItemView() { }

        public AppItemView(NativeHandle handle) : base(handle) { }
        #endregion

        /// <summary>
        /// For a selected item, the bounds are filled with the alternate selection colour and the
        /// first NSTextField subview gets the matching text colour. For an unselected item, only
        /// that label is reset to the standard label colour.
        /// </summary>
        public override void DrawRect(CGRect dirtyRect)
        {
            base.DrawRect(dirtyRect);

            var label = Subviews.Where(v => v is NSTextField).FirstOrDefault() as NSTextField;

            if (Selected)
            {
                NSColor.AlternateSelectedControl.SetFill();
                NSGraphics.RectFill(Bounds);

                if (label != null)
                {
                    label.TextColor = NSColor.AlternateSelectedControlText;
                }
            }
            else if (label != null)
            {
                label.TextColor = NSColor.Label;
            }
        }

        public override NSObject AnimationFor(NSString key)
        {
            var obj = base.AnimationFor(key);
            var animation = obj as CAAnimation;

            if (animation != null)
            {
                // そのままだと、animationしているようにみえてしまうので、
                // 数値を小さくすることで、animationしていないように見せる。
                animation.Duration = 0.001;

                return animation;
            }

            // Anything that is not a CAAnimation is returned unchanged.
            return obj;
        }
    }

    /// <summary>
    /// Drives a Hidden binding that is true when the count is 0, so the list hides when there are
    /// no apps.
    /// </summary>
    public class AppListVisibleConverter : AppListVisibilityConverterBase
    {
        protected override bool Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return !Exists(value);
        }
    }

    /// <summary>
    /// Drives Hidden of the no-app label and box, which is true when at least one app exists.
    /// </summary>
    public class AppListHiddenConverter : AppListVisibilityConverterBase
    {
        protected override bool Convert(int value, Type targetType, object parameter, CultureInfo culture)
        {
            return Exists(value);
        }
    }

    public abstract class AppListVisibilityConverterBase : MvxValueConverter<int, bool>
    {
        /// <summary>
        /// A count above zero means the list has content; zero and negative counts count as empty.
        /// </summary>
        protected bool Exists(int count)
        {
            return (count > 0);
        }
    }
}
