/*
 * Runs a dialog for picking the application that opens files. The dialog has a file-type pop-up
 * and a collection view of applications, and both are kept in step with the view model in each
 * direction. The view model's ObservableCollection of applications is copied into a native
 * NSMutableArray, which is exposed under the key "AppItemArray" and updated with change
 * notifications whenever the collection changes. Handlers for the view model, the app collection
 * and the file-save settings are attached when the view first appears and detached when the window
 * closes. OpenAppItemCollectionView turns a user's selection into a write to SelectedApp and
 * scrolls the chosen item into view.
 */
using System;
using System.Linq;
using Google.ProtocolBuffers.Collections;
using Elravo.Libraries.Mac.Extensions;
using Elravo.UI.Core.Commands;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Messenger;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Resource;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform.Converters;
using System.ComponentModel;
using Strings = Elravo.UI.Resources.PCL.Strings.Resources;
using Elravo.UI.Core.ViewModels;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Mac.Views.Converters;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
    [Register("OpenByAppActionSettingViewController")]
	public class OpenByAppActionSettingViewController : ElravoViewControllerBase
	{
        /// <summary>
        /// Native copy of AppCollection that holds one AppItemDisplayInfo wrapper per element, in
        /// the same order; it is read through the exported AppItemArray property.
        /// </summary>
        NSMutableArray<AppItemDisplayInfo> appItemArray;
        /// <summary>
        /// The collection instance that currently has AppCollection_CollectionChanged attached; it
        /// is kept so that a replaced collection can be detached before the new one is observed.
        /// </summary>
        ObservableCollection<OpenApplicationDisplayObject> observedAppCollection;

		public OpenByAppActionSettingViewController (IntPtr handle) : base(handle)
		{
            Initialize();
		}

		[Export("initWithCoder:")]
		public OpenByAppActionSettingViewController (NSCoder coder) : base(coder)
		{
            Initialize();
		}

		public OpenByAppActionSettingViewController () : base("OpenByAppActionSettingView", NSBundle.MainBundle)
		{
            Initialize();
		}

        void Initialize()
        {
        }

        public new OpenByAppActionSettingView View
        {
            get => (OpenByAppActionSettingView)base.View;
        }

        public new OpenByAppActionSettingViewModel ViewModel
        {
            get { return (OpenByAppActionSettingViewModel)base.ViewModel; }
            // The collection view gets the same view model because its SelectionIndexes override
            // reads and writes SelectedApp.
            set
            {
                base.ViewModel = value;
                AppCollectionView.ViewModel = value;
            }
        }

        protected override bool IsDialogViewController => true;

        /// <summary>
        /// Records observedAppCollection at the moment of subscribing, so the AppCollection branch
        /// of ViewModel_PropertyChanged can tell whether the collection instance was replaced.
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            this.ViewModel.AppCollection.CollectionChanged += AppCollection_CollectionChanged;
            observedAppCollection = this.ViewModel.AppCollection;
            this.ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;
            // Gives the dialog's root view keyboard focus as soon as the window appears.
            View.Window.MakeFirstResponder(View);
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            this.ViewModel.AppCollection.CollectionChanged -= AppCollection_CollectionChanged;
            this.ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
        }

        protected override void InitializeViews()
        {
            this.FileTypeLabel.StringValue = $"{Strings.SCN_FILE_TYPE}{StringUtil.ColonAndSpace}";
            this.OptionButton.Title = Strings.APP_SETTING_OPEN_DIALOG_FUNCTION;
            this.ApplicationNameLabel.StringValue = $"{Strings.SCN_APPLICATION_NAME}{StringUtil.ColonAndSpace}";
            this.OpenOtherAppButton.Title = Strings.SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION;
            this.FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);
            
            // Bind data to popup
            this.FileTypePopUp.RemoveAllItems();
            // The pop-up items are added in FileTypeCollection order, so a pop-up index equals a
            // SelectedFileTypeIndex; ChangeFileType and FileSaveSettingViewModel_PropertyChanged
            // both rely on this.
            foreach (var fileType in this.ViewModel.FileSaveSettingViewModel.FileTypeCollection)
            {
                this.FileTypePopUp.AddItem(fileType.DisplayName);
            }
            this.FileTypePopUp.SelectItem((nint)this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);

            // Bind data to app collection
            this.AppCollectionView.ViewModel = this.ViewModel;
            // For a non-empty list, the selection falls back to index 0 when SelectedApp is not in
            // the collection; assigning it goes through the OpenAppItemCollectionView override,
            // which may write SelectedApp back.
            if (this.ViewModel.AppCollection.Count > 0)
            {
                AppItemArray = ConvertToNSMutableArray(this.ViewModel.AppCollection);
                AppCollectionView.SelectionIndexes = GetCurrentIndexSet(this.ViewModel) ?? new NSIndexSet(0);
            }
            else
            {
                // An empty array rather than null, so the Add branch of
                // AppCollection_CollectionChanged has an array to insert into.
                AppItemArray = new NSMutableArray<AppItemDisplayInfo>();
            }
            this.NoAppLabel.StringValue = Strings.SCN_NO_APPLICATION_MESSAGE;
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<OpenByAppActionSettingViewController, OpenByAppActionSettingViewModel>();
            bindingSet.Bind(FileTypeMessageLabel).For(label => label.StringValue)
                      .To(vm => vm.FileSaveSettingViewModel.SetOptions);
            bindingSet.Bind(OptionButton).For("Activated")
                      .To(vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);
            // The option button is hidden when the file-type option is not available, hence the
            // inverted bool.
            bindingSet.Bind(OptionButton).For(button => button.Hidden)
                      .To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility)
                      .WithConversion(new InvertBoolConverter(), null);
            // The application count decides the visibility of all three views; the scroll view
            // uses a different converter from the no-app label and box.
            bindingSet.Bind(AppScrollView).For(scrollView => scrollView.Hidden)
                      .To(vm => vm.AppCollection.Count)
                      .WithConversion(new AppListVisibleConverter(), null);
            bindingSet.Bind(NoAppLabel).For(label => label.Hidden)
                      .To(vm => vm.AppCollection.Count)
                      .WithConversion(new AppListHiddenConverter(), null);
            bindingSet.Bind(NoAppBox).For(box => box.Hidden)
                      .To(vm => vm.AppCollection.Count)
                      .WithConversion(new AppListHiddenConverter(), null);
            bindingSet.Bind(OpenOtherAppButton).For("Activated")
                      .To(vm => vm.OtherApplicationCommand);
            bindingSet.Apply();
        }

        /// <summary>
        /// Returns null when SelectedApp is not an element of AppCollection; otherwise it returns a
        /// one-index set, for example {2} when SelectedApp is the third item.
        /// </summary>
        public static NSIndexSet GetCurrentIndexSet(OpenByAppActionSettingViewModel vm)
        {
            if (!vm.AppCollection.Contains(vm.SelectedApp))
            {
                return null;
            }
            return new NSIndexSet(vm.AppCollection.IndexOf(vm.SelectedApp));
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null index set leaves the current selection as it is, so a SelectedApp outside the
            // list never clears what is shown.
            if (e.PropertyName == "SelectedApp")
            {
                // Update selection
                var newIndexSet = GetCurrentIndexSet(this.ViewModel);
                if (newIndexSet != null && AppCollectionView.SelectionIndexes != newIndexSet)
                {
                    AppCollectionView.SelectionIndexes = newIndexSet;
                }
            }
            else if (e.PropertyName == "AppCollection")
            {
                // Update list
                if (observedAppCollection != this.ViewModel.AppCollection)
                {
                    observedAppCollection.CollectionChanged -= AppCollection_CollectionChanged;
                    observedAppCollection = this.ViewModel.AppCollection;
                    observedAppCollection.CollectionChanged += AppCollection_CollectionChanged;
                }
                AppItemArray = ConvertToNSMutableArray(this.ViewModel.AppCollection);
            }
        }

        void AppCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The Will/DidChange pair around the in-place edits lets observers of AppItemArray see
            // changes that do not go through the property setter.
            this.WillChangeValue("AppItemArray");
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Items are inserted from NewStartingIndex onward. For example, with 3 existing
                // entries, start 1 and two new items, they land at 1 and 2. An index at or past
                // Count, including -1 cast to a huge nuint, appends instead.
                nint newIndex = e.NewStartingIndex;
                foreach (OpenApplicationDisplayObject newItem in e.NewItems)
                {
                    var appItemDisplayInfo = new AppItemDisplayInfo(newItem);
                    if ((nuint)newIndex < appItemArray.Count)
                    {
                        this.appItemArray.Insert(appItemDisplayInfo, newIndex);
                    }
                    else
                    {
                        this.appItemArray.Add(appItemDisplayInfo);
                    }
                    newIndex++;
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Reset empties the native array in place instead of rebuilding it.
                if (appItemArray != null)
                {
                    this.appItemArray.RemoveAllObjects();
                }
            }
            else
            {
                // Remove, Replace and Move rebuild the native array from AppCollection, so it
                // stays in step with the collection.
                this.appItemArray = ConvertToNSMutableArray(this.ViewModel.AppCollection);
            }
            this.DidChangeValue("AppItemArray");
        }

        void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The pop-up is moved only when it differs, which avoids re-selecting the item the
            // user just picked through ChangeFileType.
            if (e.PropertyName == "SelectedFileTypeIndex")
            {
                var selectedIndex = this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;
                if (this.FileTypePopUp.IndexOfSelectedItem != selectedIndex)
                {
                    this.FileTypePopUp.SelectItem(selectedIndex);
                }
            }
        }

        /// <summary>
        /// Builds a fresh array in collection order; an empty collection yields an empty array.
        /// </summary>
        NSMutableArray<AppItemDisplayInfo> ConvertToNSMutableArray(ObservableCollection<OpenApplicationDisplayObject> collection)
        {
            var array = new NSMutableArray<AppItemDisplayInfo>();
            foreach (var appApplication in collection)
            {
                array.Add(new AppItemDisplayInfo(appApplication));
            }
            return array;
        }

        /// <summary>
        /// The exported key must match the string passed to WillChangeValue and DidChangeValue
        /// elsewhere in this class.
        /// </summary>
        [Export("AppItemArray")] 
        public NSMutableArray<AppItemDisplayInfo> AppItemArray
        {
            get => appItemArray;
            set
            {
                // Replacing the whole array is wrapped in change notifications so observers
                // re-read it.
                this.WillChangeValue("AppItemArray");
                appItemArray = value;
                this.DidChangeValue("AppItemArray");
            }
        }

        [Outlet]
        OpenAppItemCollectionView AppCollectionView { get; set; }

        [Outlet]
        NSTextField ApplicationNameLabel { get; set; }

        [Outlet]
        NSScrollView AppScrollView { get; set; }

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
        NSButton OpenOtherAppButton { get; set; }

        [Outlet]
        NSButton OptionButton { get; set; }

        /// <summary>
        /// Called when the user picks a pop-up item; the index is copied to the view model only
        /// when it changed, so an unchanged pick raises no property change.
        /// </summary>
        [Action("ChangeFileType:")]
        void ChangeFileType(NSObject sender)
        {
            var popUpButton = sender as NSPopUpButton;
            var selectedIndex = (int)popUpButton.IndexOfSelectedItem;
            if (this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != selectedIndex)
            {
                this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = selectedIndex;
            }
        }

        /// <summary>
        /// Disposes every outlet that is set and then nulls it, so a second call does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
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

    /// <summary>
    /// Collection view whose selection setter pushes the chosen item into the view model before it
    /// applies the selection.
    /// </summary>
    [Register("OpenAppItemCollectionView")]
    public class OpenAppItemCollectionView : NSCollectionView
    {
        /// <summary>
        /// Assigned by the controller; while it is null, selections only scroll and select and do
        /// not touch SelectedApp.
        /// </summary>
        public OpenByAppActionSettingViewModel ViewModel;

        public OpenAppItemCollectionView()
        {
        }

        public OpenAppItemCollectionView(IntPtr handle) : base(handle)
        {
        }

        public override NSIndexSet SelectionIndexes
        {
            get => base.SelectionIndexes;

            set
            {
                // Empty sets are dropped before reaching the base class, so the selection cannot
                // be cleared through this setter.
                if (value.Count == 0)
                {
                    return;
                }
                // SelectedApp is written only when it differs from the first selected index, which
                // ends the round trip. For example, clicking item 2 while item 0 is selected sets
                // SelectedApp. The controller's handler then assigns {2} again, this check finds
                // them equal, and nothing more is written.
                if (this.Window != null && this.ViewModel != null)
                {
                    var currentIndexSet = OpenByAppActionSettingViewController.GetCurrentIndexSet(this.ViewModel);
                    if (currentIndexSet == null || value.FirstIndex != currentIndexSet.FirstIndex)
                    {
                        // Only the first index is used, so a multi-item set selects a single app
                        // in the view model.
                        var selectIndex = (int)value.FirstIndex;
                        this.ViewModel.SelectedApp = this.ViewModel.AppCollection[selectIndex];
                    }
                }

                // Scrolls the first selected item into view before the base selection is applied.
                CGRect visibleRect = FrameForItemAtIndex((nint)(int)value.FirstIndex);
                this.ScrollRectToVisible(visibleRect);

                base.SelectionIndexes = value;
            }
        }
    }
}
