/*
 * Drives up to four pop-up menus, one per scan setting the view model supplies, each with a title
 * label and an exclusion icon. InitializeViews subscribes to the view model's PropertyChanged,
 * builds the menus from SettingDisplayObjectCollection and applies validity and enabled state.
 * Every later property change repeats both steps. A user pick goes from an action method through
 * notifySettingChange, which maps the popup back to its setting through popupToDisplayObjDict and
 * runs SettingParameterSelectedCommand with the matching parameter. The subscription is removed in
 * OnWindowClose.
 */
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using Elravo.UI.Mac.Views.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.UI.Mac.Views.Parts.AdvancedScanSettingDialog
{
    [Register("ScanBasicSettingViewController")]
    public class ScanBasicSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Maps each visible popup to the setting it was built from, so an action from that popup
        /// can find its parameter list. Entries are overwritten by index on every rebuild and are
        /// never removed.
        /// </summary>
        Dictionary<NSPopUpButton, SettingDisplayObject> popupToDisplayObjDict = new Dictionary<NSPopUpButton, SettingDisplayObject>();

        public ScanBasicSettingViewController(NativeHandle handle) : base(handle) { Initialize(); }

        [Export("initWithCoder:")]
        public ScanBasicSettingViewController(Foundation.NSCoder coder) : base(coder) { Initialize(); }

        /// <summary>
        /// Loads the nib named ScanBasicSettingView from the main bundle.
        /// </summary>
        public ScanBasicSettingViewController() : base("ScanBasicSettingView", NSBundle.MainBundle) { Initialize(); }

        private void Initialize()
        {
        }

        /// <summary>
        /// Casts the base view, so an InvalidCastException follows if the nib's view is of another
        /// class.
        /// </summary>
        public new ScanBasicSettingView View => (ScanBasicSettingView)base.View;

        public ScanBasicSettingViewModel ViewModel
        {
            get => (ScanBasicSettingViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        protected override bool IsDialogViewController => false;

        /// <summary>
        /// The first build fills popupToDisplayObjDict, which every selection action reads.
        /// UpdateControlState uses the same index-to-row mapping as that build. One info icon image
        /// is then shared by all four exclusion icons.
        /// </summary>
        protected override void InitializeViews()
        {
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            SetupAllPopupButton();
            UpdateControlState();
            var icon = NSImage.ImageNamed("scan_status_info");
            Setting1ExclusionIcon.Image = icon;
            Setting2ExclusionIcon.Image = icon;
            Setting3ExclusionIcon.Image = icon;
            Setting4ExclusionIcon.Image = icon;
        }

        #region - iVars -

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
        NSImageView Setting1ExclusionIcon { get; set; }

        [Outlet]
        NSImageView Setting2ExclusionIcon { get; set; }

        [Outlet]
        NSImageView Setting3ExclusionIcon { get; set; }

        [Outlet]
        NSImageView Setting4ExclusionIcon { get; set; }

        /// <summary>
        /// All four actions do the same thing. The sender is cast to NSPopUpButton, so each action
        /// must be wired only to a popup button.
        /// </summary>
        [Action("Item1Selected:")]
        void Item1Selected(NSObject sender)
        {
            var popupButton = (NSPopUpButton)sender;
            notifySettingChange(popupButton);
        }

        [Action("Item2Selected:")]
        void Item2Selected(NSObject sender)
        {
            var popupButton = (NSPopUpButton)sender;
            notifySettingChange(popupButton);
        }

        [Action("Item3Selected:")]
        void Item3Selected(NSObject sender)
        {
            var popupButton = (NSPopUpButton)sender;
            notifySettingChange(popupButton);
        }

        [Action("Item4Selected:")]
        void Item4Selected(NSObject sender)
        {
            var popupButton = (NSPopUpButton)sender;
            notifySettingChange(popupButton);
        }

        #endregion

        /// <summary>
        /// Shows one popup and title per setting, in collection order, and hides the rest. With
        /// three settings, rows 0 to 2 are filled and row 3 is hidden.
        /// </summary>
        private void SetupAllPopupButton()
        {
            var popupButtons = new List<NSPopUpButton>
            {
                ScanSetting1PopupButton, ScanSetting2PopupButton, ScanSetting3PopupButton, ScanSetting4PopupButton
            };

            var popupTitles = new List<NSTextField>
            {
                ScanSetting1Title, ScanSetting2Title, ScanSetting3Title, ScanSetting4Title
            };

            // With five or more settings this throws NotImplementedException. With zero settings,
            // all four rows are hidden.
            if (popupButtons.Count < ViewModel.SettingDisplayObjectCollection.Count)
            {
                throw new NotImplementedException($"Must be fixed!: popupButton are {popupButtons.Count}, but SettingDisplayObject are {ViewModel.SettingDisplayObjectCollection.Count}");
            }

            for (int i = 0; i < popupButtons.Count; i++)
            {
                var popupButton = popupButtons[i];
                var popupTitle = popupTitles[i];
                if (i < ViewModel.SettingDisplayObjectCollection.Count)
                {
                    popupButton.Hidden = false;
                    popupTitle.Hidden = false;
                    var originSetting = ViewModel.SettingDisplayObjectCollection[i];
                    setupPopupButton(popupButton, popupTitle, originSetting);
                    popupToDisplayObjDict[popupButton] = originSetting;
                }
                else
                {
                    popupButton.Hidden = true;
                    popupTitle.Hidden = true;
                }
            }
        }

        /// <summary>
        /// Matches the chosen item back to a parameter by its visible title: the first parameter
        /// whose Name equals the title wins, and if none matches the command receives null. A popup
        /// that was never set up is absent from the dictionary, and the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        private void notifySettingChange(NSPopUpButton button)
        {
            var value = button.SelectedItem.Title;
            var targetSettingParamObj = popupToDisplayObjDict[button].SettingParameterDisplayObjectCollection.FirstOrDefault(paramObj => value == paramObj.Name);
            ViewModel.SettingParameterSelectedCommand.Execute(targetSettingParamObj);
        }

        /// <summary>
        /// The title gets the setting name followed by StringUtil.ColonAndSpace. Items are cleared
        /// first because this runs again on every view model change and would otherwise append
        /// duplicates. The item equal to SelectedParameterObject is selected through LastItem right
        /// after it is added. If no parameter equals it, no item is selected explicitly.
        /// </summary>
        private void setupPopupButton(NSPopUpButton popupButton, NSTextField textField, SettingDisplayObject originSetting)
        {
            textField.StringValue = originSetting.Name + Utils.StringUtil.ColonAndSpace;
            popupButton.RemoveAllItems();
            foreach (var param in originSetting.SettingParameterDisplayObjectCollection)
            {
                popupButton.AddItem(param.Name);
                if (param.Equals(originSetting.SelectedParameterObject))
                {
                    popupButton.SelectItem(popupButton.LastItem);
                }
            }
        }

        /// <summary>
        /// The binding set is applied with no bindings. Popup contents and states are pushed by
        /// hand from the PropertyChanged handler instead.
        /// </summary>
        protected override void SetBindings()
        {
            var task = this.CreateBindingSet<ScanBasicSettingViewController, ScanBasicSettingViewModel>();

            task.Apply();
        }
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

        }
        /// <summary>
        /// Unhooks the handler so the view model no longer calls back into this controller after
        /// its window closes.
        /// </summary>
        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Ignores which property changed. Any change rebuilds all popups and reapplies state,
        /// which also resets each popup's selection to the view model's SelectedParameterObject.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            SetupAllPopupButton();
            UpdateControlState();
        }

        /// <summary>
        /// Applies each setting's IsValid and IsEnabled to the row at the same index. Indexes past
        /// 3 return early, although SetupAllPopupButton has already thrown in that case.
        /// </summary>
        private void UpdateControlState()
        {
            foreach (var (v, i) in ViewModel.SettingDisplayObjectCollection.Select((v, i) => (v, i))) {

                NSImageView icon = null;
                NSPopUpButton button = null;
                NSTextField textField = null;
                switch (i)
                {

                    case 0:
                        icon = Setting1ExclusionIcon;
                        button = ScanSetting1PopupButton;
                        textField = ScanSetting1Title;
                        break;
                    case 1:
                        icon = Setting2ExclusionIcon;
                        button = ScanSetting2PopupButton;
                        textField = ScanSetting2Title;
                        break;
                    case 2:
                        icon = Setting3ExclusionIcon;
                        button = ScanSetting3PopupButton;
                        textField = ScanSetting3Title;
                        break;
                    case 3:
                        icon = Setting4ExclusionIcon;
                        button = ScanSetting4PopupButton;
                        textField = ScanSetting4Title;
                        break;

                    default:
                        return;
                }

                // The icon appears only for invalid settings. Its tooltip is set only then, so a
                // hidden icon keeps its last message.
                icon.Hidden = v.IsValid;
                if (!v.IsValid) icon.ToolTip = v.ErrorMessage;

                button.Enabled = v.IsEnabled;
                // When the row is disabled, its title is dimmed to 30% opacity rather than
                // disabled.
                textField.AlphaValue = v.IsEnabled ? 1f : 0.3f;
            }
            
        }

        /// <summary>
        /// Disposes each outlet and clears the reference. The null checks make a second call do
        /// nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (ScanSetting1PopupButton != null)
            {
                ScanSetting1PopupButton.Dispose();
                ScanSetting1PopupButton = null;
            }

            if (ScanSetting1Title != null)
            {
                ScanSetting1Title.Dispose();
                ScanSetting1Title = null;
            }

            if (ScanSetting2PopupButton != null)
            {
                ScanSetting2PopupButton.Dispose();
                ScanSetting2PopupButton = null;
            }

            if (ScanSetting2Title != null)
            {
                ScanSetting2Title.Dispose();
                ScanSetting2Title = null;
            }

            if (ScanSetting3PopupButton != null)
            {
                ScanSetting3PopupButton.Dispose();
                ScanSetting3PopupButton = null;
            }

            if (ScanSetting3Title != null)
            {
                ScanSetting3Title.Dispose();
                ScanSetting3Title = null;
            }

            if (ScanSetting4PopupButton != null)
            {
                ScanSetting4PopupButton.Dispose();
                ScanSetting4PopupButton = null;
            }

            if (ScanSetting4Title != null)
            {
                ScanSetting4Title.Dispose();
                ScanSetting4Title = null;
            }

            if (Setting1ExclusionIcon != null)
            {
                Setting1ExclusionIcon.Dispose();
                Setting1ExclusionIcon = null;
            }

            if (Setting2ExclusionIcon != null)
            {
                Setting2ExclusionIcon.Dispose();
                Setting2ExclusionIcon = null;
            }

            if (Setting3ExclusionIcon != null)
            {
                Setting3ExclusionIcon.Dispose();
                Setting3ExclusionIcon = null;
            }

            if (Setting4ExclusionIcon != null)
            {
                Setting4ExclusionIcon.Dispose();
                Setting4ExclusionIcon = null;
            }
        }
    }
}
