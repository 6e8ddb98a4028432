/*
 * Drives the print settings panel: up to four pop-up buttons, each filled from one
 * SettingDisplayObject in the view model, a copy count shown by a text field and a stepper, a
 * total page label and a hosted function execution panel. InitializeViews sets the fixed controls,
 * builds the pop-ups and subscribes to the view model's setting collection and PropertyChanged.
 * OnWindowClose removes both subscriptions. Picking a pop-up item maps the button back to its
 * setting, runs SettingParameterSelectedCommand and swaps the icon. The two copy-count properties
 * are exported for key-value coding and raise change notices for each other, so both controls show
 * the same ViewModel.Copy.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using AppKit;
using Foundation;
using MvvmCross.Base;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Core;
using ObjCRuntime;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Mac.Views.Custom;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Mac.Views.Parts
{
    /// <summary>
    /// View class with the two constructors AppKit uses, one for an existing native handle and one
    /// for nib decoding; Initialize has nothing to do.
    /// </summary>
    [Register("PrintSettingsView")]
    public class PrintSettingsView : ElravoViewBase
    {
        public PrintSettingsView(NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public PrintSettingsView(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }
    }

    [Register("PrintSettingsViewController")]
    public class PrintSettingsViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Kept in a field so OnWindowClose can detach the same delegate instance; a newly written
        /// lambda would not match the subscribed one and would not be removed.
        /// </summary>
        private NotifyCollectionChangedEventHandler collectionChangedEvent;

        public PrintSettingsViewController(NativeHandle handle) : base(handle)
        {
            this.Initialize();
        }

        [Export("initWithCoder:")]
        public PrintSettingsViewController(NSCoder coder) : base(coder)
        {
            this.Initialize();
        }

        /// <summary>
        /// Loads the PrintSettingsView nib from the main bundle.
        /// </summary>
        public PrintSettingsViewController()
            : base("PrintSettingsView", NSBundle.MainBundle)
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }
        
        /// <summary>
        /// Narrows base.View to the concrete view type; the cast throws if the loaded view is of
        /// another class.
        /// </summary>
        public new PrintSettingsView View
        {
            get => (PrintSettingsView)base.View;
        }

        public new PrintSettingsViewModel ViewModel
        {
            get => (PrintSettingsViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
        
        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            this.View.BackgroundColor = ColorUtil.ConvertNSColorFromString(Resources.PCL.OEM.Controls.Colors.MainBackground);
            // The border line is a plain view, so it gets a layer and is coloured by setting the
            // layer's background.
            this.BorderLine.WantsLayer = true;
            this.BorderLine.Layer.BackgroundColor = ColorUtil.ConvertNSColorFromString(Resources.PCL.OEM.Controls.Colors.BorderLine).CGColor;

            // Every edit of the integer-only field is written straight to ViewModel.Copy, apart
            // from the key-value path through CopyCountForTextField.
            this.CopyTextField.ChangedEventHandler += (sender, e) =>
            {
                this.ViewModel.Copy = CopyTextField.IntValue;
            };
            
            // Builds the function execution panel as a child controller that shares the view
            // model's FunctionExecutionPanelViewModel; only its view is kept, added under
            // FunctionExecutionPanelParentView.
            var funcVc = ViewUtil.CreateViewController<FunctionExecutionPanelViewModel, FunctionExecutionPanelViewController>();
            funcVc.ViewModel = ViewModel.FunctionExecutionPanelViewModel;
            var funcView = funcVc.View;
            this.FunctionExecutionPanelParentView.AddSubview(funcView);
            
            this.CopyTitleTextField.StringValue = Resources.PCL.OEM.Strings.Resources.PRT_COPY + StringUtil.ColonAndSpace;
            this.TotalCopyLabel.StringValue = Resources.PCL.OEM.Strings.Resources.PRT_TOTAL_PRINT_PAGE + StringUtil.ColonAndSpace;
            this.PrintDetailSettingButton.Title = Resources.PCL.OEM.Strings.Resources.APP_ALLSETTING_FUNCTION;

            // Builds the pop-ups now, then rebuilds all of them on every change to
            // SettingDisplayObjectCollection, because each rebuild reads the whole collection.
            SetupAllPopupButton();
            collectionChangedEvent = (sender, e) =>
            {
                SetupAllPopupButton();
            };

            ViewModel.SettingDisplayObjectCollection.CollectionChanged += collectionChangedEvent;
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// These map each shown pop-up to the setting and icon view it was last built for, and
        /// adaptSettingChange reads both. Rebuilds overwrite entries by button; a pop-up hidden
        /// later keeps its old entry.
        /// </summary>
        private Dictionary<NSPopUpButton, SettingDisplayObject> popupToDisplayObjDict = new ();
        private Dictionary<NSPopUpButton, NSImageView> popupToIconImageViewDict = new ();
        private void SetupAllPopupButton()
        {
            // The three lists are parallel: index i pairs one pop-up with its title field and its
            // icon view.
            List<NSPopUpButton> buttonList = new List<NSPopUpButton>() { PrintSetting1PopupButton, PrintSetting2PopupButton, PrintSetting3PopupButton, PrintSetting4PopupButton};
            List<NSTextField> titleList = new List<NSTextField>() { PrintSetting1TitleTextField, PrintSetting2TitleTextField, PrintSetting3TitleTextField, PrintSetting4TitleTextField };
            List<NSImageView> imageViewList = new List<NSImageView>() { IconImageView1, IconImageView2, IconImageView3, IconImageView4 };

            // More than four settings throws, as there is no fifth slot; fewer than four is
            // allowed.
            if (buttonList.Count < ViewModel.SettingDisplayObjectCollection.Count)
            {
                throw new NotImplementedException($"Must be fixed!: popupButton are {buttonList.Count}, but SettingDisplayObject are {ViewModel.SettingDisplayObjectCollection.Count}");
            }
            
            for (int i = 0; i < buttonList.Count; i++)
            {
                var button = buttonList[i];
                var title = titleList[i];
                var imageView = imageViewList[i];
                // With two settings, slots 0 and 1 are shown and filled, and slots 2 and 3 are
                // hidden together with their titles and icons.
                if (i < ViewModel.SettingDisplayObjectCollection.Count)
                {
                    button.Hidden = false;
                    title.Hidden = false;
                    SettingDisplayObject setting = this.ViewModel.SettingDisplayObjectCollection[i];
                    SetupPopupButton(button, title, setting);
                    // The icon comes from the setting's SelectedParameterObject, not from the item
                    // the pop-up ends up selecting.
                    imageView.Image = NSImage.ImageNamed(setting.SelectedParameterObject.IconUrl);
                    imageView.Hidden = false;
                    popupToDisplayObjDict[button] = setting;
                    popupToIconImageViewDict[button] = imageView;
                }
                else
                {
                    button.Hidden = true;
                    title.Hidden = true;
                    imageView.Hidden = true;
                }
            }

            // The binding on ShowPrintDetailSettingDialogButton in SetBindings also writes Hidden,
            // so the button shows whichever of the two updates ran last.
            this.PrintDetailSettingButton.Hidden = ViewModel.SettingDisplayObjectCollection.Count == 0;
        }

        /// <summary>
        /// Puts the setting's name in the title field and refills the pop-up with one item per
        /// parameter. It selects the item whose parameter equals the matching field of
        /// UICurrentPrintSetting.
        /// </summary>
        private void SetupPopupButton(NSPopUpButton popupButton, NSTextField textField, SettingDisplayObject originSetting)
        {
            textField.StringValue = originSetting.Name;
            // Clearing first keeps a rebuild from adding the same items again.
            popupButton.RemoveAllItems();
            
            foreach (var item in originSetting.SettingParameterDisplayObjectCollection)
            {
                // AddItem appends, so LastItem in the cases below is the item just added for this
                // parameter.
                popupButton.AddItem(item.Name);

                // Parameter is an object. Each case casts it to the type tied to its SettingType,
                // and a mismatch throws InvalidCastException. If several parameters equal the
                // current value, the last one added stays selected.
                switch (item.SettingType)
                {
                    case SettingType.Duplex:
                        Duplex duplex = (Duplex)item.Parameter;
                        if (duplex.Equals(this.ViewModel.UICurrentPrintSetting.Duplex))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.LayoutType:
                        LayoutType layoutType = (LayoutType)item.Parameter;
                        if (layoutType.Equals(this.ViewModel.UICurrentPrintSetting.LayoutType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.PrintQuality:
                        PrintQualityType printQualityType = (PrintQualityType)item.Parameter;
                        if (printQualityType.Equals(this.ViewModel.UICurrentPrintSetting.PrintQualityType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.PrintColorType:
                        PrintColor printColorType = (PrintColor)item.Parameter;
                        if (printColorType.Equals(this.ViewModel.UICurrentPrintSetting.PrintColorType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.MediaType:
                        PrintMediaType mediaType = (PrintMediaType)item.Parameter;
                        if (mediaType.Equals(this.ViewModel.UICurrentPrintSetting.MediaType))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.MediaSize:
                        MediaSize mediaSize = (MediaSize)item.Parameter;
                        if (mediaSize.Equals(this.ViewModel.UICurrentPrintSetting.MediaSize))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    case SettingType.Borderless:
                        bool borderless = (bool)item.Parameter;
                        if (borderless.Equals(this.ViewModel.UICurrentPrintSetting.Borderless))
                        {
                            popupButton.SelectItem(popupButton.LastItem);
                        }
                        break;
                    default:
                        // A SettingType with no case here throws, so each new type needs its own
                        // case.
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Finds the chosen parameter by comparing the selected item's title with the parameter
        /// names of the setting mapped to this button; with duplicate names the first match wins.
        /// After the command runs, the icon view gets the new parameter's icon, and the image it
        /// showed before is disposed.
        /// </summary>
        private void adaptSettingChange(NSPopUpButton button)
        {
            string settingParameterDisplayObjName = button.SelectedItem.Title;
            SettingParameterDisplayObject selectedParameterDisplayObj = popupToDisplayObjDict[button].SettingParameterDisplayObjectCollection.FirstOrDefault(paramObj => settingParameterDisplayObjName == paramObj.Name);
            this.ViewModel.SettingParameterSelectedCommand.Execute(selectedParameterDisplayObj);
            var originImage = popupToIconImageViewDict[button].Image;
            popupToIconImageViewDict[button].Image = NSImage.ImageNamed(selectedParameterDisplayObj.IconUrl);
            originImage.Dispose();
        }
        
        
        /// <summary>
        /// Key-value property for the stepper. Reading it with Copy at 0 lowers the stepper minimum
        /// to 0, so 0 can be shown; with Copy at 3 the minimum is 1. Writing puts the minimum back
        /// to 1 before storing the value.
        /// </summary>
        [Export("CopyCountForStepper")]
        public int CopyCountForStepper {
            get {
                CopyStepper.MinValue = ViewModel.Copy == 0 ? 0 : 1;
                return ViewModel.Copy;
            }
            set
            {
                CopyStepper.MinValue = 1;
                // The text field key reads the same Copy value, so its observers are told it
                // changed too.
                WillChangeValue("CopyCountForTextField");
                ViewModel.Copy = value;
                DidChangeValue("CopyCountForTextField");
            }
        }

        /// <summary>
        /// Key-value property for the text field; writing it tells observers of the stepper key
        /// that Copy changed.
        /// </summary>
        [Export("CopyCountForTextField")]
        public int CopyCountForTextField {
            get {
                return ViewModel.Copy;
            }
            set
            {
                WillChangeValue("CopyCountForStepper");
                ViewModel.Copy = value;
                DidChangeValue("CopyCountForStepper");
            }
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<PrintSettingsViewController, PrintSettingsViewModel>();
            // Hidden is the inverse of ShowPrintDetailSettingDialogButton: true in the view model
            // shows the button.
            set.Bind(this.PrintDetailSettingButton).For(v => v.Hidden)
               .To(vm => vm.ShowPrintDetailSettingDialogButton)
               .WithConversion(new InvertBoolConverter());
            // The total page label shows the view model's Page value.
            set.Bind(this.TotalCopyNumLabel).To(vm => vm.Page);
            set.Bind(this.PrintDetailSettingButton).To(vm => vm.OpenDetailSettingCommand);
            set.Apply();
        }
        
        /// <summary>
        /// Runs ViewLoadedCommand once, on the first appearance, and only if the command allows it.
        /// </summary>
        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            if (this.ViewModel.ViewLoadedCommand.CanExecute())
            {
                this.ViewModel.ViewLoadedCommand.Execute();
            }
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            // The field stays null when InitializeViews never ran, so there is nothing to detach.
            if (collectionChangedEvent != null)
            {
                this.ViewModel.SettingDisplayObjectCollection.CollectionChanged -= collectionChangedEvent;
            }
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        /// <summary>
        /// A change to Copy from either control or from the view model re-announces both key-value
        /// keys, so every control bound to them reads the value again.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(PrintSettingsViewModel.Copy))
            {
                WillChangeValue("CopyCountForStepper");
                DidChangeValue("CopyCountForStepper");
                WillChangeValue("CopyCountForTextField");
                DidChangeValue("CopyCountForTextField");
            }
        }

        /// <summary>
        /// Outlets are connected from the nib when the view loads.
        /// </summary>
        [Outlet]
        private NSView BorderLine { get; set; }

        [Outlet]
        private NSStepper CopyStepper { get; set; }

        [Outlet]
        private IntegerOnlyTextField CopyTextField { get; set; }

        [Outlet]
        private NSTextField CopyTitleTextField { get; set; }

        [Outlet]
        private NSView FunctionExecutionPanelParentView { get; set; }

        [Outlet]
        private NSImageView IconImageView1 { get; set; }

        [Outlet]
        private NSImageView IconImageView2 { get; set; }

        [Outlet]
        private NSImageView IconImageView3 { get; set; }

        [Outlet]
        private NSImageView IconImageView4 { get; set; }

        [Outlet]
        private NSButton PrintDetailSettingButton { get; set; }

        [Outlet]
        private NSPopUpButton PrintSetting1PopupButton { get; set; }

        [Outlet]
        private NSTextField PrintSetting1TitleTextField { get; set; }

        [Outlet]
        private NSPopUpButton PrintSetting2PopupButton { get; set; }

        [Outlet]
        private NSTextField PrintSetting2TitleTextField { get; set; }

        [Outlet]
        private NSPopUpButton PrintSetting3PopupButton { get; set; }

        [Outlet]
        private NSTextField PrintSetting3TitleTextField { get; set; }

        [Outlet]
        private NSPopUpButton PrintSetting4PopupButton { get; set; }

        [Outlet]
        private NSTextField PrintSetting4TitleTextField { get; set; }

        [Outlet]
        private NSTextField TotalCopyLabel { get; set; }

        [Outlet]
        private NSTextField TotalCopyNumLabel { get; set; }

        /// <summary>
        /// All four actions share one handler, and the sending pop-up decides which setting is
        /// changed.
        /// </summary>
        [Action("Item1Selected:")]
        private void Item1Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        [Action("Item2Selected:")]
        private void Item2Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        [Action("Item3Selected:")]
        private void Item3Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        [Action("Item4Selected:")]
        private void Item4Selected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }

        /// <summary>
        /// Disposes each outlet only if it is set, then clears it, so a second call does nothing.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (BorderLine != null)
            {
                BorderLine.Dispose();
                BorderLine = null;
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

            if (FunctionExecutionPanelParentView != null)
            {
                FunctionExecutionPanelParentView.Dispose();
                FunctionExecutionPanelParentView = null;
            }

            if (IconImageView1 != null)
            {
                IconImageView1.Dispose();
                IconImageView1 = null;
            }

            if (IconImageView2 != null)
            {
                IconImageView2.Dispose();
                IconImageView2 = null;
            }

            if (IconImageView3 != null)
            {
                IconImageView3.Dispose();
                IconImageView3 = null;
            }

            if (IconImageView4 != null)
            {
                IconImageView4.Dispose();
                IconImageView4 = null;
            }

            if (PrintDetailSettingButton != null)
            {
                PrintDetailSettingButton.Dispose();
                PrintDetailSettingButton = null;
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

            if (TotalCopyLabel != null)
            {
                TotalCopyLabel.Dispose();
                TotalCopyLabel = null;
            }

            if (TotalCopyNumLabel != null)
            {
                TotalCopyNumLabel.Dispose();
                TotalCopyNumLabel = null;
            }
        }
    }
}
