/*
 * Drives a dialog pane where the user picks an output file type from a popup and an application
 * from a collection view, both kept in step with an OCRActionSettingViewModel. InitializeViews
 * fills the labels, the popup and AppItemArray from the view model, and SetBindings wires labels,
 * buttons and visibility to it. After the view first appears, event handlers push view model
 * changes back into the popup selection, the app selection and AppItemArray. OnWindowClose
 * detaches those handlers. AppItemArray is a key-value observable NSMutableArray that mirrors
 * AppCollection as AppItemDisplayInfo wrappers in the same order; it is patched on Add and Reset,
 * and rebuilt when the collection instance is swapped.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL;
using Elravo.UI.Resources.PCL.Controls;
using System;
using Elravo.UI.Resources.PCL.Strings;
using System.Linq;
using MvvmCross.Core.ViewModels;
using System.Collections.ObjectModel;
using Elravo.UI.Core.DisplayObjects;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
    using Resources = Elravo.UI.Resources.PCL.Strings.Resources;

    [Register("OCRActionSettingViewController")]
    public class OCRActionSettingViewController : ElravoViewControllerBase
    {
        public OCRActionSettingViewController(nint handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public OCRActionSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        public OCRActionSettingViewController() : base("OCRActionSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        public new OCRActionSettingView View
        {
            get { return (OCRActionSettingView)base.View; }
        }

        /// <summary>
        /// The setter also hands the same view model to AppCollectionView, so the collection view
        /// and the controller always share one view model.
        /// </summary>
        public new OCRActionSettingViewModel ViewModel
        {
            get
            {
                return (OCRActionSettingViewModel)base.ViewModel;
            }
            set
            {
                base.ViewModel = value;
                AppCollectionView.ViewModel = value;
            }
        }


        /// <summary>
        /// Exported as a key-value coding key so Cocoa observers can watch it; the setter wraps the
        /// assignment in WillChangeValue/DidChangeValue so observers see the new array.
        /// </summary>
        [Export("AppItemArray")]
        public NSMutableArray<AppItemDisplayInfo> AppItemArray
        {
            get { return appItemArray; }
            set
            {
                WillChangeValue("AppItemArray");
                appItemArray = value;
                DidChangeValue("AppItemArray");
            }
        }
        private NSMutableArray<AppItemDisplayInfo> appItemArray;
        /// <summary>
        /// Remembers which collection instance currently holds the CollectionChanged handler, so
        /// the handler can be removed from that exact instance after AppCollection is replaced or
        /// the window closes.
        /// </summary>
        private INotifyCollectionChanged subscribedAppCollection;

        [Outlet]
        private OCRAppItemCollectionView AppCollectionView { get; set; }

        [Outlet]
        private NSTextField ApplicationNameLabel { get; set; }

        [Outlet]
        private NSScrollView AppScrollView { get; set; }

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
        private NSButton OpenOtherAppButton { get; set; }

        [Outlet]
        private NSButton OptionButton { get; set; }

        protected override bool IsDialogViewController
        {
            get { return true; }
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // These subscriptions are made once, on first appearance, and each one is removed in
            // OnWindowClose; adding one here means adding its removal there.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // The instance is stored before subscribing so ViewModel_PropertyChanged can later
            // tell whether AppCollection now points at a different object.
            subscribedAppCollection = ViewModel.AppCollection;
            subscribedAppCollection.CollectionChanged += AppCollection_CollectionChanged;
            ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;

            // メインボックスでTabキー使用を可能にするため、当該画面に切替え直後はコントロールにフォーカスがあたらない。
            // 当該画面に切替え直後は未選択の状態を想定している為、スクロールビューにフォーカスをあてることで、Tabキーが先頭から順に
            // フォーカスするようにしている。
            View.Window.MakeFirstResponder(View);
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            // Guarded because the "AppCollection" handler may have swapped the stored instance,
            // and a second close should not detach twice.
            if (subscribedAppCollection != null)
            {
                subscribedAppCollection.CollectionChanged -= AppCollection_CollectionChanged;
                subscribedAppCollection = null;
            }
            ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
        }

        /// <summary>
        /// Popup items are added in FileTypeCollection order, so a popup index equals
        /// SelectedFileTypeIndex; ChangeFileType and FileSaveSettingViewModel_PropertyChanged both
        /// rely on this mapping.
        /// </summary>
        protected override void InitializeViews()
        {
            FileTypeLabel.StringValue = Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;//ファイルタイプ:
            OptionButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;//オプション
            ApplicationNameLabel.StringValue = Resources.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;//アプリケーション名:
            OpenOtherAppButton.Title = Resources.SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION;//他のアプリケーションで開く

            FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);
            //複数ファイルが取得された場合などのメッセージは、生成可能なファイルタイプが限られるためポップアップの方に流し込む
            this.FileTypePopUp.RemoveAllItems();
            foreach (var item in ViewModel.FileSaveSettingViewModel.FileTypeCollection)
            {
                FileTypePopUp.AddItem(item.DisplayName);
            }
            FileTypePopUp.SelectItem(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);

            // The view model is assigned before any selection is set, so the collection view has
            // it when SelectionIndexes changes.
            AppCollectionView.ViewModel = ViewModel;
            if (ViewModel.AppCollection.Count > 0)
            {
                AppItemArray = ConvertToNSMutableArray(ViewModel.AppCollection);

                var indexSet = GetCurrentIndexSet(ViewModel);
                // If SelectedApp is not in the collection, the first item is selected instead; for
                // example, with three apps and no matching SelectedApp, index 0 is selected.
                AppCollectionView.SelectionIndexes = indexSet ?? new NSIndexSet(0);
            }
            else
            {
                // An empty array rather than null, so later Add events have an array to insert
                // into.
                AppItemArray = new NSMutableArray<AppItemDisplayInfo>();
            }
            NoAppLabel.StringValue = Resources.SCN_NO_APPLICATION_MESSAGE;//該当するアプリケーションがありません。
        }

        /// <summary>
        /// Returns a one-index set for SelectedApp's position, or null when it is absent. For
        /// example, if SelectedApp is the third item, this gives {2}; callers choose their own
        /// fallback for null.
        /// </summary>
        public static NSIndexSet GetCurrentIndexSet(OCRActionSettingViewModel vm)
        {
            // Collectionに存在しないSelectedAppがセットされていた場合は、FirstOrDefault()でnullがかえるので、
            // IndexOfだと-1がかえるのでSelectionIndiciesに入れるのに不正。Collection.Contains()で判定して正常なIndexが取得できるように対応。
            if (!vm.AppCollection.Contains(vm.SelectedApp))
            {
                return null;
            }
            return new NSIndexSet(vm.AppCollection.IndexOf(vm.SelectedApp));
        }

        protected override void SetBindings()
        {
            var btnController = this.CreateBindingSet<OCRActionSettingViewController, OCRActionSettingViewModel>();
            // The message label shows the file save view model's SetOptions text, in the error
            // colour set in InitializeViews.
            btnController.Bind(this.FileTypeMessageLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.SetOptions);
            // Binding the "Activated" event to a command makes each click of the button run that
            // command.
            btnController.Bind(this.OptionButton).For("Activated").To(vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);
			// The option button is hidden while FileTypeOptionAvaiablility is false, through the
			// inverting converter.
			btnController.Bind(this.OptionButton).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility).WithConversion(new InvertBoolConverter());
			// The scroll view, the no-app label and the no-app box all follow AppCollection.Count,
			// but the scroll view uses a different converter from the other two.
			btnController.Bind(this.AppScrollView).For(v => v.Hidden).To(vm => vm.AppCollection.Count).WithConversion(new AppListVisibleConverter());
            btnController.Bind(this.NoAppLabel).For(v => v.Hidden).To(vm => vm.AppCollection.Count).WithConversion(new AppListHiddenConverter());
            btnController.Bind(this.NoAppBox).For(v => v.Hidden).To(vm => vm.AppCollection.Count).WithConversion(new AppListHiddenConverter());
            btnController.Bind(this.OpenOtherAppButton).For("Activated").To(vm => vm.OtherApplicationCommand);
            btnController.Apply();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When SelectedApp is not in the collection, the index set is null and the current
            // selection is left as it is.
            if (e.PropertyName == "SelectedApp")
			{
				var indexSet = GetCurrentIndexSet(ViewModel);
                if (indexSet != null && AppCollectionView.SelectionIndexes != indexSet)
                {
					AppCollectionView.SelectionIndexes = indexSet;
				}
			}
            else if (e.PropertyName == "AppCollection")
            {
                // ファイルを再取得した場合にアプリケーションリストを更新する。（同じ区分のファイルを選択した場合はバインドによるAppCollectionの使用箇所で更新が走るが、別の区分のファイルを選択した場合はCollctionChangedイベントが走らないので）
                bool replaced = !ReferenceEquals(ViewModel.AppCollection, subscribedAppCollection);
                // On a swap, the handler moves from the old instance to the new one, so events
                // from a dropped collection no longer reach this controller.
                if (replaced)
                {
                    if (subscribedAppCollection != null)
                    {
                        subscribedAppCollection.CollectionChanged -= AppCollection_CollectionChanged;
                    }
                    subscribedAppCollection = ViewModel.AppCollection;
                    subscribedAppCollection.CollectionChanged += AppCollection_CollectionChanged;
                }
                // The array is rebuilt in full when the instance changed or when the counts
                // disagree. For example, if the view shows 2 items but AppCollection holds 3, it
                // is rebuilt even though the instance is the same.
                if (replaced || ViewModel.AppCollection.Count != AppCollectionView.Content.Count())
                {
                    AppItemArray = ConvertToNSMutableArray(ViewModel.AppCollection);
                }
            }
        }

        private void AppCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A single will/did pair surrounds the whole mutation, so observers see one change
            // even when several items are inserted.
            WillChangeValue("AppItemArray");
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Items are inserted from NewStartingIndex onward, one position per item. For
                    // example, adding two items at index 1 into a two-item array places them at 1
                    // and 2, pushing the old second item to 3.
                    var i = new nint(e.NewStartingIndex);
                    foreach (OpenApplicationDisplayObject item in e.NewItems)
                    {
                        AppItemDisplayInfo newItem = new AppItemDisplayInfo(item);
                        // An index at or past the end appends instead. A NewStartingIndex of -1
                        // becomes a very large value when cast to nuint, so those items are
                        // appended too.
                        if((nuint)i < appItemArray.Count)
                        {
                            appItemArray.Insert(newItem, i);
                        }
                        else
                        {
                            appItemArray.Add(newItem);
                        }
                        i++;
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    if (appItemArray != null)
                    {
                        // Reset clears the mirror. Items re-added afterwards arrive through later
                        // Add events, or through a rebuild in ViewModel_PropertyChanged.
                        appItemArray.RemoveAllObjects();
                    }
                    break;
                default:
                    // Remove, Replace and Move are not mirrored here, and they raise this
                    // exception.
                    throw new NotImplementedException("Unexpected NotifyCollectionChangedAction: " + e.Action);
            }
            DidChangeValue("AppItemArray");
        }

        private void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SelectedFileTypeIndex is handled. The popup is changed only when it differs, so
            // a change that started in ChangeFileType is not written back to the popup.
            if (e.PropertyName == "SelectedFileTypeIndex")
            {
                int index = ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;
                if (this.FileTypePopUp.IndexOfSelectedItem != index)
                {
                    this.FileTypePopUp.SelectItem(index);
                }
            }
        }

        [Action("ChangeFileType:")]
        private void ChangeFileType(NSObject sender)
        {
            // The sender is the popup this action is wired to; its nint index is narrowed to int
            // to match SelectedFileTypeIndex.
            int inputIndex = (int)(sender as NSPopUpButton).IndexOfSelectedItem;
            // The write is skipped when the index is unchanged, so reselecting the same item
            // raises no property change.
            if (ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != inputIndex)
            {
                ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = inputIndex;
            }
        }

        /// <summary>
        /// Wraps each item in a new AppItemDisplayInfo in collection order; an empty collection
        /// gives an empty array.
        /// </summary>
        private NSMutableArray<AppItemDisplayInfo> ConvertToNSMutableArray(ObservableCollection<OpenApplicationDisplayObject> collection)
        {
            var result = new NSMutableArray<AppItemDisplayInfo>();
            foreach (var item in collection)
            {
                result.Add(new AppItemDisplayInfo(item));
            }
            return result;
        }

        /// <summary>
        /// Disposes each outlet that is set and clears it to null, so calling this again finds
        /// nothing to dispose.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (AppCollectionView != null)
            {
                AppCollectionView.Dispose();
                AppCollectionView = null;
            }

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
        }
    }
}
