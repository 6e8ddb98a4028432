/*
 * Runs the OCR action settings dialog. It fills a file-type pop-up and an app list from
 * OCRActionSettingViewModel, binds labels and buttons with MvvmCross, and keeps the pop-up, the
 * list selection and the exported AppItemArray in step with the view model. The view model
 * handlers are attached when the view first appears and detached when the window closes, so
 * updates only arrive while the dialog is open. App selection runs both ways: SelectedApp changes
 * set the collection view's SelectionIndexes, and that setter writes a new user pick back to
 * SelectedApp.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using ObjCRuntime;
using Elravo.UI.Core;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Elravo.UI.Mac.Views.FileActionSetting;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using CoreGraphics;

namespace Elravo.UI.Mac.Views.FileActionSetting
{
	[Register ("OCRActionSettingViewController")]
	public class OCRActionSettingViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Backing store for AppItemArray. It stays null until InitializeViews runs. Reset
		/// tolerates null through the null-conditional call, but the Add branch does not.
		/// </summary>
		private NSMutableArray<AppItemDisplayInfo> appItemArray;

		public OCRActionSettingViewController(NativeHandle handle) : base(handle)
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

        new public OCRActionSettingView View
		{
			get { return (OCRActionSettingView)base.View; }
		}

		/// <summary>
		/// The setter also hands the view model to AppCollectionView, whose selection setter needs
		/// it to write back SelectedApp.
		/// </summary>
		new public OCRActionSettingViewModel ViewModel
		{
			get { return (OCRActionSettingViewModel)base.ViewModel; }
			set {
				base.ViewModel = value;
				AppCollectionView.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController {
			get { return true; }
		}

        /// <summary>
        /// ViewModel must already be set here, because its two event sources are dereferenced
        /// directly. MakeFirstResponder gives the dialog view keyboard focus.
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
		{
			base.OnViewAppearAtFirstTime();
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			ViewModel.AppCollection.CollectionChanged += AppCollection_CollectionChanged;
			ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;
			View.Window.MakeFirstResponder (View);
		}

		/// <summary>
		/// Mirrors the three subscriptions made on first appearance, so a closed dialog stops
		/// reacting to view model events.
		/// </summary>
		protected override void OnWindowClose() 
		{
			base.OnWindowClose();
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			ViewModel.AppCollection.CollectionChanged -= AppCollection_CollectionChanged;
			ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
		}

		protected override void InitializeViews()
		{
			FileTypeLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;
			OptionButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
			ApplicationNameLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;
			OpenOtherAppButton.Title = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION;
			FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Elravo.UI.Resources.PCL.OEM.Controls.Colors.Error);

			// Items are added in collection order, so a pop-up index equals SelectedFileTypeIndex;
			// ChangeFileType and FileSaveSettingViewModel_PropertyChanged both rely on that.
			FileTypePopUp.RemoveAllItems();
			foreach (var value in ViewModel.FileSaveSettingViewModel.FileTypeCollection) {
				FileTypePopUp.AddItem(value.DisplayName);
			}
			FileTypePopUp.SelectItem(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);

			// Assigned before SelectionIndexes below, so the collection view's setter can reach
			// the view model.
			AppCollectionView.ViewModel = ViewModel;

			if (ViewModel.AppCollection.Count > 0) {
				AppItemArray = ConvertToNSMutableArray(ViewModel.AppCollection);
				// When SelectedApp is not in the list, item 0 is highlighted instead. The
				// collection view's setter then finds no current index and leaves SelectedApp
				// unchanged.
				AppCollectionView.SelectionIndexes = GetCurrentIndexSet(ViewModel) ?? new NSIndexSet(0);
			}  else {
				AppItemArray = new NSMutableArray<AppItemDisplayInfo>();
			}

			NoAppLabel.StringValue = Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_NO_APPLICATION_MESSAGE;
		}

		/// <summary>
		/// OptionButton is hidden when FileTypeOptionAvaiablility is false. The scroll view, the
		/// no-app label and the no-app box are hidden through converters on AppCollection.Count;
		/// the scroll view uses a different converter from the other two.
		/// </summary>
		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<OCRActionSettingViewController, OCRActionSettingViewModel>();

			set.Bind(FileTypeMessageLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.SetOptions);
			set.Bind(OptionButton).For("Activated").To(vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);
			set.Bind(OptionButton).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility).WithConversion(new InvertBoolConverter(), null);
			set.Bind(AppScrollView).For(v => v.Hidden).To(vm => vm.AppCollection.Count).WithConversion(new AppListVisibleConverter(), null);
			set.Bind(NoAppLabel).For(v => v.Hidden).To(vm => vm.AppCollection.Count).WithConversion(new AppListHiddenConverter(), null);
			set.Bind(NoAppBox).For(v => v.Hidden).To(vm => vm.AppCollection.Count).WithConversion(new AppListHiddenConverter(), null);
			set.Bind(OpenOtherAppButton).For("Activated").To(vm => vm.OtherApplicationCommand);

			set.Apply();
		}

		/// <summary>
		/// Returns null when SelectedApp is not in AppCollection; otherwise it returns a one-index
		/// set. For example, with the list [A, B, C] and B selected, the result is {1}.
		/// </summary>
		public static NSIndexSet GetCurrentIndexSet(OCRActionSettingViewModel vm)
		{
			if (!vm.AppCollection.Contains(vm.SelectedApp)) return null;
			return new NSIndexSet(vm.AppCollection.IndexOf(vm.SelectedApp));
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName) {
				case nameof(ViewModel.SelectedApp):
					var index = GetCurrentIndexSet(ViewModel);
					// A null result is skipped, so a SelectedApp outside the list never clears the
					// visible selection.
					if (index != null && AppCollectionView.SelectionIndexes != index) {
						AppCollectionView.SelectionIndexes = index;
					}
					break;
				case nameof(ViewModel.AppCollection):
					// The array is rebuilt only when the list and the collection view's Content
					// differ in count; when the counts are equal, the current array is kept.
					if (ViewModel.AppCollection.Count != AppCollectionView.Content.Count()) {
						AppItemArray = ConvertToNSMutableArray(ViewModel.AppCollection);
					}
					break;
			}
		}	

		/// <summary>
		/// Updates AppItemArray in place, without rebuilding it. Add inserts the new items at
		/// consecutive positions starting at NewStartingIndex, and appends once that position
		/// reaches the end. For example, with 2 items and two new items starting at 1, the code
		/// inserts at 1 and then at 2, since 2 is less than the new count of 3. An index of -1
		/// becomes a huge nuint, so those items are appended. Reset empties the array, and any
		/// other action throws.
		/// </summary>
		private void AppCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Together with DidChangeValue below, this brackets the whole batch so key-value
			// observers of AppItemArray see a single change.
			WillChangeValue("AppItemArray");

			switch (e.Action) {
				case NotifyCollectionChangedAction.Add:
				{
					var index = e.NewStartingIndex;
					foreach (var item in e.NewItems) {
						var displayInfo = new AppItemDisplayInfo((OpenApplicationDisplayObject)item);

						if ((nuint)index < appItemArray.Count) {
							appItemArray.Insert(displayInfo, index);
						}
						else {
							appItemArray.Add(displayInfo);
						}

						index++;
					}
					break;
				}

				case NotifyCollectionChangedAction.Reset:
					appItemArray?.RemoveAllObjects();
					break;

				default:
					throw new NotImplementedException("Unexpected NotifyCollectionChangedAction: " + e.Action);
			}	

			DidChangeValue("AppItemArray");
		}

		private void FileSaveSettingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case nameof(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex):
					var index = ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;
					// This check and the one in ChangeFileType stop the pop-up and the view model
					// from echoing each other's updates.
					if ((int)FileTypePopUp.IndexOfSelectedItem != index)
					{
						FileTypePopUp.SelectItem(index);
					}
					break;
			}
		}

		/// <summary>
		/// Wraps each display object in order, so array positions match AppCollection indices.
		/// </summary>
		private NSMutableArray<AppItemDisplayInfo> ConvertToNSMutableArray(System.Collections.ObjectModel.ObservableCollection<OpenApplicationDisplayObject> collection)
		{
			var array = new NSMutableArray<AppItemDisplayInfo>();

			foreach (var model in collection)
			{
				array.Add(new AppItemDisplayInfo(model));
			}

			return array;
		}

		/// <summary>
		/// Exported under the key AppItemArray for key-value observing. The setter raises change
		/// notifications around the swap.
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

		/// <summary>
		/// Outlets are connected from the interface file when the view loads.
		/// </summary>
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

		/// <summary>
		/// Handles the pop-up's action. The index is written only when it differs from the view
		/// model's current value.
		/// </summary>
		[Action ("ChangeFileType:")]
		private void ChangeFileType(NSObject sender)
        {
			var index = (int)((NSPopUpButton)sender).IndexOfSelectedItem;
			if(ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != index) {
				ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = index;
			}
		}

		/// <summary>
		/// Disposes each connected outlet and clears it; the null checks make a second run do
		/// nothing.
		/// </summary>
		private void ReleaseDesignerOutlets()
		{
			if (AppCollectionView != null) {
				AppCollectionView.Dispose();
				AppCollectionView = null;
			}

			if (ApplicationNameLabel != null) {
				ApplicationNameLabel.Dispose();
				ApplicationNameLabel = null;
			}

			if (AppScrollView != null) {
				AppScrollView.Dispose();
				AppScrollView = null;
			}

			if (FileTypeLabel != null) {
				FileTypeLabel.Dispose();
				FileTypeLabel = null;
			}

			if (FileTypeMessageLabel != null) {
				FileTypeMessageLabel.Dispose();
				FileTypeMessageLabel = null;
			}

			if (FileTypePopUp != null) {
				FileTypePopUp.Dispose();
				FileTypePopUp = null;
			}

			if (NoAppBox != null) {
				NoAppBox.Dispose();
				NoAppBox = null;
			}

			if (NoAppLabel != null) {
				NoAppLabel.Dispose();
				NoAppLabel = null;
			}

			if (OpenOtherAppButton != null) {
				OpenOtherAppButton.Dispose();
				OpenOtherAppButton = null;
			}

			if (OptionButton != null) {
				OptionButton.Dispose();
				OptionButton = null;
			}
		}
	}
}
