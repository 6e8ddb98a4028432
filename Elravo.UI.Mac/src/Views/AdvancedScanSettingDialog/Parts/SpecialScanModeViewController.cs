/*
 * Runs a nib-loaded panel where the user turns on a special scan mode. It shows one of three
 * layouts, chosen by which modes the view model reports as available: both, plastic card only, or
 * carrier sheet only. InitializeViews picks the layout, fills in the localized text and subscribes
 * to the view model's PropertyChanged. SetBindings ties checkbox states, enabled flags and text
 * colors to ShouldSet. The radio actions write CurrentMode back to the view model, and each
 * CurrentMode or ShouldSet change re-runs UpdateViewState, until OnWindowClose removes the
 * subscription.
 */
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts;
using Elravo.UI.Mac.Views.Converters;
using System;
using System.Drawing;
using System.ComponentModel;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Mac.Utils;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

namespace Elravo.UI.Mac.Views.AdvancedScanSettingDialog.Parts;

/// <summary>
/// The registered name lets the Objective-C runtime and the nib create this managed class.
/// </summary>
[Register("SpecialScanModeViewController")]
public class SpecialScanModeViewController : ElravoViewControllerBase
{
    #region IBOutlets
    [Outlet] NSButton SpecialModeCheckBox { get; set; }
    [Outlet] NSTextField CarrierSheetDescription { get; set; }
    [Outlet] NSButton CarrierSheetRadioButton { get; set; }
    [Outlet] NSImageView ExclusionIcon { get; set; }
    /// <summary>
    /// NormalSpecialModeView, PlasticCardOnlyView and CarrierSheetOnlyView are the alternative
    /// layouts; InitializeViews unhides one of them and hides the other two whenever at least one
    /// mode is available.
    /// </summary>
    [Outlet] NSView NormalSpecialModeView { get; set; }
    [Outlet] NSButton PlasticCardCheckBox { get; set; }
    [Outlet] NSTextField PlasticCardDescription { get; set; }
    [Outlet] NSImageView PlasticCardFixedIcon { get; set; }
    [Outlet] NSTextField PlasticCardFixedMessage { get; set; }
    /// <summary>
    /// Both guidance boxes are toggled only by UpdateViewState, from CurrentMode and ShouldSet.
    /// </summary>
    [Outlet] NSBox PlasticCardFixedMessageBoxView { get; set; }
    [Outlet] NSTextField PlasticCardFixedParameter { get; set; }
    [Outlet] NSTextField PlasticCardOnlyDescription { get; set; }
    [Outlet] NSImageView PlasticCardOnlyFixedIcon { get; set; }
    [Outlet] NSTextField PlasticCardOnlyFixedMessage { get; set; }
    [Outlet] NSBox PlasticCardOnlyFixedMessageBoxView { get; set; }
    [Outlet] NSTextField PlasticCardOnlyFixedParameter { get; set; }
    [Outlet] NSView PlasticCardOnlyView { get; set; }
    [Outlet] NSButton PlasticCardRadioButton { get; set; }
    [Outlet] NSButton PlasticCardSettingButton { get; set; }
    [Outlet] NSButton PlasticCardSettingButton2 { get; set; }
    [Outlet] NSView PlasticCardView { get; set; }
    [Outlet] NSButton CarrierSheetOnlyCheckBox { get; set; }
    [Outlet] NSTextField CarrierSheetOnlyLabel { get; set; }
    [Outlet] NSView CarrierSheetOnlyView { get; set; }
    [Outlet] NSView CarrierSheetView { get; set; }

    #endregion
    /// <summary>
    /// Used when the runtime wraps an existing native instance.
    /// </summary>
    public SpecialScanModeViewController(NativeHandle handle) : base(handle)
    {
        Initialize();
    }

    /// <summary>
    /// Used when the controller is unarchived from a nib or storyboard.
    /// </summary>
    [Export("initWithCoder:")]
    public SpecialScanModeViewController(NSCoder coder) : base(coder)
    {
        Initialize();
    }

    /// <summary>
    /// Loads the "SpecialScanModeView" nib from the main bundle.
    /// </summary>
    public SpecialScanModeViewController() : base("SpecialScanModeView", NSBundle.MainBundle)
    {
        Initialize();
    }

    /// <summary>
    /// Every constructor calls this, so setup shared by all creation paths belongs here.
    /// </summary>
    void Initialize()
    {
    }

    /// <summary>
    /// The cast throws if the nib's root view is not a SpecialScanModeView.
    /// </summary>
    public new SpecialScanModeView View => (SpecialScanModeView)base.View;

