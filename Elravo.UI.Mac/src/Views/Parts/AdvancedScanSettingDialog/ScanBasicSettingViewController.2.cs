/*
 * Drives a panel of up to four scan-setting rows, each a title label plus a popup button, from the
 * view model's SettingDisplayObjectCollection. SetupAllPopupButton maps collection entries to rows
 * by index, fills each popup with parameter names, preselects the one equal to the current scan
 * setting, and records which setting object each popup shows. When the user picks an item, the
 * action method looks the popup up in that record, finds the parameter by its displayed name and
 * hands it to the view model's command. From first appearance until the window closes, the
 * collection's CollectionChanged event rebuilds the rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using AppKit;
using Foundation;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using MvvmCross.Binding.BindingContext;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
	/// <summary>
	/// Registered under this name so the XIB can create the view; it adds nothing beyond its base
	/// class.
	/// </summary>
	[Register("ScanBasicSettingView")]
	public class ScanBasicSettingView : ElravoViewBase
	{
		#region Constructors

		// Called when created from unmanaged code
		public ScanBasicSettingView (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public ScanBasicSettingView(NSCoder coder) : base(coder)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{
		}
		#endregion
	}

	[Register("ScanBasicSettingViewController")]
	public class ScanBasicSettingViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Kept in a field so OnWindowClose can unsubscribe the same delegate that
		/// OnViewAppearAtFirstTime subscribed; it stays null until InitializeViews runs.
		/// </summary>
		NotifyCollectionChangedEventHandler collectionChangedEvent;
		/// <summary>
		/// Maps each filled popup to the setting it was built from, so an action can recover the
		/// parameter list from the sender alone.
		/// </summary>
		Dictionary<NSPopUpButton, SettingDisplayObject> popupToDisplayObjDict = new Dictionary<NSPopUpButton, SettingDisplayObject>();

		#region Constructors

		// Called when created from unmanaged code
		public ScanBasicSettingViewController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public ScanBasicSettingViewController(NSCoder coder) : base(coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the view from the nib named ScanBasicSettingView in the main bundle, for creating
		/// the controller from code.
		/// </summary>
		public ScanBasicSettingViewController() : base ("ScanBasicSettingView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{
		}
		#endregion



        public new ScanBasicSettingView View
        {
            get { return (ScanBasicSettingView)base.View; }
        }

		public new ScanBasicSettingViewModel ViewModel
		{
			get { return (ScanBasicSettingViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override bool IsDialogViewController
		{
			get{ return false; }
		}

		protected override void InitializeViews()
		{
			// The handler ignores what changed and rebuilds every row, since the index-to-row
			// mapping can shift after any insert, removal or move.
			collectionChangedEvent = (sender, e) =>
			{
				SetupAllPopupButton();
			};
			SetupAllPopupButton();
		}

		private void SetupAllPopupButton()
		{
			List<NSPopUpButton> popupButtonList = new List<NSPopUpButton>();
			popupButtonList.Add(ScanSetting1PopupButton);
			popupButtonList.Add(ScanSetting2PopupButton);
			popupButtonList.Add(ScanSetting3PopupButton);
			popupButtonList.Add(ScanSetting4PopupButton);

			List<NSTextField> textFieldList = new List<NSTextField>();
			textFieldList.Add(ScanSetting1Title);
			textFieldList.Add(ScanSetting2Title);
			textFieldList.Add(ScanSetting3Title);
			textFieldList.Add(ScanSetting4Title);

			// There are only four rows, so more settings than that throw rather than being
			// dropped; fewer settings are allowed.
			if (popupButtonList.Count < ViewModel.SettingDisplayObjectCollection.Count)
			{
				throw new NotImplementedException(string.Format("Must be fixed!: popupButton are {0}, but SettingDisplayObject are {1}", popupButtonList.Count, ViewModel.SettingDisplayObjectCollection.Count));
			}

			for (int i=0; i < popupButtonList.Count; i++)
			{
				var popupButton = popupButtonList[i];
				var textField = textFieldList[i];

				// Example: with two settings, rows 0 and 1 are shown and filled and rows 2 and 3
				// are hidden; with none, every row is hidden.
				if (i < ViewModel.SettingDisplayObjectCollection.Count)
				{
					popupButton.Hidden = false;
					textField.Hidden = false;
					SettingDisplayObject settingDisplayObject = ViewModel.SettingDisplayObjectCollection[i];
					setupPopupButton(popupButton, textField, settingDisplayObject);

					// The indexer overwrites the entry from an earlier rebuild, so a popup reused
					// for a different setting maps to the new one.
					popupToDisplayObjDict[popupButton] = settingDisplayObject;
				}
				else
				{
					popupButton.Hidden = true;
					textField.Hidden = true;
				}
			}
		}

		private void notifySettingChange(NSPopUpButton button)
		{
			// The lookup goes by displayed title, so parameter names must be unique within a
			// setting; with duplicates the first wins, and with no match null is passed to the
			// command.
			string displayedItemTitle = button.SelectedItem.Title;
			SettingParameterDisplayObject selectedParamObj = popupToDisplayObjDict[button].SettingParameterDisplayObjectCollection.
				FirstOrDefault(paramObj => displayedItemTitle == paramObj.Name);

			ViewModel.SettingParameterSelectedCommand.Execute(selectedParamObj);
		}

		private void setupPopupButton(NSPopUpButton popupButton, NSTextField textField, SettingDisplayObject originSetting)
		{
			textField.StringValue = originSetting.Name + StringUtil.ColonAndSpace;
			// Clearing first keeps a rebuild from stacking items on top of the previous list.
			popupButton.RemoveAllItems();

			foreach (SettingParameterDisplayObject paramObject in originSetting.SettingParameterDisplayObjectCollection)
			{
				// The item is added before the comparison so LastItem is the one just added; if
				// several parameters equal the current setting the last stays selected, and if
				// none do no explicit selection is made.
				popupButton.AddItem(paramObject.Name);
				switch (paramObject.SettingType)
				{
					case SettingType.ScanColorType:
						if (((Common.Descriptor.Element.ScanColorType)paramObject.Parameter).Equals(ViewModel.CurrentUIScanDisplaySetting.ScanColorType))
						{
							popupButton.SelectItem(popupButton.LastItem);
						}
						break;
					case SettingType.DuplexType:
						if (((Common.Descriptor.Element.Duplex)paramObject.Parameter).Equals(ViewModel.CurrentUIScanDisplaySetting.Duplex))
						{
							popupButton.SelectItem(popupButton.LastItem);
						}
						break;
					case SettingType.DocumentSize:
						if (((UIDocumentSize)paramObject.Parameter).Equals(ViewModel.CurrentUIScanDisplaySetting.UIDocumentSize))
						{
							popupButton.SelectItem(popupButton.LastItem);
						}
						break;
					case SettingType.ScanResolution:
						if (((Common.Descriptor.Element.Resolution)paramObject.Parameter).Equals(ViewModel.CurrentUIScanDisplaySetting.Resolution))
						{
							popupButton.SelectItem(popupButton.LastItem);
						}
						break;
					// Only the four setting types handled above can be shown; any other type
					// aborts the rebuild.
					default:
						throw new NotImplementedException();
				}

			}
		}

		protected override void SetBindings()
		{
			// No bindings are declared; popup selections reach the view model through the action
			// methods instead.
			var set = this.CreateBindingSet<ScanBasicSettingViewController, ScanBasicSettingViewModel>();
			set.Apply();
		}

		protected override void OnViewAppearAtFirstTime ()
		{
			base.OnViewAppearAtFirstTime ();
			// Until this runs, changes to the collection are not reflected; the initial fill
			// already happened in InitializeViews.
			ViewModel.SettingDisplayObjectCollection.CollectionChanged += collectionChangedEvent;
		}

		protected override void OnWindowClose()
		{
			base.OnWindowClose();

			if (collectionChangedEvent != null)
			{
				ViewModel.SettingDisplayObjectCollection.CollectionChanged -= collectionChangedEvent;
			}
		}

		[Outlet]
		NSPopUpButton ScanSetting1PopupButton { get; set; }

		[Outlet]
		NSTextField ScanSetting1Title { get; set; }

		[Outlet]
		NSPopUpButton ScanSetting2PopupButton { get; set; }

		[Outlet]
		NSTextField ScanSetting2Title { get; set; }

		[Outlet]
		NSPopUpButton ScanSetting3PopupButton { get; set; }

		[Outlet]
		NSTextField ScanSetting3Title { get; set; }

		[Outlet]
		NSPopUpButton ScanSetting4PopupButton { get; set; }

		[Outlet]
		NSTextField ScanSetting4Title { get; set; }

		[Action ("Item1Selected:")]
		void Item1Selected (Foundation.NSObject sender)
		{
			// The cast throws if this action is wired to a control other than a popup button.
			NSPopUpButton button = (NSPopUpButton)sender;
			notifySettingChange(button);
		}

		[Action ("Item2Selected:")]
		void Item2Selected (Foundation.NSObject sender)
		{
			NSPopUpButton button = (NSPopUpButton)sender;
			notifySettingChange(button);
		}

		[Action ("Item3Selected:")]
		void Item3Selected (Foundation.NSObject sender)
		{
			NSPopUpButton button = (NSPopUpButton)sender;
			notifySettingChange(button);
		}

		[Action ("Item4Selected:")]
		void Item4Selected (Foundation.NSObject sender)
		{
			NSPopUpButton button = (NSPopUpButton)sender;
			notifySettingChange(button);
		}

		/// <summary>
		/// Disposes each outlet's native wrapper and clears the property so later access sees null
		/// rather than a disposed object.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (ScanSetting1PopupButton != null) {
				ScanSetting1PopupButton.Dispose ();
				ScanSetting1PopupButton = null;
			}

			if (ScanSetting1Title != null) {
				ScanSetting1Title.Dispose ();
				ScanSetting1Title = null;
			}

			if (ScanSetting2Title != null) {
				ScanSetting2Title.Dispose ();
				ScanSetting2Title = null;
			}

			if (ScanSetting3PopupButton != null) {
				ScanSetting3PopupButton.Dispose ();
				ScanSetting3PopupButton = null;
			}

			if (ScanSetting3Title != null) {
				ScanSetting3Title.Dispose ();
				ScanSetting3Title = null;
			}

			if (ScanSetting4PopupButton != null) {
				ScanSetting4PopupButton.Dispose ();
				ScanSetting4PopupButton = null;
			}

			if (ScanSetting4Title != null) {
				ScanSetting4Title.Dispose ();
				ScanSetting4Title = null;
			}

			if (ScanSetting2PopupButton != null) {
				ScanSetting2PopupButton.Dispose ();
				ScanSetting2PopupButton = null;
			}
		}
	}
}
