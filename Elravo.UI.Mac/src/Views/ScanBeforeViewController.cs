/*
 * Runs the screen shown before a scan. It swaps two nib placeholders for the scan settings and
 * navigation stack child views, fills fixed guidance images and texts, and shows one guidance
 * panel chosen from the scan parameters panel view model. InitializeViews subscribes to that view
 * model's PropertyChanged and SetBindings binds the fixed-setting labels and the bus-power
 * warning. Each watched property change runs UpdateGuidanceView, which hides every panel, shows
 * the one GetGuidanceViewType picks and refreshes the carrier sheet guidance. OnWindowClose
 * removes the subscription, so it must pair with the one made in InitializeViews.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using ObjCRuntime;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System.ComponentModel;


namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
	[MvxContentPresentation]
	[Register("ScanBeforeViewController")]
	public class ScanBeforeViewController : ElravoViewControllerBase
	{
		/// <summary>
		/// Used when the runtime wraps an existing native object; like the other two constructors
		/// it ends in Initialize.
		/// </summary>
		public ScanBeforeViewController (NativeHandle handle) : base (handle)
		{
			Initialize ();
		}

		/// <summary>
		/// Used when the controller is unarchived from a nib or storyboard.
		/// </summary>
		[Export ("initWithCoder:")]
		public ScanBeforeViewController (NSCoder coder) : base (coder)
		{
			Initialize ();
		}

		/// <summary>
		/// Creates the controller in code and loads the "ScanBeforeView" nib from the main bundle.
		/// </summary>
		public ScanBeforeViewController () : base ("ScanBeforeView", NSBundle.MainBundle)
		{
			Initialize ();
		}

		/// <summary>
		/// Shared by all three constructors but has no body, so setup happens in InitializeViews
		/// and SetBindings.
		/// </summary>
		void Initialize ()
		{
		}

		/// <summary>
		/// Hides the base View with a typed one; the cast throws if the loaded root view is not a
		/// ScanBeforeView.
		/// </summary>
		public new ScanBeforeView View {
			get {
				return (ScanBeforeView)base.View;
			}
		}

		/// <summary>
		/// Typed access to the base view model; the getter cast throws if a different view model
		/// type was assigned.
		/// </summary>
		public new ScanBeforeViewModel ViewModel {
			get{ return (ScanBeforeViewModel)base.ViewModel; }
			set{ base.ViewModel = value; }
		}
		/// <summary>
		/// Tells the base class that this controller is not the content of a dialog.
		/// </summary>
		protected override bool IsDialogViewController {
			get{ return false; }
		}
        /// <summary>
        /// The outlets are connected from the nib, and ReleaseDesignerOutlets disposes and nulls
        /// each of them.
        /// </summary>
        [Outlet]
        NSView AdfPlasticCardModeGuideView { get; set; }

        [Outlet]
        NSView BasicScanGuideView { get; set; }

        [Outlet]
        NSView BorderLineView { get; set; }

        [Outlet]
        NSView CardSlotDeviceScanGuideView { get; set; }

        [Outlet]
        NSTextField CardSlotPlasticCardModeFixedSetting { get; set; }

        [Outlet]
        NSImageView CardSlotPlasticCardModeGuidanceImage { get; set; }

        [Outlet]
        NSTextField CardSlotPlasticCardModeGuidanceLabel { get; set; }

        [Outlet]
        NSView CardSlotPlasticCardModeGuideView { get; set; }

        [Outlet]
        NSImageView CardSlotPlasticCardModeOFFGuidanceImage { get; set; }

        [Outlet]
        NSTextField CardSlotPlasticCardModeOFFGuidanceLabel { get; set; }

        [Outlet]
        NSImageView CarrierSheetModeGuidanceImage { get; set; }

        [Outlet]
        NSTextField CarrierSheetModeGuidanceLabel { get; set; }

        [Outlet]
        NSView CarrierSheetModeGuideView { get; set; }

        [Outlet]
        NSTextField LetterLegalMixDescription { get; set; }

        [Outlet]
        NSTextField LetterLegalMixFixedGuidance { get; set; }

        [Outlet]
        NSTextField LetterLegalMixFixedSetting { get; set; }

        [Outlet]
        NSImageView LetterLegalMixGuideImage { get; set; }

        [Outlet]
        NSView LetterLegalMixGuideView { get; set; }

        /// <summary>
        /// Placeholder in the nib that InitializeViews replaces with the navigation stack child
        /// view.
        /// </summary>
        [Outlet]
        NSView PHNavigationStackView { get; set; }

        [Outlet]
        NSView PHScanSettingView { get; set; }

        [Outlet]
        NSTextField PlasticCardModeFixedSetting { get; set; }

        [Outlet]
        NSImageView PlasticCardModeGuidanceImage { get; set; }

        [Outlet]
        NSTextField PlasticCardModeGuidanceLabel { get; set; }

        /// <summary>
        /// Image that UpdateGuidanceView switches between the photo preset, document preset and
        /// default guidance images.
        /// </summary>
        [Outlet]
        NSImageView ScanGuideImgeView { get; set; }

        [Outlet]
        NSTextField ScanGuidePaperSetMessageLabel { get; set; }

        /// <summary>
        /// Its Hidden state is written both by a binding and by UpdateGuidanceView.
        /// </summary>
        [Outlet]
        NSTextField SupportsBusPowerGuidanceLabel { get; set; }

        protected override void InitializeViews ()
		{
			// The subscription lets the view model keep a reference to this controller until
			// OnWindowClose removes it.
			ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.PropertyChanged += ScanParametersPanelViewModel_PropertyChanged;
			View.BackgroundColor = ColorUtil.ConvertNSColorFromString (Colors.Gray);
			// An NSView has no backing layer until WantsLayer is true, so this must come before
			// the Layer access on the next line.
			BorderLineView.WantsLayer = true;
			BorderLineView.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString (Colors.BorderLine).CGColor;

			ReplacePlaceHolderView (PHScanSettingView, this.ViewModel.ScanSettingViewModel);
			ReplacePlaceHolderView (PHNavigationStackView, this.ViewModel.NavigationStackViewModel);
			// The texts and images set from here on, apart from the carrier sheet guidance, are
			// written only once and never change later.
			ScanGuidePaperSetMessageLabel.StringValue = Resources.SCN_SCAN_GUIDE_PAPER_SET_MESSAGE;
			// Sets the carrier sheet image and text for the starting paper position.
			// UpdateGuidanceView writes them again after every refresh.
			SetCarrierSheetModeGuidance ();
			PlasticCardModeGuidanceImage.Image = NSImage.ImageNamed ("guidance_plasticcard_image");
			PlasticCardModeGuidanceLabel.StringValue = Resources.SCN_GUIDE_PLASTIC_CARD_MODE_MESSAGE;
			CardSlotPlasticCardModeGuidanceImage.Image = NSImage.ImageNamed ("guidance_cardslotplasticcard_on_image");
			CardSlotPlasticCardModeGuidanceLabel.StringValue = Resources.SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_ON;
			CardSlotPlasticCardModeOFFGuidanceImage.Image = NSImage.ImageNamed ("guidance_cardslotplasticcard_off_image");
			CardSlotPlasticCardModeOFFGuidanceLabel.StringValue = Resources.SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_OFF;
			SupportsBusPowerGuidanceLabel.StringValue = Resources.SCN_GUIDE_BUSPOWER_WARNINGMESSAGE;
			LetterLegalMixGuideImage.Image = NSImage.ImageNamed ("guidance_letter_legal_image");
			LetterLegalMixFixedGuidance.StringValue = Resources.SCN_GUIDE_LETTER_LEGAL_MIX_GUIDANCE;
			LetterLegalMixDescription.StringValue = Resources.SCN_GUIDE_LETTER_LEGAL_MIX_MESSAGE;
		}

		protected override void SetBindings ()
		{
			// Every binding added to this set takes effect only when Apply runs at the end.
			var nSBindings = this.CreateBindingSet<ScanBeforeViewController, ScanBeforeViewModel> ();
			nSBindings.Bind (PlasticCardModeFixedSetting).For (v => v.StringValue).To (vm => vm.PlasticCardFixedSetting);
			// Both plastic card labels show the same view model value, PlasticCardFixedSetting.
			nSBindings.Bind (CardSlotPlasticCardModeFixedSetting).For (v => v.StringValue).To (vm => vm.PlasticCardFixedSetting);
            nSBindings.Bind (LetterLegalMixFixedSetting).For (v => v.StringValue).To (vm => vm.LetterLegalMixFixedSetting);
            // The binding sets Hidden only when ShowBusPowerWarningMessage changes. UpdateGuidanceView also
            // writes Hidden directly, and whichever write comes last wins.
            nSBindings.Bind (SupportsBusPowerGuidanceLabel).For (v => v.Hidden).To (vm => vm.ShowBusPowerWarningMessage).WithConversion (new InvertBoolConverter (), null).Mode (MvvmCross.Binding.MvxBindingMode.OneWay);
            // Applies all four bindings together.
            nSBindings.Apply ();
		}

		/// <summary>
        /// ウィンドウを閉じる直前に呼ばれるメソッド
        /// </summary>
        protected override void OnWindowClose()
        {
            // Removes the handler before the base close logic, matching the subscription made in
            // InitializeViews.
            ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.PropertyChanged -= ScanParametersPanelViewModel_PropertyChanged;
            base.OnWindowClose();
        }

		/// <summary>
        /// プロパティ―変更時処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">変更した値</param>
        private void ScanParametersPanelViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			// The property names are compared as plain strings, so a renamed view model property
			// silently stops the refresh. Changes to other properties, such as HasCardSlot or
			// IsCarrierSheetPaperSettingPositionLeft alone, leave the panels as they are.
			if (e.PropertyName == "IsSetCarrierSheetMode" ||
                e.PropertyName == "IsSetPlasticCardMode" ||
                e.PropertyName == "IsSetLetterLegalMix" ||
                e.PropertyName == "ShouldShowPhotoPresetGuidance" ||
                e.PropertyName == "ShouldShowDocumentPresetGuidance")
            {
                UpdateGuidanceView();
            }
        }

		/// <summary>
        /// スキャンガイドビューを更新する。
        /// </summary>
        private void UpdateGuidanceView()
        {
            // Hides all six panels and the bus-power label first. Because GetGuidanceViewType
            // always returns one of the six panel types, exactly one panel is visible afterwards.
            BasicScanGuideView.Hidden = true;
            CardSlotDeviceScanGuideView.Hidden = true;
            CarrierSheetModeGuideView.Hidden = true;
            AdfPlasticCardModeGuideView.Hidden = true;
            CardSlotPlasticCardModeGuideView.Hidden = true;
            SupportsBusPowerGuidanceLabel.Hidden = true;
            LetterLegalMixGuideView.Hidden = true;

            switch (GetGuidanceViewType())
            {
                case GuidanceViewType.BasicScanGuide:
                    BasicScanGuideView.Hidden = false;

                    // Photo preset guidance takes priority over document preset guidance. When
                    // neither is set, the default scan image is used.
                    if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.ShouldShowPhotoPresetGuidance)
                    {
                        ScanGuideImgeView.Image = NSImage.ImageNamed("preset_image");
                    }
                    else if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.ShouldShowDocumentPresetGuidance)
                    {
                        ScanGuideImgeView.Image = NSImage.ImageNamed("preset_document");
                    }
                    else
                    {
                        ScanGuideImgeView.Image = NSImage.ImageNamed("guidance_scan_image");
                    }
                    break;
                case GuidanceViewType.CardSlotDeviceScanGuide:
                    CardSlotDeviceScanGuideView.Hidden = false;
                    // If the device table service is not registered, the bus-power label stays
                    // hidden from the reset above.
                    if (Mvx.IoCProvider.CanResolve<IDeviceTableService>())
                    {
                        var deviceTableSrv = Mvx.IoCProvider.Resolve<IDeviceTableService>();
                        // The label follows ShowBusPowerWarningMessage only when IsCDS2 accepts
                        // the current device name. For any other device it stays hidden until the
                        // binding next fires.
                        if (deviceTableSrv.IsCDS2(ViewModel.DeviceStatusViewModel.CurrentDevice.DeviceName))
                        {
                            SupportsBusPowerGuidanceLabel.Hidden = !ViewModel.ShowBusPowerWarningMessage;
                        }
                    }
                    break;
                case GuidanceViewType.CarrierSheetModeGuide:
                    CarrierSheetModeGuideView.Hidden = false;
                    break;
                case GuidanceViewType.AdfPlasticCardModeGuide:
                    AdfPlasticCardModeGuideView.Hidden = false;
                    break;
                case GuidanceViewType.CardSlotPlasticCardModeGuide:
                    CardSlotPlasticCardModeGuideView.Hidden = false;
                    break;
                case GuidanceViewType.LetterLegalMixModeGuide:
                    LetterLegalMixGuideView.Hidden = false;
                    break;
            }

            // Runs whichever panel was chosen, so the carrier sheet image and text always match
            // the current paper position setting.
            SetCarrierSheetModeGuidance();
        }

        /// <summary>
        /// 搬送シートモードのガイダンスを設定する。
        /// </summary>
        private void SetCarrierSheetModeGuidance()
        {
            // A left paper position selects the "_mds3" image and the left-align message. Any
            // other position selects the standard image and message.
            if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.IsCarrierSheetPaperSettingPositionLeft)
            {
                CarrierSheetModeGuidanceImage.Image = NSImage.ImageNamed("guidance_carriersheet_image_mds3");
                CarrierSheetModeGuidanceLabel.StringValue = Resources.SCN_GUIDE_LEFT_ALIGN_CARRIER_SHEET_MODE_MESSAGE;
            }
            else
            {
                CarrierSheetModeGuidanceImage.Image = NSImage.ImageNamed("guidance_carriersheet_image");
                CarrierSheetModeGuidanceLabel.StringValue = Resources.SCN_GUIDE_CARRIER_SHEET_MODE_MESSAGE;
            }
        }

        /// <summary>
        /// ガイダンスビューのタイプを返す。
        /// </summary>
        /// <returns>ガイダンスビューのタイプ</returns>
        private GuidanceViewType GetGuidanceViewType()
        {
            // Undefined is only the starting value, because every branch below overwrites it.
            GuidanceViewType guidanceViewType = GuidanceViewType.Undefined;
            // Checks run in a fixed priority: carrier sheet, then plastic card, then letter/legal
            // mix, then the plain scan guide. For example, with both IsSetCarrierSheetMode and
            // IsSetPlasticCardMode true, CarrierSheetModeGuide is returned. HasCardSlot then
            // splits plastic card mode and plain mode into their card-slot or ADF/basic variants.
            if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.IsSetCarrierSheetMode)
            {
                guidanceViewType = GuidanceViewType.CarrierSheetModeGuide;
            }
            else if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.IsSetPlasticCardMode)
            {
                if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.HasCardSlot)
                {
                    guidanceViewType = GuidanceViewType.CardSlotPlasticCardModeGuide;
                }
                else
                {
                    guidanceViewType = GuidanceViewType.AdfPlasticCardModeGuide;
                }
            }
            else if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.IsSetLetterLegalMix)
            {
                guidanceViewType = GuidanceViewType.LetterLegalMixModeGuide;
            }
            else
            {
                if (ViewModel.ScanSettingViewModel.ScanParametersPanelViewModel.HasCardSlot)
                {
                    guidanceViewType = GuidanceViewType.CardSlotDeviceScanGuide;
                }
                else
                {
                    guidanceViewType = GuidanceViewType.BasicScanGuide;
                }
            }
            return guidanceViewType;
        }

        /// <summary>
        /// Disposes each outlet and sets it to null. The null checks skip outlets that were never
        /// connected or were already released.
        /// </summary>
        private void ReleaseDesignerOutlets ()
        {
            if (AdfPlasticCardModeGuideView != null) {
                AdfPlasticCardModeGuideView.Dispose ();
                AdfPlasticCardModeGuideView = null;
            }

            if (BasicScanGuideView != null) {
                BasicScanGuideView.Dispose ();
                BasicScanGuideView = null;
            }

            if (BorderLineView != null) {
                BorderLineView.Dispose ();
                BorderLineView = null;
            }

            if (CardSlotDeviceScanGuideView != null) {
                CardSlotDeviceScanGuideView.Dispose ();
                CardSlotDeviceScanGuideView = null;
            }

            if (CardSlotPlasticCardModeFixedSetting != null) {
                CardSlotPlasticCardModeFixedSetting.Dispose ();
                CardSlotPlasticCardModeFixedSetting = null;
            }

            if (CardSlotPlasticCardModeGuidanceImage != null) {
                CardSlotPlasticCardModeGuidanceImage.Dispose ();
                CardSlotPlasticCardModeGuidanceImage = null;
            }

            if (CardSlotPlasticCardModeGuidanceLabel != null) {
                CardSlotPlasticCardModeGuidanceLabel.Dispose ();
                CardSlotPlasticCardModeGuidanceLabel = null;
            }

            if (CardSlotPlasticCardModeGuideView != null) {
                CardSlotPlasticCardModeGuideView.Dispose ();
                CardSlotPlasticCardModeGuideView = null;
            }

            if (CardSlotPlasticCardModeOFFGuidanceImage != null) {
                CardSlotPlasticCardModeOFFGuidanceImage.Dispose ();
                CardSlotPlasticCardModeOFFGuidanceImage = null;
            }

            if (CardSlotPlasticCardModeOFFGuidanceLabel != null) {
                CardSlotPlasticCardModeOFFGuidanceLabel.Dispose ();
                CardSlotPlasticCardModeOFFGuidanceLabel = null;
            }

            if (CarrierSheetModeGuidanceImage != null) {
                CarrierSheetModeGuidanceImage.Dispose ();
                CarrierSheetModeGuidanceImage = null;
            }

            if (CarrierSheetModeGuidanceLabel != null) {
                CarrierSheetModeGuidanceLabel.Dispose ();
                CarrierSheetModeGuidanceLabel = null;
            }

            if (CarrierSheetModeGuideView != null) {
                CarrierSheetModeGuideView.Dispose ();
                CarrierSheetModeGuideView = null;
            }

            if (PHNavigationStackView != null) {
                PHNavigationStackView.Dispose ();
                PHNavigationStackView = null;
            }

            if (PHScanSettingView != null) {
                PHScanSettingView.Dispose ();
                PHScanSettingView = null;
            }

            if (PlasticCardModeFixedSetting != null) {
                PlasticCardModeFixedSetting.Dispose ();
                PlasticCardModeFixedSetting = null;
            }

            if (PlasticCardModeGuidanceImage != null) {
                PlasticCardModeGuidanceImage.Dispose ();
                PlasticCardModeGuidanceImage = null;
            }

            if (PlasticCardModeGuidanceLabel != null) {
                PlasticCardModeGuidanceLabel.Dispose ();
                PlasticCardModeGuidanceLabel = null;
            }

            if (ScanGuideImgeView != null) {
                ScanGuideImgeView.Dispose ();
                ScanGuideImgeView = null;
            }

            if (ScanGuidePaperSetMessageLabel != null) {
                ScanGuidePaperSetMessageLabel.Dispose ();
                ScanGuidePaperSetMessageLabel = null;
            }

            if (SupportsBusPowerGuidanceLabel != null) {
                SupportsBusPowerGuidanceLabel.Dispose ();
                SupportsBusPowerGuidanceLabel = null;
            }

            if (LetterLegalMixGuideView != null) {
                LetterLegalMixGuideView.Dispose ();
                LetterLegalMixGuideView = null;
            }

            if (LetterLegalMixDescription != null) {
                LetterLegalMixDescription.Dispose ();
                LetterLegalMixDescription = null;
            }

            if (LetterLegalMixGuideImage != null) {
                LetterLegalMixGuideImage.Dispose ();
                LetterLegalMixGuideImage = null;
            }

            if (LetterLegalMixFixedGuidance != null) {
                LetterLegalMixFixedGuidance.Dispose ();
                LetterLegalMixFixedGuidance = null;
            }

            if (LetterLegalMixFixedSetting != null) {
                LetterLegalMixFixedSetting.Dispose ();
                LetterLegalMixFixedSetting = null;
            }
        }

        /// <summary>
        /// Apart from Undefined, each member matches one guide panel that UpdateGuidanceView shows.
        /// </summary>
        private enum GuidanceViewType
        {
            Undefined,
            BasicScanGuide,
            CardSlotDeviceScanGuide,
            CarrierSheetModeGuide,
            AdfPlasticCardModeGuide,
            CardSlotPlasticCardModeGuide,
            LetterLegalMixModeGuide
        }
	}
}