    public new SpecialScanModeViewModel ViewModel
    {
        get => (SpecialScanModeViewModel)base.ViewModel;
        set => base.ViewModel = value;
    }

    protected override bool IsDialogViewController => false;
    protected override void InitializeViews()
    {
        // Paired with the removal in OnWindowClose; while subscribed, the view model holds a
        // reference to this controller.
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        ExclusionIcon.Image = NSImage.ImageNamed("scan_status_info");

        // The both-modes case is tested first, so a single-mode layout appears only when the other
        // mode is unavailable. When neither mode is available, no Hidden flag is changed here and
        // only UpdateViewState runs.
        if (ViewModel.CanCarrierSheetMode && ViewModel.CanPlasticCardMode)
        {
            NormalSpecialModeView.Hidden = false;
            PlasticCardOnlyView.Hidden = true;
            CarrierSheetOnlyView.Hidden = true;

            SpecialModeCheckBox.Title = Strings.SCN_SPECIAL_SCAN_MODE;
            CarrierSheetRadioButton.Title = Strings.SCN_CARRIER_SHEET_MODE;
            CarrierSheetDescription.StringValue = Strings.SCN_CARRIER_SHEET_MODE_MESSAGE;
            PlasticCardRadioButton.Title = Strings.SCN_PLASTIC_CARD_MODE;
            PlasticCardDescription.StringValue = Strings.SCN_PLASTIC_CARD_MODE_MESSAGE;
            PlasticCardFixedIcon.Image = NSImage.ImageNamed("scan_status_info");
            PlasticCardFixedMessage.StringValue = Strings.SCN_PLASTIC_CARD_MODE_GUIDANCE;
            // Read once here and not bound, so later changes to PlasticCardFixedSetting are not
            // shown by this controller.
            PlasticCardFixedParameter.StringValue = ViewModel.PlasticCardFixedSetting;
            // Inside this branch both flags are true, so these two lines always unhide both
            // subviews.
            CarrierSheetView.Hidden = !ViewModel.CanCarrierSheetMode;
            PlasticCardView.Hidden = !ViewModel.CanPlasticCardMode;
            PlasticCardSettingButton2.Title = Strings.APP_SETTING_OPEN_DIALOG_FUNCTION;
        }
        else if (ViewModel.CanPlasticCardMode)
        {
            NormalSpecialModeView.Hidden = true;
            PlasticCardOnlyView.Hidden = false;
            CarrierSheetOnlyView.Hidden = true;

            PlasticCardCheckBox.Title = Strings.SCN_PLASTIC_CARD_MODE;
            PlasticCardSettingButton.Title = Strings.APP_SETTING_OPEN_DIALOG_FUNCTION;
            PlasticCardOnlyFixedIcon.Image = NSImage.ImageNamed("scan_status_info");
            PlasticCardOnlyDescription.StringValue = Strings.SCN_PLASTIC_CARD_MODE_MESSAGE;
            PlasticCardOnlyFixedMessage.StringValue = Strings.SCN_PLASTIC_CARD_MODE_GUIDANCE;
            PlasticCardOnlyFixedParameter.StringValue = ViewModel.PlasticCardFixedSetting;
        }
        else if (ViewModel.CanCarrierSheetMode)
        {
            NormalSpecialModeView.Hidden = true;
            PlasticCardOnlyView.Hidden = true;
            CarrierSheetOnlyView.Hidden = false;

            CarrierSheetOnlyCheckBox.Title = Strings.SCN_CARRIER_SHEET_MODE;
            CarrierSheetOnlyLabel.StringValue = Strings.SCN_CARRIER_SHEET_MODE_MESSAGE;
        }

        // Runs after the layout is chosen so the radio states and guidance boxes match the initial
        // CurrentMode before any change event arrives.
        UpdateViewState();
    }

