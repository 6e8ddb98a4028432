/*
 * Runs a dialog where the user picks a file type and an application to open files with, and keeps
 * the AppKit controls in step with an OpenByAppActionSettingViewModel. InitializeViews fills the
 * static labels and the file-type popup. MvvmCross bindings in SetBindings drive the message text,
 * the option button and whether the app list or the empty message is shown. The app list is
 * mirrored into the KVO-exported AppItemArray, which view-model events either rebuild or edit in
 * place, while GetCurrentIndexSet carries the selection both ways between SelectedApp and the
 * collection view. Handlers are attached on first appearance and detached on window close.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
namespace Elravo.UI.Mac.Views.FileActionSetting
{
	using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	[Register("OpenByAppActionSettingViewController")]
	public partial class OpenByAppActionSettingViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Backing store for AppItemArray, null until InitializeViews assigns it, which is why the
		/// handlers below use null-conditional access.
		/// </summary>
		private NSMutableArray<AppItemDisplayInfo>? appItemArray;

		# region LifeCycle

		public OpenByAppActionSettingViewController(NativeHandle handle) : base(handle)
		{
			Initialize();
		}

		[Export("initWithCoder:")]
		public OpenByAppActionSettingViewController(NSCoder coder) : base(coder)
		{
			Initialize();
		}

		public OpenByAppActionSettingViewController()
			: base("OpenByAppActionSettingView", NSBundle.MainBundle)
		{
			Initialize();
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
		}

		#region Properties

		/// <summary>
		/// Viewのプロパティ
		/// </summary>
		public new OpenByAppActionSettingView View
		{
			get { return (OpenByAppActionSettingView)base.View; }
		}

		/// <summary>
		/// ViewModelのプロパティ
		/// </summary>
		public new OpenByAppActionSettingViewModel ViewModel
		{
			get { return (OpenByAppActionSettingViewModel)base.ViewModel; }
			set
			{
				base.ViewModel = value;
				// The collection view gets the same view model because its SelectionIndexes setter
				// writes SelectedApp back through it.
				AppCollectionView.ViewModel = value;
			}
		}

		protected override bool IsDialogViewController
		{
			get { return true; }
		}

		#endregion

		#region View Events

		/// <summary>
		/// 画面が最初に表示されたロジック
		/// </summary>
		protected override void OnViewAppearAtFirstTime()
		{
			base.OnViewAppearAtFirstTime();

			// Each subscription here has a matching removal in OnWindowClose, so a new handler
			// needs both sides or the view model keeps this controller reachable after the window
			// closes.
			this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
			this.ViewModel.AppCollection.CollectionChanged += AppCollection_CollectionChanged;
			this.ViewModel.FileSaveSettingViewModel.PropertyChanged += FileSaveSettingViewModel_PropertyChanged;
			View.Window.MakeFirstResponder(View);
		}

		/// <summary>
		/// ウインドウが閉じられた時のロジック
		/// </summary>
		protected override void OnWindowClose()
		{
			base.OnWindowClose();

			this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			this.ViewModel.AppCollection.CollectionChanged -= AppCollection_CollectionChanged;
			this.ViewModel.FileSaveSettingViewModel.PropertyChanged -= FileSaveSettingViewModel_PropertyChanged;
		}

		/// <summary>
		/// View Loaded Event
		/// </summary>
		protected override void InitializeViews()
		{
			FileTypeLabel.StringValue = Resources.SCN_FILE_TYPE + StringUtil.ColonAndSpace;
			OptionButton.Title = Resources.APP_SETTING_OPEN_DIALOG_FUNCTION;
			ApplicationNameLabel.StringValue = Resources.SCN_APPLICATION_NAME + StringUtil.ColonAndSpace;
			OpenOtherAppButton.Title = Resources.SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION;
			FileTypeMessageLabel.TextColor = ColorUtil.ConvertNSColorFromString(Colors.Error);

			//  Adding File type
			FileTypePopUp.RemoveAllItems();
			foreach (var fileType in this.ViewModel.FileSaveSettingViewModel.FileTypeCollection)
			{
				FileTypePopUp.AddItem(fileType.DisplayName);
			}

			FileTypePopUp.SelectItem(this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex);

			// Assigned again before the selection below so the collection view's setter can reach
			// the view model.
			AppCollectionView.ViewModel = this.ViewModel;
			if (this.ViewModel.AppCollection.Count > 0)
			{
				this.AppItemArray = ConvertToNSMutableArray(this.ViewModel.AppCollection);
				// When SelectedApp is not in AppCollection, index 0 is selected, and if the view
				// has a window the collection view's setter then writes AppCollection[0] into
				// SelectedApp, because its current index set is null.
				AppCollectionView.SelectionIndexes = GetCurrentIndexSet(this.ViewModel) ?? new NSIndexSet(0);
			}
			else
			{
				// An empty array is still assigned so later Add and Reset events edit an existing
				// array.
				this.AppItemArray = new NSMutableArray<AppItemDisplayInfo>();
			}

			NoAppLabel.StringValue = Resources.SCN_NO_APPLICATION_MESSAGE;
		}

		/// <summary>
		/// Set Binding between View and Model
		/// </summary>
		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<OpenByAppActionSettingViewController, OpenByAppActionSettingViewModel>();
			set.Bind(FileTypeMessageLabel).For(v => v.StringValue).To(vm => vm.FileSaveSettingViewModel.SetOptions);
			set.Bind(OptionButton).For("Activated").To(vm => vm.FileSaveSettingViewModel.OpenOptionDillogCommand);
			set.Bind(OptionButton).For(v => v.Hidden).To(vm => vm.FileSaveSettingViewModel.FileTypeOptionAvaiablility)
			   .WithConversion(new InvertBoolConverter(), null);
			// AppScrollView, NoAppLabel and NoAppBox all follow AppCollection.Count, with one
			// converter for the list and another for the empty message and its box.
			set.Bind(AppScrollView).For(v => v.Hidden).To(vm => vm.AppCollection.Count)
			   .WithConversion(new AppListVisibleConverter(), null);
			set.Bind(NoAppLabel).For(v => v.Hidden).To(vm => vm.AppCollection.Count)
			   .WithConversion(new AppListHiddenConverter(), null);
			set.Bind(NoAppBox).For(v => v.Hidden).To(vm => vm.AppCollection.Count)
			   .WithConversion(new AppListHiddenConverter(), null);
			set.Bind(OpenOtherAppButton).For("Activated").To(vm => vm.OtherApplicationCommand);
			set.Apply();
		}

		#endregion

		#region UI Events Handlers

		/// <summary>
		/// Returns a one-element index set holding SelectedApp's position in AppCollection, or null
		/// when SelectedApp is not in it; IndexOf finds the first equal item, so duplicates map to
		/// the first one.
		/// </summary>
		public static NSIndexSet? GetCurrentIndexSet(OpenByAppActionSettingViewModel vm)
		{
			if (!vm.AppCollection.Contains(vm.SelectedApp))
			{
				return null;
			}

			return new NSIndexSet(vm.AppCollection.IndexOf(vm.SelectedApp));
		}

		/// <summary>
		/// SelectedAppの変更を適用するイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedApp")
			{
				var indexSet = GetCurrentIndexSet(this.ViewModel);
				// Assigning goes through the collection view's override, which finds the same
				// index as GetCurrentIndexSet and so does not write SelectedApp back, keeping the
				// two handlers from looping.
				if (indexSet is not null && AppCollectionView.SelectionIndexes != indexSet)
				{
					// NOTE: identity type of ObjectSet should not be changed.
					AppCollectionView.SelectionIndexes = indexSet;
				}
			}
			else if (e.PropertyName == "AppCollection")
			{
				// NOTE: This section must not be implemented with Bindings.
				//      Because It is assumed that the Collection is not to be replaced.
				if (this.ViewModel.AppCollection.Count != AppCollectionView.Content.Count())
				{
					// The mirror is rebuilt only when the item count differs from the collection
					// view's content count.
					AppItemArray = ConvertToNSMutableArray(this.ViewModel.AppCollection);
				}
			}
		}

		/// <summary>
		/// AppCollectionの変更を適用するイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AppCollection_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// NOTE: This section must not be implemented with Bindings.
			//       Because the operation on Observable Collection object is 
			//       much faster than the recreate Collection, and resolve the
			//       object's identity problem.

			WillChangeValue("AppItemArray");
			// Only Add and Reset are handled; any other action, such as Remove, Replace or Move,
			// throws.
			switch (e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					// Items go to consecutive positions from NewStartingIndex. With 2 items and 3
					// added at index 1, each position is still below the growing count (1<2, 2<3,
					// 3<4), so all 3 are inserted. Adding at index 2 of 2 appends instead. An
					// index of -1 cast to nuint becomes the largest value and also appends.
					nint px = e.NewStartingIndex;
					foreach (var item in e.NewItems)
					{
						var newItem = new AppItemDisplayInfo((OpenApplicationDisplayObject)item);
						if ((nuint)px < AppItemArray?.Count)
						{
							AppItemArray?.Insert(newItem, px);
						}
						else
						{
							AppItemArray?.Add(newItem);
						}

						px++;
					}

					break; // add
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
					// Reset only clears the mirror, and any items already in the collection after
					// the reset are not copied here.
					AppItemArray?.RemoveAllObjects();
					break; // reset
				default:
					throw new NotImplementedException("Unexpected NotifyCollectionChangedAction: " + e.Action);
			}
			// The Will/Did pair brackets every edit, so KVO observers of AppItemArray see the
			// whole batch as one change.
			DidChangeValue("AppItemArray");
		}

		/// <summary>
		/// FileTypeコレクションの変更を適用するイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileSaveSettingViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedFileTypeIndex")
			{
				var selectedIndex = this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex;
				// The comparison skips reselecting when the change came from ChangeFileType, where
				// the popup already shows the index.
				if (FileTypePopUp.IndexOfSelectedItem != selectedIndex)
				{
					FileTypePopUp.SelectItem(selectedIndex);
				}
			}
		}
		#endregion

		/// <summary>
		/// Wraps each display object in a new AppItemDisplayInfo in collection order, so array
		/// index i matches AppCollection[i]; an empty collection gives an empty array.
		/// </summary>
		private NSMutableArray<AppItemDisplayInfo> ConvertToNSMutableArray(ObservableCollection<OpenApplicationDisplayObject> collection)
		{
			NSMutableArray<AppItemDisplayInfo> mutableArray = new NSMutableArray<AppItemDisplayInfo>();
			foreach (var item in collection)
			{
				mutableArray.Add(new AppItemDisplayInfo(item));
			}

			return mutableArray;
		}

		#endregion

		/// <summary>
		/// プロパティ定義 : AppItemArray.
		/// </summary>
		[Export("AppItemArray")]
		public NSMutableArray<AppItemDisplayInfo>? AppItemArray
		{
			get { return appItemArray; }
			set
			{
				// KVO notifications around the assignment let bindings on the exported
				// "AppItemArray" key pick up a replaced array.
				WillChangeValue("AppItemArray");
				appItemArray = value;
				DidChangeValue("AppItemArray");
			}
		}

		#region outlet

		/// <summary>
		/// Outlets are connected when the nib loads and are null before that.
		/// </summary>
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

		#endregion

		#region outlet action

		[Action("ChangeFileType:")]
		void ChangeFileType(NSObject sender)
		{
			// The popup's selected index is passed on only when it differs, so the echo in
			// FileSaveSettingViewModel_PropertyChanged finds them equal and leaves the popup
			// alone.
			var newSliderValue = Convert.ToInt32((sender as NSPopUpButton).IndexOfSelectedItem);
			if (this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex != newSliderValue)
			{
				this.ViewModel.FileSaveSettingViewModel.SelectedFileTypeIndex = newSliderValue;
			}
		}

		#endregion

		/// <summary>
		/// このビューのOutletをDisposeするメソッドです。
		/// </summary>
		void ReleaseDesignerOutlets()
		{
			// Each outlet is disposed and set to null, so a repeated call skips outlets already
			// released.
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
