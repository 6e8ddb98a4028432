/*
 * Runs a dialog for the copy count and up to seven print options, each option shown in a popup
 * menu. InitializeViews puts every option that has two or more choices into the next free popup
 * slot, in a fixed order, and removes the slots left over. It records which option each slot holds
 * in popupToDisplayObjDict. When the user picks an item, notifySettingChange uses that map to
 * write the chosen raw value into the view model. When the view model changes a selection, the
 * PropertyChanged handler rebuilds the matching popup. The copy count is kept in step across the
 * text field, the stepper and ViewModel.Copy.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.ViewModels;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Custom;
using Elravo.UI.Resources.PCL.OEM.Strings;
using Language = Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Mac.Views
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    [Register("PrintDetailSettingViewController")]
    public class PrintDetailSettingViewController : ElravoViewControllerBase
    {
        // A view controller is instantiated from a XIB. Override the designated initializer defined in NSViewController.

        /// <summary>
        /// Occurs when a property value changes on ViewModel class.
        /// </summary>
        PropertyChangedEventHandler propertyChangedEvent;

        /// <summary>
        /// Maps each popup that SetupPopupButton filled to the option it shows. Only slots that
        /// were actually used get an entry, so options with fewer than two choices have no popup
        /// here.
        /// </summary>
        readonly Dictionary<NSPopUpButton, SettingType> popupToDisplayObjDict = new Dictionary<NSPopUpButton, SettingType>();

        // Called when created from unmanaged code
        public PrintDetailSettingViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }


        // Called when created directly from a XIB file
        [Export("initWithCoder:")]
        public PrintDetailSettingViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        // Call to load from the XIB/NIB file
        public PrintDetailSettingViewController() : base("PrintDetailSettingView", NSBundle.MainBundle)
        {
            Initialize();
        }

        // Shared initialization code
        void Initialize()
        {
        }

        public new PrintDetailSettingView View => (PrintDetailSettingView)base.View;

        /// <summary>
        /// Typed view of the base view model; the getter casts, so the base view model is expected
        /// to be a PrintDetailSettingViewModel.
        /// </summary>
        public new PrintDetailSettingViewModel ViewModel
        {
            get { return (PrintDetailSettingViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override bool IsDialogViewController => true;

        /// <summary>
        /// Exported so the stepper can bind to it by key. The getter lowers the stepper's MinValue
        /// to 0 only while Copy is 0, so a zero count from the view model stays inside the
        /// stepper's range (Copy 0 gives MinValue 0; Copy 3 gives MinValue 1). The setter puts the
        /// minimum back to 1 and announces a change of the text field's key, so the text field
        /// re-reads the new count.
        /// </summary>
        [Export("CopyCountForStepper")]
        public int CopyCountForStepper
        {
            get
            {
                CopyStepper.MinValue = ViewModel.Copy != 0 ? 1.0 : 0;
                return ViewModel.Copy;
            }
            set
            {
                CopyStepper.MinValue = 1.0;
                WillChangeValue("CopyCountForTextField");
                ViewModel.Copy = value;
                DidChangeValue("CopyCountForTextField");
            }
        }

        /// <summary>
        /// Mirror of CopyCountForStepper for the text field. Its setter announces a change of the
        /// stepper's key instead, so each control refreshes the other without announcing its own
        /// key.
        /// </summary>
        [Export("CopyCountForTextField")]
        public int CopyCountForTextField
        {
            get { return ViewModel.Copy; }
            set
            {
                WillChangeValue("CopyCountForStepper");
                ViewModel.Copy = value;
                DidChangeValue("CopyCountForStepper");
            }
        }

        protected override void InitializeViews()
        {
            // Pushes every edit into Copy as an integer as it is typed. This runs alongside the
            // StringValue binding set up in SetBindings.
            CopyTextField.ChangedEventHandler += (sender, e) =>
            {
                ViewModel.Copy = CopyTextField.IntValue;
            };

            OKButton.Title = Resources.APP_OK_FUNCTION;
            CancelButton.Title = Resources.APP_CANCEL_FUNCTION;
            ResetButton.Title = Resources.APP_REVERT_TO_DEFAULT_FUNCTION;
            CopyTitleTextField.StringValue = Resources.PRT_COPY + StringUtil.ColonAndSpace;

            // The two lists are parallel: index i pairs popup i with its title label i. Both the
            // slot packing and the removal loop below depend on that pairing.
            List<NSPopUpButton> popupButtons = new List<NSPopUpButton>()
                                {
                                    PrintSetting1PopupButton,
                                    PrintSetting2PopupButton,
                                    PrintSetting3PopupButton,
                                    PrintSetting4PopupButton,
                                    PrintSetting5PopupButton,
                                    PrintSetting6PopupButton,
                                    PrintSetting7PopupButton
                                };
            List<NSTextField> popupButtonTitles = new List<NSTextField>()
                                {
                                    PrintSetting1TitleTextField,
                                    PrintSetting2TitleTextField,
                                    PrintSetting3TitleTextField,
                                    PrintSetting4TitleTextField,
                                    PrintSetting5TitleTextField,
                                    PrintSetting6TitleTextField,
                                    PrintSetting7TitleTextField
                                };
            // popupIndex is the next free slot and moves on only when SetupPopupButton returns
            // true, so shown options pack into the first slots in this order. For example, if
            // MediaType has 3 items, MediaSize 1 and Borderless 2, MediaType takes slot 0,
            // MediaSize is skipped and Borderless takes slot 1. There are seven calls and seven
            // slots, so the index is at most 6 whenever it is used.
            int popupIndex = 0;
            if (SetupPopupButton(popupButtons[popupIndex], popupButtonTitles[popupIndex], ViewModel.MediaTypeDisplayInfo, SettingType.MediaType))
            {
                popupIndex++;
            }
            if (SetupPopupButton(popupButtons[popupIndex], popupButtonTitles[popupIndex], ViewModel.MediaSizeDisplayInfo, SettingType.MediaSize))
            {
                popupIndex++;
            }
            if (SetupPopupButton(popupButtons[popupIndex], popupButtonTitles[popupIndex], ViewModel.BorderlessDisplayInfo, SettingType.Borderless))
            {
                popupIndex++;
            }
            if (SetupPopupButton(popupButtons[popupIndex], popupButtonTitles[popupIndex], ViewModel.LayoutTypeDisplayInfo, SettingType.LayoutType))
            {
                popupIndex++;
            }
            if (SetupPopupButton(popupButtons[popupIndex], popupButtonTitles[popupIndex], ViewModel.DuplexDisplayInfo, SettingType.Duplex))
            {
                popupIndex++;
            }
            if (SetupPopupButton(popupButtons[popupIndex], popupButtonTitles[popupIndex], ViewModel.PrintColorTypeDisplayInfo, SettingType.PrintColorMono))
            {
                popupIndex++;
            }
            if (SetupPopupButton(popupButtons[popupIndex], popupButtonTitles[popupIndex], ViewModel.PrintQualityTypeDisplayInfo, SettingType.Quality))
            {
                popupIndex++;
            }
            // Remove useless popupButton
            for (int i = popupIndex; i < popupButtons.Count; i++)
            {
                // Every slot from popupIndex onward holds nothing, so its popup and label are
                // taken out of the view. For example, if four options were shown, slots 4 to 6 are
                // removed.
                popupButtons[i].RemoveFromSuperview();
                popupButtonTitles[i].RemoveFromSuperview();
            }

            // Copy changes re-announce both exported keys so the stepper and the text field both
            // refresh. A selection change rebuilds the popup for that option so its selected item
            // follows the view model. The checks are separate ifs, so each property name is
            // tested.
            propertyChangedEvent = (sender, e) =>
            {
                if (e.PropertyName.Equals("Copy"))
                {
                    WillChangeValue("CopyCountForStepper");
                    DidChangeValue("CopyCountForStepper");

                    WillChangeValue("CopyCountForTextField");
                    DidChangeValue("CopyCountForTextField");
                }

                if (e.PropertyName.Equals("SelectedDuplex"))
                {
                    ChangePopupButtonSelectedItem(ViewModel.DuplexDisplayInfo, SettingType.Duplex);
                }

                if (e.PropertyName.Equals("SelectedMediaType"))
                {
                    ChangePopupButtonSelectedItem(ViewModel.MediaTypeDisplayInfo, SettingType.MediaType);
                }

                if (e.PropertyName.Equals("SelectedMediaSize"))
                {
                    ChangePopupButtonSelectedItem(ViewModel.MediaSizeDisplayInfo, SettingType.MediaSize);
                }

                if (e.PropertyName.Equals("SelectedBorderless"))
                {
                    ChangePopupButtonSelectedItem(ViewModel.BorderlessDisplayInfo, SettingType.Borderless);
                }

                if (e.PropertyName.Equals("SelectedLayoutType"))
                {
                    ChangePopupButtonSelectedItem(ViewModel.LayoutTypeDisplayInfo, SettingType.LayoutType);
                }

                if (e.PropertyName.Equals("SelectedPrintColorType"))
                {
                    ChangePopupButtonSelectedItem(ViewModel.PrintColorTypeDisplayInfo, SettingType.PrintColorMono);
                }

                if (e.PropertyName.Equals("SelectedPrintQualityType"))
                {
                    ChangePopupButtonSelectedItem(ViewModel.PrintQualityTypeDisplayInfo, SettingType.Quality);
                }
            };
        }

        /// <summary>
        /// Finds the popup by searching the map's values; there are at most seven entries. When no
        /// popup holds this option, FirstOrDefault returns a default pair whose Key is null, and
        /// the method returns. The title label is passed as null so only the items and selection
        /// are redone.
        /// </summary>
        private void ChangePopupButtonSelectedItem<T>(PrintDetailSettingViewModel.SettingDisplayInfo<T> originSetting, SettingType type)
        {
            NSPopUpButton key;
            key = popupToDisplayObjDict.FirstOrDefault(x => x.Value == type).Key;
            if (key == null) { return; }
            SetupPopupButton<T>(key, null, originSetting, type);
        }

        /// <summary>
        /// Returns false without touching the popup when the option has zero or one choice, because
        /// there is nothing to pick; the caller then leaves that slot free. Otherwise it sets the
        /// title, refills the items and selects the one whose RawValue equals the view model's
        /// current value for this option. It then records the popup in the map and returns true.
        /// </summary>
        private bool SetupPopupButton<T>(NSPopUpButton popupButton, NSTextField textField, PrintDetailSettingViewModel.SettingDisplayInfo<T> originSetting, SettingType type)
        {
            // When called again from ChangePopupButtonSelectedItem with fewer than two items, the
            // popup keeps its old items and its map entry.
            if (originSetting.Items.Count == 0 || originSetting.Items.Count == 1) { return false; }

            if (textField != null)
            {
                textField.StringValue = originSetting.Name + StringUtil.ColonAndSpace;
            }
            // create first RemoveAllItems, avoid the validateMenuItem interface is not correct
            popupButton.RemoveAllItems();
            // add new item
            foreach (var item in originSetting.Items)
            {
                // The item just added becomes LastItem, so selecting LastItem below selects this
                // item. If several items match, the last matching one ends up selected.
                popupButton.AddItem(item.Name);

                // Chooses which view model selection to compare against. An unknown type throws
                // here, before the popup is recorded in the map.
                switch (type)
                {
                    case SettingType.Duplex:
                        if (item.RawValue.Equals(ViewModel.SelectedDuplex))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.LayoutType:
                        if (item.RawValue.Equals(ViewModel.SelectedLayoutType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.Quality:
                        if (item.RawValue.Equals(ViewModel.SelectedPrintQualityType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.PrintColorMono:
                        if (item.RawValue.Equals(ViewModel.SelectedPrintColorType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.MediaType:
                        if (item.RawValue.Equals(ViewModel.SelectedMediaType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.MediaSize:
                        if (item.RawValue.Equals(ViewModel.SelectedMediaSize))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.Borderless:
                        if (item.RawValue.Equals(ViewModel.SelectedBorderless))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(type));
                }
            }

            // The indexer overwrites any existing entry, so rebuilding the same popup never adds a
            // duplicate.
            popupToDisplayObjDict[popupButton] = type;
            return true;
        }

        /// <summary>
        /// Maps the chosen title back to a value: it takes the first item of the option whose Name
        /// equals the selected title and writes that item's RawValue. When two items share a name,
        /// the first one wins. Writing the selection may raise PropertyChanged, and the handler
        /// then rebuilds this same popup from the new value.
        /// </summary>
        private void notifySettingChange(NSPopUpButton button)
        {
            string selectedItemTitle = button.SelectedItem.Title;
            // The button must have been filled by SetupPopupButton; the dictionary indexer throws
            // KeyNotFoundException for any button without an entry.
            switch (popupToDisplayObjDict[button])
            {
                case SettingType.Duplex:
                    ViewModel.SelectedDuplex = ViewModel.DuplexDisplayInfo.Items.FirstOrDefault(paramObj =>
                    {
                        return selectedItemTitle == paramObj.Name;
                    }).RawValue;
                    break;
                case SettingType.LayoutType:
                    ViewModel.SelectedLayoutType = ViewModel.LayoutTypeDisplayInfo.Items.FirstOrDefault(paramObj =>
                    {
                        return selectedItemTitle == paramObj.Name;
                    }).RawValue;
                    break;
                case SettingType.Quality:
                    ViewModel.SelectedPrintQualityType = ViewModel.PrintQualityTypeDisplayInfo.Items.FirstOrDefault(paramObj =>
                    {
                        return selectedItemTitle == paramObj.Name;
                    }).RawValue;
                    break;
                case SettingType.PrintColorMono:
                    ViewModel.SelectedPrintColorType = ViewModel.PrintColorTypeDisplayInfo.Items.FirstOrDefault(paramObj =>
                    {
                        return selectedItemTitle == paramObj.Name;
                    }).RawValue;
                    break;
                case SettingType.MediaType:
                    ViewModel.SelectedMediaType = ViewModel.MediaTypeDisplayInfo.Items.FirstOrDefault(paramObj =>
                    {
                        return selectedItemTitle == paramObj.Name;
                    }).RawValue;
                    break;
                case SettingType.MediaSize:
                    ViewModel.SelectedMediaSize = ViewModel.MediaSizeDisplayInfo.Items.FirstOrDefault(paramObj =>
                    {
                        return selectedItemTitle == paramObj.Name;
                    }).RawValue;
                    break;
                case SettingType.Borderless:
                    ViewModel.SelectedBorderless = ViewModel.BorderlessDisplayInfo.Items.FirstOrDefault(paramObj =>
                    {
                        return selectedItemTitle == paramObj.Name;
                    }).RawValue;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(button));
            }
        }

        protected override void SetBindings()
        {
            // The MvvmCross binding set ties the copy text to Copy and the three buttons to their
            // commands. None of the bindings take effect until Apply is called.
            var set = this.CreateBindingSet<PrintDetailSettingViewController, PrintDetailSettingViewModel>();
            set.Bind(CopyTextField)
                .For(v => v.StringValue)
                .To(vm => vm.Copy);
            set.Bind(OKButton)
                .To(vm => vm.OKCommand);

            set.Bind(CancelButton)
                .To(vm => vm.CancelCommand);

            set.Bind(ResetButton)
                .To(vm => vm.SetToDefaultCommand);

            set.Apply();
        }

        #region Override Methods

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            // The handler is attached only on first appearance, which pairs with the single
            // removal in OnWindowClose.
            ViewModel.PropertyChanged += propertyChangedEvent;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            // Skips the removal when InitializeViews never created the handler.
            if (propertyChangedEvent != null)
            {
                ViewModel.PropertyChanged -= propertyChangedEvent;
            }
        }

        #endregion

        #region Outlets

        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSStepper CopyStepper { get; set; }

        [Outlet]
        IntegerOnlyTextField CopyTextField { get; set; }

        [Outlet]
        NSTextField CopyTitleTextField { get; set; }

        [Outlet]
        NSButton OKButton { get; set; }

        [Outlet]
        NSStackView PopUpButtonStackView { get; set; }

        [Outlet]
        NSPopUpButton PrintSetting1PopupButton { get; set; }

        [Outlet]
        NSTextField PrintSetting1TitleTextField { get; set; }

        [Outlet]
        NSPopUpButton PrintSetting2PopupButton { get; set; }

        [Outlet]
        NSTextField PrintSetting2TitleTextField { get; set; }

        [Outlet]
        NSPopUpButton PrintSetting3PopupButton { get; set; }

        [Outlet]
        NSTextField PrintSetting3TitleTextField { get; set; }

        [Outlet]
        NSPopUpButton PrintSetting4PopupButton { get; set; }

        [Outlet]
        NSTextField PrintSetting4TitleTextField { get; set; }

        [Outlet]
        NSPopUpButton PrintSetting5PopupButton { get; set; }

        [Outlet]
        NSTextField PrintSetting5TitleTextField { get; set; }

        [Outlet]
        NSPopUpButton PrintSetting6PopupButton { get; set; }

        [Outlet]
        NSTextField PrintSetting6TitleTextField { get; set; }

        [Outlet]
        NSPopUpButton PrintSetting7PopupButton { get; set; }

        [Outlet]
        NSTextField PrintSetting7TitleTextField { get; set; }

        [Outlet]
        NSButton ResetButton { get; set; }

        #endregion

        #region Actions

        /// <summary>
        /// All seven actions forward to notifySettingChange with the sender. Because the map
        /// identifies the popup, it does not matter which option landed in which slot.
        /// </summary>
        [Action("Item1Selected:")]
        void Item1Selected(NSPopUpButton sender)
        {
            notifySettingChange(sender);
        }

        [Action("Item2Selected:")]
        void Item2Selected(NSPopUpButton sender)
        {
            notifySettingChange(sender);
        }

        [Action("Item3Selected:")]
        void Item3Selected(NSPopUpButton sender)
        {
            notifySettingChange(sender);
        }

        [Action("Item4Selected:")]
        void Item4Selected(NSPopUpButton sender)
        {
            notifySettingChange(sender);
        }

        [Action("Item5Selected:")]
        void Item5Selected(NSPopUpButton sender)
        {
            notifySettingChange(sender);
        }

        [Action("Item6Selected:")]
        void Item6Selected(NSPopUpButton sender)
        {
            notifySettingChange(sender);
        }

        [Action("Item7Selected:")]
        void Item7Selected(NSPopUpButton sender)
        {
            notifySettingChange(sender);
        }

        #endregion

        /// <summary>
        /// Disposes each outlet's native wrapper and sets the property to null. The null checks let
        /// a second call skip outlets that were already released.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (CopyStepper != null)
            {
                CopyStepper.Dispose();
                CopyStepper = null;
            }

            if (CopyTextField != null)
            {
                CopyTextField.Dispose();
                CopyTextField = null;
            }

            if (CopyTitleTextField != null)
            {
                CopyTitleTextField.Dispose();
                CopyTitleTextField = null;
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
                OKButton = null;
            }

            if (PopUpButtonStackView != null)
            {
                PopUpButtonStackView.Dispose();
                PopUpButtonStackView = null;
            }

            if (PrintSetting1PopupButton != null)
            {
                PrintSetting1PopupButton.Dispose();
                PrintSetting1PopupButton = null;
            }

            if (PrintSetting1TitleTextField != null)
            {
                PrintSetting1TitleTextField.Dispose();
                PrintSetting1TitleTextField = null;
            }

            if (PrintSetting2PopupButton != null)
            {
                PrintSetting2PopupButton.Dispose();
                PrintSetting2PopupButton = null;
            }

            if (PrintSetting2TitleTextField != null)
            {
                PrintSetting2TitleTextField.Dispose();
                PrintSetting2TitleTextField = null;
            }

            if (PrintSetting3PopupButton != null)
            {
                PrintSetting3PopupButton.Dispose();
                PrintSetting3PopupButton = null;
            }

            if (PrintSetting3TitleTextField != null)
            {
                PrintSetting3TitleTextField.Dispose();
                PrintSetting3TitleTextField = null;
            }

            if (PrintSetting4PopupButton != null)
            {
                PrintSetting4PopupButton.Dispose();
                PrintSetting4PopupButton = null;
            }

            if (PrintSetting4TitleTextField != null)
            {
                PrintSetting4TitleTextField.Dispose();
                PrintSetting4TitleTextField = null;
            }

            if (PrintSetting5PopupButton != null)
            {
                PrintSetting5PopupButton.Dispose();
                PrintSetting5PopupButton = null;
            }

            if (PrintSetting5TitleTextField != null)
            {
                PrintSetting5TitleTextField.Dispose();
                PrintSetting5TitleTextField = null;
            }

            if (PrintSetting6PopupButton != null)
            {
                PrintSetting6PopupButton.Dispose();
                PrintSetting6PopupButton = null;
            }

            if (PrintSetting6TitleTextField != null)
            {
                PrintSetting6TitleTextField.Dispose();
                PrintSetting6TitleTextField = null;
            }

            if (PrintSetting7PopupButton != null)
            {
                PrintSetting7PopupButton.Dispose();
                PrintSetting7PopupButton = null;
            }

            if (PrintSetting7TitleTextField != null)
            {
                PrintSetting7TitleTextField.Dispose();
                PrintSetting7TitleTextField = null;
            }

            if (ResetButton != null)
            {
                ResetButton.Dispose();
                ResetButton = null;
            }
        }
    }
}
