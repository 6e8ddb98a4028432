/*
 * Keeps a scan-settings panel in step with its view model. The panel has up to four setting rows
 * (title, pop-up, icon and exclusion icon), an optional preset pop-up and an advanced-settings
 * button. InitializeViews fills the rows from SettingDisplayObjectCollection by position. It
 * records in two dictionaries which setting and which icon view belong to each pop-up. User picks
 * go through those dictionaries to SettingParameterSelectedCommand, and preset picks are written
 * to SelectedPreset. View model PropertyChanged events rebuild the rows, refresh their state or
 * re-sync presets, from the first appearance until the window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Core.DisplayObjects;
using AppKit;
using Foundation;
using ObjCRuntime;

namespace Elravo.UI.Mac.Views.Parts
{
    public partial class ScanParametersPanelViewController : ElravoViewControllerBase
    {
        // Dictionary of KeyValuePair<下拉,項目ID>
        private Dictionary<NSPopUpButton, SettingDisplayObject> popupToDisplayObjDict = new Dictionary<NSPopUpButton, SettingDisplayObject>();

        // Dictionary of KeyValuePair<下拉,Icon圖示>
        private Dictionary<NSPopUpButton, NSImageView> popupToIconImageViewDict = new Dictionary<NSPopUpButton, NSImageView>();

        public ScanParametersPanelViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public ScanParametersPanelViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the panel from the ScanParametersPanelView nib in the main bundle; the other two
        /// constructors wrap a native object instead.
        /// </summary>
        public ScanParametersPanelViewController() : base("ScanParametersPanelView", Foundation.NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {}

        /// <summary>
        /// Hides the base View with a typed one; the cast throws if the nib's root view is of
        /// another class.
        /// </summary>
        public new ScanParametersPanelView View
        {
            get{ return (ScanParametersPanelView)base.View; }
        }

        /// <summary>
        /// Typed pass-through to the base view model, so the rest of the class can reach
        /// scan-specific members without casting.
        /// </summary>
        public new ScanParametersPanelViewModel ViewModel
        {
            get { return (ScanParametersPanelViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController
        {
            get { return false; }
        }

        protected override void InitializeViews()
        {
            View.BackgroundColor = Utils.ColorUtil.ConvertNSColorFromString(Resources.PCL.OEM.Controls.Colors.MainBackground);

            ScanSettingTitle.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_SCAN_SETTING + Utils.StringUtil.ColonAndSpace;
            AdvancedSettingButton.Title = Resources.PCL.OEM.Strings.Resources.APP_ALLSETTING_FUNCTION;

            // One image instance is shared by all four exclusion icons; each icon is only shown
            // when its setting is invalid.
            var iconImage = NSImage.ImageNamed("scan_status_info");
            ScanSetting1ExclusionIcon.Image = iconImage;
            ScanSetting2ExclusionIcon.Image = iconImage;
            ScanSetting3ExclusionIcon.Image = iconImage;
            ScanSetting4ExclusionIcon.Image = iconImage;

            // Rows are built before UpdateControlState, which assumes the pop-ups already hold the
            // settings at matching indices.
            SetupAllPopupButton();
            UpdateControlState();

            // Preset controls are filled only once the view model is initialized; later changes
            // arrive through ViewModel_PropertyChanged.
            if (ViewModel.IsInitialized)
            {
                SetupPresetView();
                SetupPresetPopupButton();

                ChangeSelectedPresetFromViewModel();
            }
        }

        private void SetupPresetView()
        {
            if (ViewModel.CanShowPreset)
            {
                PresetTitleLabel.StringValue = Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PRESET + Utils.StringUtil.ColonAndSpace;
                // The preset view is not in the stack until this runs, so the preset row stays off
                // screen when presets cannot be shown.
                PresetStackView.AddView(PresetView, NSStackViewGravity.Leading);
            }
        }

        private void SetupPresetPopupButton()
        {
            // Clearing first lets this run again when the preset list changes without leaving
            // stale titles.
            PresetPopupButton.RemoveAllItems();
            foreach (var presetDisplayObj in ViewModel.PresetDisplayObjectCollection)
            {
                PresetPopupButton.AddItem(presetDisplayObj.DisplayName);
            }
        }

        // 從ViewModel掃描偏好設定，來改變PopUp下拉為當下所選
        private void ChangeSelectedPresetFromViewModel()
        {
            var displayName = ViewModel.SelectedPreset.DisplayName;
            // An empty name leaves the current pop-up selection as it is; when several items share
            // the title, the last one ends up selected.
            if (displayName != string.Empty)
            {
                foreach (var item in PresetPopupButton.Items())
                {
                    if (item.Title==displayName)
                    {
                        PresetPopupButton.SelectItem(item);
                    }
                }
            }
        }

        // 從下拉當下選取的掃描偏好設定，來改變ViewModel的掃描偏好
        private void ChangeSelectedPresetToViewModel()
        {
            // Presets are matched by display name, so with duplicate names the last matching
            // preset becomes SelectedPreset.
            var selectedName = PresetPopupButton.SelectedItem.Title;
            foreach (var presetDisplayObj in ViewModel.PresetDisplayObjectCollection)
            {
                if (presetDisplayObj.DisplayName.Equals(selectedName))
                {
                    ViewModel.SelectedPreset = presetDisplayObj;
                }
            }
        }

        private void SetupAllPopupButton()
        {
            popupToDisplayObjDict.Clear();

            var popupButtonList = new List<NSPopUpButton>() { ScanSetting1PopupButton, ScanSetting2PopupButton, ScanSetting3PopupButton, ScanSetting4PopupButton };
            var titleLabelList = new List<NSTextField>() { ScanSetting1Title, ScanSetting2Title, ScanSetting3Title, ScanSetting4Title };
            var iconImageViewList = new List<NSImageView>() { IconImageView1, IconImageView2, IconImageView3, IconImageView4 };

            // The panel has exactly four rows; a view model with five or more settings stops setup
            // with an exception instead of dropping any.
            if (popupButtonList.Count < ViewModel.SettingDisplayObjectCollection.Count)
            {
                throw new NotImplementedException($"Must be fixed!: popupButton are {popupButtonList.Count}, but SettingDisplayObject are {ViewModel.SettingDisplayObjectCollection.Count}");
            }

            // 逐一將SettingDisplayObject中的設定項目名稱與各項設定值，放到相對應的PopupButton與Title，並一併放Icon圖示到相對應的ImageView
            // 同時也建立PopupButton與SettingDisplayObject的關聯，供改變設定時使用
            for (int i = 0; i < popupButtonList.Count; i++)
            {
                var popupButton = popupButtonList[i];
                var titleLabel = titleLabelList[i];
                var iconImageView = iconImageViewList[i];
                // Rows beyond the number of settings are hidden, e.g. with two settings rows 3 and
                // 4 are hidden and get no dictionary entries.
                var isNotExists = i >= ViewModel.SettingDisplayObjectCollection.Count;

                if (!isNotExists)
                {
                    var settingDisplayObject = ViewModel.SettingDisplayObjectCollection[i];

                    setupPopupButton(popupButton, titleLabel, settingDisplayObject);
                    iconImageView.Image = NSImage.ImageNamed(settingDisplayObject.SelectedParameterObject.IconUrl);
                    popupToDisplayObjDict[popupButton] = settingDisplayObject;
                    popupToIconImageViewDict[popupButton] = iconImageView;
                }

                popupButton.Hidden = isNotExists;
                titleLabel.Hidden = isNotExists;
                iconImageView.Hidden = isNotExists;
            }

            // With no settings at all there is nothing to refine, so the advanced-settings button
            // is hidden too.
            AdvancedSettingButton.Hidden = ViewModel.SettingDisplayObjectCollection.Count == 0;
        }

        // 當掃描設定改變時，讓SettingDisplayObject更改對應到的SettingParameterDisplayObject，並同步更改畫面上的圖示
        // 接下來還要將最新狀態顯示在畫面上
        private void adaptSettingChange(NSPopUpButton button)
        {
            var selectedItemTitle = button.SelectedItem.Title;
            // The chosen parameter is found by comparing the pop-up item title with each
            // parameter's Name, the same text setupPopupButton added.
            var selectedParameterDisplayObject = popupToDisplayObjDict[button].SettingParameterDisplayObjectCollection.FirstOrDefault((paramObj) => { return selectedItemTitle == paramObj.Name; });
            ViewModel.SettingParameterSelectedCommand.Execute(selectedParameterDisplayObject);

            var oldIconImage = popupToIconImageViewDict[button].Image;
            popupToIconImageViewDict[button].Image = NSImage.ImageNamed(selectedParameterDisplayObject.IconUrl);
            // The replaced icon image is disposed only after the new one is in place, so the view
            // never shows a released image.
            oldIconImage.Dispose();

            // Refreshing every row makes the enabled and validity styling reflect the view model
            // after the command has run.
            UpdateControlState();
        }

        // 將掃描設定的PopupButton項目與所選值，依照SettingDisplayObject放到相對應的PopupBotton
        private void setupPopupButton(NSPopUpButton popupButton, NSTextField textField, SettingDisplayObject originSetting)
        {
            textField.StringValue = originSetting.Name + Utils.StringUtil.ColonAndSpace;
            popupButton.RemoveAllItems();
            foreach (var parameterDisplayObj in originSetting.SettingParameterDisplayObjectCollection)
            {
                popupButton.AddItem(parameterDisplayObj.Name);
                if (parameterDisplayObj.Equals(originSetting.SelectedParameterObject))
                {
                    // The item just added is LastItem, so this selects the entry for the parameter
                    // that equals the setting's current selection.
                    popupButton.SelectItem(popupButton.LastItem);
                }
            }
        }

        protected override void SetBindings()
        {
            var bindingSet = this.CreateBindingSet<ScanParametersPanelViewController, ScanParametersPanelViewModel>();

            // 進階設定按鈕
            bindingSet.Bind(AdvancedSettingButton).To(vm => vm.OpenAdvancedSettingCommand);

            bindingSet.Apply();
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // Subscribing here and unsubscribing in OnWindowClose pairs the handler with the
            // window's life, so a closed panel gets no more updates.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // 啟用或停用部份設定項目時，需要改變設定項目的畫面
            if (e.PropertyName.Equals(nameof(ViewModel.SettingDisplayObjectCollection)))
            {
                // A changed settings list can change the row count, so rows and dictionaries are
                // rebuilt before their state is refreshed.
                SetupAllPopupButton();
                UpdateControlState();
            }

            // 偏好或其它原因所以改變目前設定，故改變UI畫面
            if (e.PropertyName.Equals(nameof(ViewModel.CurrentUIScanDisplaySetting)))
            {
                UpdateControlState();
            }

            // 偏好設定內容改變
            if (e.PropertyName.Equals(nameof(ViewModel.SelectedPreset)))
            {
                ChangeSelectedPresetFromViewModel();
            }

            // 判斷有沒有偏好設定功能
            if (e.PropertyName.Equals(nameof(ViewModel.CanShowPreset)))
            {
                SetupPresetView();
            }

            // 偏好列表
            if (e.PropertyName.Equals(nameof(ViewModel.PresetDisplayObjectCollection)))
            {
                // Rebuilding the items drops the selection, so the current preset is selected
                // again right after.
                SetupPresetPopupButton();
                ChangeSelectedPresetFromViewModel();
            }
        }

        private void UpdateControlState()
        {
            // Pairs each setting with its index so that index picks the row's controls, e.g. index
            // 2 maps to the third row.
            foreach (var indexSettingDItem in ViewModel.SettingDisplayObjectCollection.Select((v, i) => new { v, i }))
            {
                NSPopUpButton popupButton=null;
                NSTextField titleLabel=null;
                NSImageView iconImageView,exclusionIcon;
                switch (indexSettingDItem.i)
                {
                    case 0:
                        iconImageView = IconImageView1;
                        exclusionIcon = ScanSetting1ExclusionIcon;
                        popupButton = ScanSetting1PopupButton;
                        titleLabel = ScanSetting1Title;
                        break;
                    case 1:
                        iconImageView = IconImageView2;
                        exclusionIcon = ScanSetting2ExclusionIcon;
                        popupButton = ScanSetting2PopupButton;
                        titleLabel = ScanSetting2Title;
                        break;
                    case 2:
                        iconImageView = IconImageView3;
                        exclusionIcon = ScanSetting3ExclusionIcon;
                        popupButton = ScanSetting3PopupButton;
                        titleLabel = ScanSetting3Title;
                        break;
                    case 3:
                        iconImageView = IconImageView4;
                        exclusionIcon = ScanSetting4ExclusionIcon;
                        popupButton = ScanSetting4PopupButton;
                        titleLabel = ScanSetting4Title;
                        break;
                    default:
                        // A fifth setting or later ends the whole method; the earlier rows have
                        // already been styled.
                        return;
                }

                // Disabled settings stay visible but dimmed to 30% opacity, and their pop-up stops
                // taking input.
                titleLabel.AlphaValue = indexSettingDItem.v.IsEnabled ? 1.0f : 0.3f;
                popupButton.Enabled = indexSettingDItem.v.IsEnabled;
                iconImageView.AlphaValue = indexSettingDItem.v.IsEnabled ? 1.0f : 0.3f;

                // The exclusion icon appears only for invalid settings, and its tooltip carries
                // that setting's error message.
                exclusionIcon.Hidden = indexSettingDItem.v.IsValid;

                // 若有警示訊息，則要顯示訊息
                if (!indexSettingDItem.v.IsValid)
                {
                    exclusionIcon.ToolTip = indexSettingDItem?.v?.ErrorMessage ?? string.Empty;
                }
            }
        }

        #region Cocoa Event Handlers

        /// <summary>
        /// All four row actions share one handler; the sender pop-up is the key into both
        /// dictionaries.
        /// </summary>
        partial void Item1Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        partial void Item2Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        partial void Item3Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        partial void Item4Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        partial void PresetSelected(NSPopUpButton sender)
        {
            // Reads the pop-up's selected title and maps it back to a preset object.
            ChangeSelectedPresetToViewModel();
        }
        #endregion
    }
}
