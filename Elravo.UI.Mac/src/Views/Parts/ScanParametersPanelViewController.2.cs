/*
 * Fills a scan-parameter panel of up to four rows, each with a title, a popup of parameter names
 * and an icon for the selected parameter, built from the view model's
 * SettingDisplayObjectCollection. SetupAllPopupButton rebuilds the rows and the two dictionaries
 * that link each popup to its setting and its icon view, and reruns when the collection's contents
 * change or the view model replaces the collection property. A user selection finds the chosen
 * parameter by name, passes it to the view model's command and swaps the row's icon. The
 * advanced-settings button runs a view model command through a binding and is hidden when there
 * are no settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using AppKit;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Mac.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Mac.Core;
using MvvmCross.Platform.Mac.Views;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Controls;
using Elravo.UI.Resources.PCL.Strings;

namespace Elravo.UI.Mac.Views.Parts
{
	[Register("ScanParametersPanelViewController")]
	public class ScanParametersPanelViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Link each filled popup to the setting it shows and to the icon view beside it, so a
		/// selection action can work from the sender alone.
		/// </summary>
		Dictionary<NSPopUpButton, SettingDisplayObject> popupToDisplayObjDict = new Dictionary<NSPopUpButton, SettingDisplayObject>();
		Dictionary<NSPopUpButton, NSImageView> popupToIconImageViewDict = new Dictionary<NSPopUpButton, NSImageView>();

		#region Constructors

		// Called when created from unmanaged code
		public ScanParametersPanelViewController (IntPtr handle) : base (handle)
		{
			Initialize ();
		}
		
		// Called when created directly from a XIB file
		[Export ("initWithCoder:")]
		public ScanParametersPanelViewController(NSCoder coder) : base(coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Loads the view from the nib named ScanParametersPanelView in the main bundle.
		/// </summary>
		public ScanParametersPanelViewController() : base ("ScanParametersPanelView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		// Shared initialization code
		void Initialize ()
		{
		}
		#endregion



        public new ScanParametersPanelView View
        {
            get { return (ScanParametersPanelView)base.View; }
        }

		public new ScanParametersPanelViewModel ViewModel
		{
			get { return (ScanParametersPanelViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override bool IsDialogViewController
		{
			get{ return false; }
		}

		protected override void InitializeViews()
		{
			View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Colors.MainBackground);
			// Texts come from the resource strings; the panel title gets StringUtil.ColonAndSpace
			// appended, while the row titles set later do not.
			ScanSettingTitle.StringValue = Resources.SCN_SCAN_SETTING + StringUtil.ColonAndSpace;
			AdvancedSettingButton.Title = Resources.APP_ALLSETTING_FUNCTION;
			// Covers items added, removed or replaced inside the current collection; whatever
			// changed, every row is rebuilt.
			ViewModel.SettingDisplayObjectCollection.CollectionChanged += (sender, e) =>
			{
				SetupAllPopupButton();
			};
			SetupAllPopupButton();
		}

		private void SetupAllPopupButton()
		{
			// Only the setting map is emptied; the icon map keeps earlier entries, which are
			// overwritten for popups that are filled again.
			popupToDisplayObjDict.Clear();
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

			List<NSImageView> iconImageViewList= new List<NSImageView>();
			iconImageViewList.Add(IconImageView1);
			iconImageViewList.Add(IconImageView2);
			iconImageViewList.Add(IconImageView3);
			iconImageViewList.Add(IconImageView4);

			// The panel has four rows, so more settings than that throw instead of being cut off.
			if (popupButtonList.Count < ViewModel.SettingDisplayObjectCollection.Count)
			{
				throw new NotImplementedException(string.Format("Must be fixed!: popupButton are {0}, but SettingDisplayObject are {1}", popupButtonList.Count, ViewModel.SettingDisplayObjectCollection.Count));
			}

			for (int i=0; i < popupButtonList.Count; i++)
			{
				var popupButton = popupButtonList[i];
				var textField = textFieldList[i];
				var iconImageView = iconImageViewList[i];

				// Example: with three settings, rows 0 to 2 are filled and shown and row 3 is
				// hidden; a hidden row keeps whatever items and image it had.
				bool isHidden = i >= ViewModel.SettingDisplayObjectCollection.Count;
				if (!isHidden)
				{
					SettingDisplayObject settingDisplayObject = ViewModel.SettingDisplayObjectCollection[i];
					setupPopupButton(popupButton, textField, settingDisplayObject);
					// The icon reflects the setting's currently selected parameter, loaded by
					// image name through NSImage.ImageNamed.
					iconImageView.Image = NSImage.ImageNamed(settingDisplayObject.SelectedParameterObject.IconUrl);

					popupToDisplayObjDict[popupButton] = settingDisplayObject;
					popupToIconImageViewDict[popupButton] = iconImageView;
				}

				popupButton.Hidden = isHidden;
				textField.Hidden = isHidden;
				iconImageView.Hidden = isHidden;
			}

			// With no settings at all, the advanced-settings button is hidden along with every
			// row.
			this.AdvancedSettingButton.Hidden = this.ViewModel.SettingDisplayObjectCollection.Count == 0;
		}

		private void adaptSettingChange(NSPopUpButton button)
		{
			// Matching goes by displayed title, so parameter names must be unique within a
			// setting; the first match wins.
			string displayedItemTitle = button.SelectedItem.Title;
			SettingParameterDisplayObject selectedParamObj = popupToDisplayObjDict[button].SettingParameterDisplayObjectCollection.
				FirstOrDefault(paramObj => displayedItemTitle == paramObj.Name);

			ViewModel.SettingParameterSelectedCommand.Execute(selectedParamObj);

			// The old image is read before the new one is assigned so it can be disposed once the
			// view no longer holds it.
			NSImage previousImage = popupToIconImageViewDict[button].Image;
			popupToIconImageViewDict[button].Image = NSImage.ImageNamed(selectedParamObj.IconUrl);
			previousImage.Dispose();
		}

		private void setupPopupButton(NSPopUpButton popupButton, NSTextField textField, SettingDisplayObject originSetting)
		{
			textField.StringValue = originSetting.Name;
			// Items are rebuilt from scratch so repeated setups do not accumulate entries.
			popupButton.RemoveAllItems();

			foreach (SettingParameterDisplayObject paramObject in originSetting.SettingParameterDisplayObjectCollection)
			{
				// Adding first makes LastItem the item just added; when several parameters equal
				// the current setting, the last stays selected.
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
					default:
						// Setting types other than the four above cannot be displayed and abort
						// the setup.
						throw new NotImplementedException();
				}

			}
		}

		protected override void SetBindings()
		{
			var set = this.CreateBindingSet<ScanParametersPanelViewController, ScanParametersPanelViewModel>();
			// Clicking the advanced-settings button executes the view model's command.
			set.Bind(AdvancedSettingButton).To(vm => vm.OpenAdvancedSettingCommand);
			set.Apply();
		}

		protected override void OnViewAppearAtFirstTime ()
		{
			base.OnViewAppearAtFirstTime ();
			// Paired with the removal in OnWindowClose so the view model stops calling this
			// controller once its window closes.
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;

		}

		protected override void OnWindowClose()
		{
			base.OnWindowClose();

			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
		}

		void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only a change of the whole collection property triggers a rebuild; other property
			// changes are ignored.
			if (e.PropertyName.Equals("SettingDisplayObjectCollection"))
			{
				SetupAllPopupButton();
			}
		}

		[Outlet]
		NSButton AdvancedSettingButton { get; set; }

		[Outlet]
		NSImageView IconImageView1 { get; set; }

		[Outlet]
		NSImageView IconImageView2 { get; set; }

		[Outlet]
		NSImageView IconImageView3 { get; set; }

		[Outlet]
		NSImageView IconImageView4 { get; set; }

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

		[Outlet]
		NSTextField ScanSettingTitle { get; set; }

		/// <summary>
		/// Each row's popup is wired to its own action, but all four share the same handling; the
		/// sender is typed as NSPopUpButton directly.
		/// </summary>
		[Action ("Item1Selected:")]
		void Item1Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}

		[Action ("Item2Selected:")]
		void Item2Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}

		[Action ("Item3Selected:")]
		void Item3Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}

		[Action ("Item4Selected:")]
		void Item4Selected(NSPopUpButton sender)
		{
			adaptSettingChange(sender);
		}

		/// <summary>
		/// Disposes every outlet's native wrapper and nulls the property so later code sees null
		/// rather than a disposed object.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (AdvancedSettingButton != null) {
				AdvancedSettingButton.Dispose ();
				AdvancedSettingButton = null;
			}

			if (IconImageView1 != null) {
				IconImageView1.Dispose ();
				IconImageView1 = null;
			}

			if (IconImageView2 != null) {
				IconImageView2.Dispose ();
				IconImageView2 = null;
			}

			if (IconImageView3 != null) {
				IconImageView3.Dispose ();
				IconImageView3 = null;
			}

			if (IconImageView4 != null) {
				IconImageView4.Dispose ();
				IconImageView4 = null;
			}

			if (ScanSetting1PopupButton != null) {
				ScanSetting1PopupButton.Dispose ();
				ScanSetting1PopupButton = null;
			}

			if (ScanSetting1Title != null) {
				ScanSetting1Title.Dispose ();
				ScanSetting1Title = null;
			}

			if (ScanSetting2PopupButton != null) {
				ScanSetting2PopupButton.Dispose ();
				ScanSetting2PopupButton = null;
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

			if (ScanSettingTitle != null) {
				ScanSettingTitle.Dispose ();
				ScanSettingTitle = null;
			}
		}
	}
}