    protected override void SetBindings()
    {
        var set = this.CreateBindingSet<SpecialScanModeViewController, SpecialScanModeViewModel>();
        // The three checkboxes in the three layouts share ShouldSet, so whichever layout is
        // visible toggles the same flag.
        set.Bind(SpecialModeCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
        // The radio buttons can be used only while ShouldSet is true; their On/Off state is set by
        // UpdateViewState and is not bound.
        set.Bind(CarrierSheetRadioButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
        set.Bind(PlasticCardRadioButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
        // The converter turns ShouldSet into a text color, so the descriptions change color
        // together with the checkbox.
        set.Bind(CarrierSheetDescription).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter());
        set.Bind(PlasticCardDescription).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter());
        set.Bind(PlasticCardFixedMessage).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter());
        set.Bind(PlasticCardFixedParameter).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter());
        // InvertBoolConverter flips the visibility flag: CardPlasticCardSettingButtonVisibility
        // true gives Hidden false.
        set.Bind(PlasticCardSettingButton2).For(v => v.Hidden).To(vm => vm.CardPlasticCardSettingButtonVisibility).WithConversion(new InvertBoolConverter());
        set.Bind(PlasticCardSettingButton2).For(v => v.Enabled).To(vm => vm.ShouldSet);
        // With no For, the button's default target binding is used, so clicking it runs
        // OptionCommand.
        set.Bind(PlasticCardSettingButton2).To(vm => vm.OptionCommand);
        set.Bind(PlasticCardCheckBox).For(v => v.State).To(vm => vm.ShouldSet);
        set.Bind(PlasticCardOnlyFixedMessage).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter());
        set.Bind(PlasticCardOnlyFixedParameter).For(v => v.TextColor).To(vm => vm.ShouldSet).WithConversion(new BooleanToDisableTextColorConverter());
        set.Bind(PlasticCardSettingButton).For(v => v.Hidden).To(vm => vm.CardPlasticCardSettingButtonVisibility).WithConversion(new InvertBoolConverter());
        set.Bind(PlasticCardSettingButton).For(v => v.Enabled).To(vm => vm.ShouldSet);
        // Both setting buttons share the visibility flag and OptionCommand, so whichever layout is
        // showing opens the same option dialog.
        set.Bind(PlasticCardSettingButton).To(vm => vm.OptionCommand);
        set.Bind(CarrierSheetOnlyCheckBox).For(v => v.State).To(vm => vm.ShouldSet);

        // Hidden follows IsValid directly, so the icon appears only while IsValid is false, and
        // its tooltip carries ErrorMessage.
        set.Bind(ExclusionIcon).For(v => v.Hidden).To(vm => vm.IsValid);
        set.Bind(ExclusionIcon).For(v => v.ToolTip).To(vm => vm.ErrorMessage);
        // Only SpecialModeCheckBox follows IsEnabled; the plastic-card-only and carrier-sheet-only
        // checkboxes have no Enabled binding.
        set.Bind(SpecialModeCheckBox).For(v => v.Enabled).To(vm => vm.IsEnabled);
        // Until Apply runs, none of the bindings above take effect.
        set.Apply();
    }

    protected override void OnWindowClose()
    {
        base.OnWindowClose();
        // Unsubscribes after the base close handling, so a view model that outlives the window no
        // longer calls back into this controller.
        ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
    }

    /// <summary>
    /// Reacts only to the two properties that UpdateViewState reads; all other changes reach the UI
    /// through the bindings.
    /// </summary>
    void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // The property names are compared as plain strings, so a rename in the view model is
        // caught by nameof at compile time.
        if (e.PropertyName == nameof(ViewModel.CurrentMode) ||
            e.PropertyName == nameof(ViewModel.ShouldSet))
        {
            UpdateViewState();
        }
    }

    /// <summary>
    /// The selector is wired from the nib. Radio states change only through the PropertyChanged
    /// handler, so they update once the view model reports the new CurrentMode.
    /// </summary>
    [Action("CarrierSheetRadioAction:")]
    void CarrierSheetRadioAction(NSButton sender)
        => ViewModel.CurrentMode = SpecialScanModeViewModel.SpecialScanMode.CarrierSheet;

    [Action("PlasticCardRadioAction:")]
    void PlasticCardRadioAction(NSButton sender)
        => ViewModel.CurrentMode = SpecialScanModeViewModel.SpecialScanMode.PlasticCard;

    /// <summary>
    /// Syncs the radio buttons and guidance boxes by hand. Example: PlasticCard with ShouldSet
    /// false hides both boxes, and with ShouldSet true it shows both. CarrierSheet hides only the
    /// normal-layout box and leaves the plastic-card-only box as it was. Any other CurrentMode
    /// value changes nothing.
    /// </summary>
    void UpdateViewState()
    {
        switch (ViewModel.CurrentMode)
        {
            case SpecialScanModeViewModel.SpecialScanMode.CarrierSheet:
                CarrierSheetRadioButton.State = NSCellStateValue.On;
                PlasticCardRadioButton.State = NSCellStateValue.Off;
                PlasticCardFixedMessageBoxView.Hidden = true;
                break;
            case SpecialScanModeViewModel.SpecialScanMode.PlasticCard:
                CarrierSheetRadioButton.State = NSCellStateValue.Off;
                PlasticCardRadioButton.State = NSCellStateValue.On;
                PlasticCardFixedMessageBoxView.Hidden = !ViewModel.ShouldSet;
                PlasticCardOnlyFixedMessageBoxView.Hidden = !ViewModel.ShouldSet;
                break;
        }
    }

    /// <summary>
    /// Both IsEnabled and ShouldSet must be true to get the main text color parsed from
    /// Colors.MainText; otherwise the system disabled text color is returned.
    /// </summary>
    NSColor GetDescriptionTextColor()
    {
        if (ViewModel.IsEnabled && ViewModel.ShouldSet)
        {
            return ColorUtil.ConvertNSColorFromString(Colors.MainText);
        }

        return NSColor.DisabledControlText;
    }

    /// <summary>
    /// Disposes each outlet and sets it to null; the null checks let the method run more than once
    /// and skip outlets the nib never connected.
    /// </summary>
    void ReleaseDesignerOutlets()
    {
        if (CarrierSheetDescription != null)
        {
            CarrierSheetDescription.Dispose();
            CarrierSheetDescription = null;
        }

        if (CarrierSheetRadioButton != null)
        {
            CarrierSheetRadioButton.Dispose();
            CarrierSheetRadioButton = null;
        }

        if (CarrierSheetView != null)
        {
            CarrierSheetView.Dispose();
            CarrierSheetView = null;
        }

        if (ExclusionIcon != null)
        {
            ExclusionIcon.Dispose();
            ExclusionIcon = null;
        }

        if (NormalSpecialModeView != null)
        {
            NormalSpecialModeView.Dispose();
            NormalSpecialModeView = null;
        }

        if (PlasticCardCheckBox != null)
        {
            PlasticCardCheckBox.Dispose();
            PlasticCardCheckBox = null;
        }

        if (PlasticCardDescription != null)
        {
            PlasticCardDescription.Dispose();
            PlasticCardDescription = null;
        }

        if (PlasticCardFixedIcon != null)
        {
            PlasticCardFixedIcon.Dispose();
            PlasticCardFixedIcon = null;
        }

        if (PlasticCardFixedMessage != null)
        {
            PlasticCardFixedMessage.Dispose();
            PlasticCardFixedMessage = null;
        }

        if (PlasticCardFixedMessageBoxView != null)
        {
            PlasticCardFixedMessageBoxView.Dispose();
            PlasticCardFixedMessageBoxView = null;
        }

        if (PlasticCardFixedParameter != null)
        {
            PlasticCardFixedParameter.Dispose();
            PlasticCardFixedParameter = null;
        }

        if (PlasticCardOnlyDescription != null)
        {
            PlasticCardOnlyDescription.Dispose();
            PlasticCardOnlyDescription = null;
        }

        if (PlasticCardOnlyFixedIcon != null)
        {
            PlasticCardOnlyFixedIcon.Dispose();
            PlasticCardOnlyFixedIcon = null;
        }

        if (PlasticCardOnlyFixedMessage != null)
        {
            PlasticCardOnlyFixedMessage.Dispose();
            PlasticCardOnlyFixedMessage = null;
        }

        if (PlasticCardOnlyFixedMessageBoxView != null)
        {
            PlasticCardOnlyFixedMessageBoxView.Dispose();
            PlasticCardOnlyFixedMessageBoxView = null;
        }

        if (PlasticCardOnlyFixedParameter != null)
        {
            PlasticCardOnlyFixedParameter.Dispose();
            PlasticCardOnlyFixedParameter = null;
        }

        if (PlasticCardOnlyView != null)
        {
            PlasticCardOnlyView.Dispose();
            PlasticCardOnlyView = null;
        }

        if (PlasticCardRadioButton != null)
        {
            PlasticCardRadioButton.Dispose();
            PlasticCardRadioButton = null;
        }

        if (PlasticCardSettingButton != null)
        {
            PlasticCardSettingButton.Dispose();
            PlasticCardSettingButton = null;
        }

        if (PlasticCardSettingButton2 != null)
        {
            PlasticCardSettingButton2.Dispose();
            PlasticCardSettingButton2 = null;
        }

        if (PlasticCardView != null)
        {
            PlasticCardView.Dispose();
            PlasticCardView = null;
        }

        if (SpecialModeCheckBox != null)
        {
            SpecialModeCheckBox.Dispose();
            SpecialModeCheckBox = null;
        }

        if (CarrierSheetOnlyView != null)
        {
            CarrierSheetOnlyView.Dispose();
            CarrierSheetOnlyView = null;
        }

        if (CarrierSheetOnlyCheckBox != null)
        {
            CarrierSheetOnlyCheckBox.Dispose();
            CarrierSheetOnlyCheckBox = null;
        }

        if (CarrierSheetOnlyLabel != null)
        {
            CarrierSheetOnlyLabel.Dispose();
            CarrierSheetOnlyLabel = null;
        }
    }
}
