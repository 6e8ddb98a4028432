/*
 * Runs a Mac print-settings dialog that shows up to seven pop-up lists and a copy count, kept in
 * sync with PrintDetailSettingViewModel. InitializeViews fills the pop-up slots in a fixed order
 * of settings. A setting with fewer than two choices is skipped, so later settings move up into
 * its slot. Unused slots are removed from the view, and popupToDisplayObjDict records which
 * SettingType each filled pop-up shows. A user's choice goes through the ItemNSelected actions to
 * notifySettingChange, which writes the matching raw value to the view model. View-model changes
 * come back through propertyChangedEvent, which is attached on first appearance and detached on
 * window close, and either re-announces the copy-count keys or rebuilds the affected pop-up.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AppKit;
using Foundation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Resources.PCL.Strings;
using static Elravo.UI.Core.ViewModels.PrintDetailSettingViewModel;
namespace Elravo.UI.Mac.Views
{
    public partial class PrintDetailSettingViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Kept in a field so OnWindowClose can remove the same delegate instance that
        /// OnViewAppearAtFirstTime added; it stays null until InitializeViews assigns it.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedEvent;

        /// <summary>
        /// Filled only by SetupPopupButton for pop-ups that were populated. notifySettingChange
        /// looks it up by button, and ChangePopupButtonSelectedItem searches it by value, so a
        /// setting that was skipped has no entry.
        /// </summary>
        private Dictionary<NSPopUpButton, SettingType> popupToDisplayObjDict = new Dictionary<NSPopUpButton, SettingType>();

        //called when created from unmanaged code
        public PrintDetailSettingViewController(nint handle) : base(handle)
        {
            Initialize();
        }

        //called when loaded from nib/xib
        [Export("initWithCoder:")]
        public PrintDetailSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        //call to load from nib/xib
        public PrintDetailSettingViewController() : base("PrintDetailSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        #region Accessor
        /// <summary>
        /// Casts the base view, so it throws InvalidCastException if the loaded view is not a
        /// PrintDetailSettingView.
        /// </summary>
        public new PrintDetailSettingView View
        {
            get
            {
                return (PrintDetailSettingView)base.View;
            }
        }

        public new PrintDetailSettingViewModel ViewModel
        {
            get { return (PrintDetailSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        #endregion

        #region Override
        protected override bool IsDialogViewController
        {
            get { return true; }
        }
        #endregion

        #region Bind
        [Export("CopyCountForStepper")]
        public int CopyCountForStepper
        {
            get
            {
                // When the stored count is 0 the minimum is lowered to 0, so the stepper can show
                // 0 instead of clamping it; for any other count, such as 3, the minimum is 1.
                this.CopyStepper.MinValue = this.ViewModel.Copy == 0 ? 0 : 1;
                return this.ViewModel.Copy;
            }
            set
            {
                // After the user steps once, the minimum goes back to 1 so stepping cannot reach 0
                // again.
                this.CopyStepper.MinValue = 1;
                // Both exported keys read ViewModel.Copy, so the other key is announced as
                // changed; otherwise the text field would keep showing the old count after a
                // stepper click.
                this.WillChangeValue("CopyCountForTextField");
                this.ViewModel.Copy = value;
                this.DidChangeValue("CopyCountForTextField");
            }
        }

        [Export("CopyCountForTextField")]
        public int CopyCountForTextField
        {
            get
            {
                return this.ViewModel.Copy;
            }
            set
            {
                // Mirrors the stepper setter: a change made through the text field key is
                // announced on the stepper key so the stepper follows it.
                this.WillChangeValue("CopyCountForStepper");
                this.ViewModel.Copy = value;
                this.DidChangeValue("CopyCountForStepper");
            }
        }
        #endregion
        #region Base Override
        protected override void InitializeViews()
        {
            // NOTE: Detected DDS9999-10717: Copy TextField's text is not target value immediately. 
            //       Bind will change value only when return key or focus is out.
            //       So, set event for updating text field immediately.
            this.CopyTextField.ChangedEventHandler += (sender, e) =>
            {
                // IntValue parses the field's current text on every edit and writes it straight to
                // the view model, in addition to the StringValue binding set up in SetBindings.
                this.ViewModel.Copy = this.CopyTextField.IntValue;
            };
            
            // Button and label captions come from the localized resource strings rather than the
            // nib.
            this.OKButton.Title = Resources.APP_OK_FUNCTION;
            this.CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            this.ResetButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
            this.CopyTitleTextField.StringValue = Resources.PRT_COPY + StringUtil.ColonAndSpace;

            // This list and titleTextFields are paired by index: slot i's pop-up is labelled by
            // slot i's title field. Both must hold seven entries, one for each of the seven
            // ItemNSelected actions.
            var popupButtons = new List<NSPopUpButton>()
            {
                this.PrintSetting1PopupButton,
                this.PrintSetting2PopupButton,
                this.PrintSetting3PopupButton,
                this.PrintSetting4PopupButton,
                this.PrintSetting5PopupButton,
                this.PrintSetting6PopupButton,
                this.PrintSetting7PopupButton
            };

            var titleTextFields = new List<NSTextField>()
            {
                this.PrintSetting1TitleTextField,
                this.PrintSetting2TitleTextField,
                this.PrintSetting3TitleTextField,
                this.PrintSetting4TitleTextField,
                this.PrintSetting5TitleTextField,
                this.PrintSetting6TitleTextField,
                this.PrintSetting7TitleTextField
            };

            // NOTE: The sequence of following call sequence must be the same as the initialize sequence of 
            //       PrintDetailSettingViewModel.cs
            //       Because Popup defined in .xib will be initialize sequencely via this sequence.
            int setupIndex = 0;

            // A call that returns true fills the current slot and moves to the next one. On false,
            // the index stays, so the next setting reuses the slot. For example, if media type has
            // only one choice, media size goes into PrintSetting1. Seven calls never index past 6,
            // because the index only reaches 7 after the last call.
            if(SetupPopupButton(popupButtons[setupIndex], titleTextFields[setupIndex], this.ViewModel.MediaTypeDisplayInfo, SettingType.MediaType))
            {
                setupIndex += 1;
            }

            if (SetupPopupButton(popupButtons[setupIndex], titleTextFields[setupIndex], this.ViewModel.MediaSizeDisplayInfo, SettingType.MediaSize))
            {
                setupIndex += 1;
            }

            if(SetupPopupButton(popupButtons[setupIndex], titleTextFields[setupIndex], this.ViewModel.BorderlessDisplayInfo, SettingType.Borderless))
            {
                setupIndex += 1;
            }

            if(SetupPopupButton(popupButtons[setupIndex], titleTextFields[setupIndex], this.ViewModel.LayoutTypeDisplayInfo, SettingType.LayoutType))
            {
                setupIndex += 1;
            }

            if(SetupPopupButton(popupButtons[setupIndex], titleTextFields[setupIndex], this.ViewModel.DuplexDisplayInfo, SettingType.Duplex))
            {
                setupIndex += 1;
            }

            if(SetupPopupButton(popupButtons[setupIndex], titleTextFields[setupIndex], this.ViewModel.PrintColorTypeDisplayInfo, SettingType.PrintColor))
            {
                setupIndex += 1;
            }

            if(SetupPopupButton(popupButtons[setupIndex], titleTextFields[setupIndex], this.ViewModel.PrintQualityTypeDisplayInfo, SettingType.PrintQuality))
            {
                setupIndex += 1;
            }

            // Drops the slots that no setting claimed. For example, if five settings were shown,
            // setupIndex is 5, so slots 6 and 7 and their titles are removed.
            for (int i = setupIndex; i < popupButtons.Count; i++)
            {                
                popupButtons[i].RemoveFromSuperview();
                titleTextFields[i].RemoveFromSuperview();
            }

            // Dispatches on the property name. A Copy change re-announces both copy-count keys. A
            // SelectedX change rebuilds that setting's pop-up so its selection matches the view
            // model. Any other name is ignored.
            this.propertyChangedEvent = (sender, e) =>
            {
                if (e.PropertyName.Equals("Copy"))
                {
                    this.WillChangeValue("CopyCountForStepper");
                    this.DidChangeValue("CopyCountForStepper");
                    this.WillChangeValue("CopyCountForTextField");
                    this.DidChangeValue("CopyCountForTextField");
                }
                else if (e.PropertyName.Equals("SelectedDuplex"))
                {
                    this.ChangePopupButtonSelectedItem(this.ViewModel.DuplexDisplayInfo, SettingType.Duplex);
                }
                else if (e.PropertyName.Equals("SelectedMediaType"))
                {
                    this.ChangePopupButtonSelectedItem(this.ViewModel.MediaTypeDisplayInfo, SettingType.MediaType);
                }
                else if (e.PropertyName.Equals("SelectedMediaSize"))
                {
                    this.ChangePopupButtonSelectedItem(this.ViewModel.MediaSizeDisplayInfo, SettingType.MediaSize);
                }
                else if (e.PropertyName.Equals("SelectedBorderless"))
                {
                    this.ChangePopupButtonSelectedItem(this.ViewModel.BorderlessDisplayInfo, SettingType.Borderless);
                }
                else if (e.PropertyName.Equals("SelectedLayoutType"))
                {
                    this.ChangePopupButtonSelectedItem(this.ViewModel.LayoutTypeDisplayInfo, SettingType.LayoutType);
                }
                else if (e.PropertyName.Equals("SelectedPrintColorType"))
                {
                    this.ChangePopupButtonSelectedItem(this.ViewModel.PrintColorTypeDisplayInfo, SettingType.PrintColor);
                }
                else if (e.PropertyName.Equals("SelectedPrintQualityType"))
                {
                    this.ChangePopupButtonSelectedItem(this.ViewModel.PrintQualityTypeDisplayInfo, SettingType.PrintQuality);
                }
            };
        }

        /// <summary>
        /// A dictionary's FirstOrDefault yields a default pair whose Key is null when no pop-up
        /// shows the type, as happens for a skipped setting, so nothing is rebuilt. Otherwise the
        /// pop-up is refilled with a null text field, which leaves its title untouched.
        /// </summary>
        private void ChangePopupButtonSelectedItem<T>(SettingDisplayInfo<T> originSetting, SettingType type)
        {
            var popupKey = this.popupToDisplayObjDict.FirstOrDefault(x => x.Value == type).Key;
            if (popupKey == null)
            {
                return;
            }

            this.SetupPopupButton(popupKey, null, originSetting, type);
        }

        /// <summary>
        /// Returns false and leaves both controls untouched when the setting has zero or one
        /// choice. Otherwise it sets the title, refills the items, selects the entry whose raw
        /// value equals the view model's current selection, records the pop-up's SettingType, and
        /// returns true.
        /// </summary>
        private bool SetupPopupButton<T>(NSPopUpButton popupButton, NSTextField textField, SettingDisplayInfo<T> originSetting, SettingType type)
        {
            // NOTE: If settings is only one element or no element, then hide setting list.
            if (originSetting.Items.Count == 0 || originSetting.Items.Count == 1)
            {
                return false;
            }

            if (textField != null)
            {
                textField.StringValue = originSetting.Name + StringUtil.ColonAndSpace;
            }

            // Clearing first lets a rebuild from ChangePopupButtonSelectedItem replace the list
            // rather than append a second copy of it.
            popupButton.RemoveAllItems();

            foreach (var paramObj in originSetting.Items)
            {
                popupButton.AddItem(paramObj.Name);

                // LastItem is the entry just added, so the selection lands on the current choice.
                // If several choices match, the last matching one ends up selected.
                switch (type)
                {
                    case SettingType.Duplex:
                        if (paramObj.RawValue.Equals(this.ViewModel.SelectedDuplex))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.LayoutType:
                        if (paramObj.RawValue.Equals(this.ViewModel.SelectedLayoutType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.PrintQuality:
                        if (paramObj.RawValue.Equals(this.ViewModel.SelectedPrintQualityType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.PrintColor:
                        if (paramObj.RawValue.Equals(this.ViewModel.SelectedPrintColorType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.MediaType:
                        if (paramObj.RawValue.Equals(this.ViewModel.SelectedMediaType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.MediaSize:
                        if (paramObj.RawValue.Equals(this.ViewModel.SelectedMediaSize))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.Borderless:
                        if (paramObj.RawValue.Equals(this.ViewModel.SelectedBorderless))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    default:
                        // Reached only for a SettingType this method does not handle, after the
                        // first item has already been added.
                        throw new ArgumentOutOfRangeException(nameof(type));
                }
            }

            // The indexer overwrites any existing entry, so rebuilding the same pop-up keeps a
            // single mapping.
            this.popupToDisplayObjDict[popupButton] = type;

            return true;
        }

        /// <summary>
        /// Maps the selected title back to a raw value through the first item with an equal Name.
        /// If two choices in a setting share a name, the first one's raw value is always written.
        /// The dictionary indexer throws KeyNotFoundException for a pop-up that SetupPopupButton
        /// never registered.
        /// </summary>
        private void notifySettingChange(NSPopUpButton button)
        {
            var selectedItemTitle = button.SelectedItem.Title;

            switch (this.popupToDisplayObjDict[button])
            {
                case SettingType.Duplex:
                    this.ViewModel.SelectedDuplex = this.ViewModel.DuplexDisplayInfo.Items.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name).RawValue;
                    break;
                case SettingType.LayoutType:
                    this.ViewModel.SelectedLayoutType = this.ViewModel.LayoutTypeDisplayInfo.Items.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name).RawValue;
                    break;
                case SettingType.PrintQuality:
                    this.ViewModel.SelectedPrintQualityType = this.ViewModel.PrintQualityTypeDisplayInfo.Items.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name).RawValue;
                    break;
                case SettingType.PrintColor:
                    this.ViewModel.SelectedPrintColorType = this.ViewModel.PrintColorTypeDisplayInfo.Items.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name).RawValue;
                    break;
                case SettingType.MediaType:
                    this.ViewModel.SelectedMediaType = this.ViewModel.MediaTypeDisplayInfo.Items.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name).RawValue;
                    break;
                case SettingType.MediaSize:
                    this.ViewModel.SelectedMediaSize = this.ViewModel.MediaSizeDisplayInfo.Items.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name).RawValue;
                    break;
                case SettingType.Borderless:
                    this.ViewModel.SelectedBorderless = this.ViewModel.BorderlessDisplayInfo.Items.FirstOrDefault(paramObj => selectedItemTitle == paramObj.Name).RawValue;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(button));
            }
        }

        /// <summary>
        /// Binds the copy field's text to Copy and the three buttons to their view-model commands.
        /// Nothing takes effect until Apply runs.
        /// </summary>
        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<PrintDetailSettingViewController, PrintDetailSettingViewModel>();
            set.Bind(this.CopyTextField).For(c => c.StringValue).To(vm => vm.Copy);
            set.Bind(this.OKButton).To(vm => vm.OKCommand);
            set.Bind(this.CancelButton).To(vm => vm.CancelCommand);
            set.Bind(this.ResetButton).To(vm => vm.SetToDefaultCommand);
            set.Apply();
        }

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // Adding a null delegate to an event does nothing, so this only subscribes if
            // InitializeViews has already created the handler.
            this.ViewModel.PropertyChanged += this.propertyChangedEvent;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Skips unsubscribing when InitializeViews never created the handler.
            if (this.propertyChangedEvent != null)
            {
                this.ViewModel.PropertyChanged -= this.propertyChangedEvent;
            }
        }
        #endregion

        #region Outlet/Action
        // NOTE: when action is send by UI, only selected item object is sended. So, must make 7 method.
        partial void Item1Selected(NSPopUpButton sender)
        {
            // The pop-up itself is passed as sender, and notifySettingChange resolves which
            // setting it shows through popupToDisplayObjDict, since the slot's setting varies with
            // how many settings were skipped.
            this.notifySettingChange(sender);
        }

        partial void Item2Selected(NSPopUpButton sender)
        {
            this.notifySettingChange(sender);
        }

        partial void Item3Selected(NSPopUpButton sender)
        {
            this.notifySettingChange(sender);
        }

        partial void Item4Selected(NSPopUpButton sender)
        {
            this.notifySettingChange(sender);
        }

        partial void Item5Selected(NSPopUpButton sender)
        {
            this.notifySettingChange(sender);
        }

        partial void Item6Selected(NSPopUpButton sender)
        {
            this.notifySettingChange(sender);
        }

        partial void Item7Selected(NSPopUpButton sender)
        {
            this.notifySettingChange(sender);
        }
        #endregion
    }
}
