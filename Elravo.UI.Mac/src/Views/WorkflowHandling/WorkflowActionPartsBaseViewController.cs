/*
 * Base view controller for one workflow action panel. It shows the action's name, icon and
 * settings button, and lists the action's configured parameters as rows in a stack view.
 * InitializeViews styles the panel, chooses between a plain name label and a popup of scan
 * actions, fills that popup from IScanActionService, and builds the parameter rows. Handlers
 * attached on first appearance and detached on window close or finalization keep the rows in step
 * with ViewModel.ConfiguredParameterCollection. Picking a popup item sets the view model's
 * SelectedWorkflowAction. Derived classes must supply NotPreparedMessageLabelString, because the
 * base getter throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.WorkflowHandling;
using Elravo.UI.Core.ViewModels.WorkflowHandling.ConfiguredParameter;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.Converters;
using Elravo.UI.Resources.PCL.OEM.Controls;
using Elravo.UI.Resources.PCL.OEM.Strings;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Commands;
using MvvmCross;
using Elravo.UI.Mac.Views.Parts;
using MvvmCross.Converters;

namespace Elravo.UI.Mac.Views.WorkflowHandling
{
    /// <summary>
    /// This class has the base of action parts and this convers only "Action Name" and "Setting Button".
    /// </summary>
    [Register ("WorkflowActionPartsBaseViewController")]
    public class WorkflowActionPartsBaseViewController : ElravoViewControllerBase
    {
        /// <summary>
        /// Corner radius, in points, of the popup button's layer border set in InitializeViews.
        /// </summary>
        private static readonly float CornerRadius = 8.0f;
        /// <summary>
        /// Both field initializers run at construction, so the navigation store and the MvvmCross
        /// IoC container must be ready before any constructor is called.
        /// </summary>
        protected NavigationDataStore navigationDataStore = NavigationDataStore.GetInstance();
        protected IDisplayStringService displayStringService = Mvx.IoCProvider.Resolve<IDisplayStringService>();


        #region Constructors

        // Called when created from unmanaged code
        public WorkflowActionPartsBaseViewController (NativeHandle handle) : base (handle)
        {
            Initialize ();
        }

        // Called when created directly from a XIB file
        [Export ("initWithCoder:")]
        public WorkflowActionPartsBaseViewController (NSCoder coder) : base (coder)
        {
            Initialize ();
        }

        // Call to load from the XIB/NIB file
        public WorkflowActionPartsBaseViewController () : base ("WorkflowActionPartsBaseView", NSBundle.MainBundle)
        {
            Initialize ();
        }

        // Shared initialization code
        void Initialize ()
        {
        }

        #endregion

        public new WorkflowActionPartsBaseView View { get { return (WorkflowActionPartsBaseView)base.View; } }

        public new WorkflowActionPartsBaseViewModel ViewModel { get { return (WorkflowActionPartsBaseViewModel)base.ViewModel; } }

        protected override bool IsDialogViewController => false;

        protected override void InitializeViews()
        {
            ActionNameLabel.StringValue = ViewModel.ActionName;

            ActionNamePopUpButton.StringValue = ViewModel.ActionName;
            // A backing layer is required before the border color, width and corner radius below
            // can be applied.
            ActionNamePopUpButton.WantsLayer = true;
            ActionNamePopUpButton.Layer.BorderColor = ColorUtil.ConvertNSColorFromString(Colors.HomeHover).CGColor;
            ActionNamePopUpButton.Layer.BorderWidth = 1.0f;
            ActionNamePopUpButton.Layer.CornerRadius = CornerRadius;

            ActionSettingButton.Title = ViewModel.SettingButtonName;

            ActionPanelView.BorderColor = ColorUtil.ConvertNSColorFromString(Colors.Line01);
            ActionPanelView.FillColor = ColorUtil.ConvertNSColorFromString(Colors.White);

            // Reads the virtual NotPreparedMessageLabelString; a subclass that does not override
            // it makes view initialization throw here.
            NotificationOnWhenNotPreparedLabel.StringValue = NotPreparedMessageLabelString;

            // In Run mode the settings button is hidden, whatever the command's
            // Executable state.
            if (ViewModel.Mode == WorkflowMode.Run)
            {
                ActionSettingButton.Hidden = true;
            }

            // Only where the view model offers the choice (an output step of a button registration)
            // can the user switch actions through the popup; elsewhere the name is a plain label.
            if (ViewModel.ShowWorkflowComboBox)
            {
                ActionNameLabel.Hidden = true;
                ActionNamePopUpButton.Hidden = false;
            }
            else
            {
                ActionNameLabel.Hidden = false;
                ActionNamePopUpButton.Hidden = true;
            }

            // Fills the popup before the parameter rows are built, whether or not the popup is
            // shown.
            SetupAllPopupButton();

            SetConfiguredParameters();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<WorkflowActionPartsBaseViewController, WorkflowActionPartsBaseViewModel>();

            // The icon is resolved from the view model's image path through
            // IconNameToNSImageConverter; the settings button both runs the command and follows
            // its Executable state.
            set.Bind(ActionIconImageView).For(v => v.Image).To(vm => vm.ActionImagePath).WithConversion(new IconNameToNSImageConverter());
            set.Bind(ActionSettingButton).To(vm => vm.ActionSettingCommand);
            set.Bind(ActionSettingButton).For(v => v.Enabled).To(vm => vm.ActionSettingCommand.Executable);
            set.Apply();
        }

        /// <summary>
        /// IndexOfSelectedItem is -1 when nothing is selected, and then nothing is chosen. The index
        /// counts only the items SetupPopupButton added, so it matches a position in the view model's
        /// template list (built from GetWFLScanActions in the same order) only when every returned
        /// action is one of the four handled cases.
        /// </summary>
        private void adaptSettingChange(NSPopUpButton button)
        {
            // The native index is narrowed to int before the range check against the template
            // collection.
            var index = (int)button.IndexOfSelectedItem;
            if (index >= 0 && index < ViewModel.WorkflowActionTemplateCollection.Count)
            {
                ViewModel.SelectedWorkflowAction = ViewModel.WorkflowActionTemplateCollection[index];
            }
        }


        public void SetConfiguredParameters()
        {
            // Clears every row first, so AddConfiguredParameters runs with the default insertIndex
            // 0 on an empty stack and the rows end up in collection order.
            ResetConfiguredParameters();
            AddConfiguredParameters(ViewModel.ConfiguredParameterCollection);
        }

        private void ResetConfiguredParameters()
        {
            // Removes the rows one at a time; this is also the whole response to a Reset
            // notification.
            foreach (var subview in ConfiguredParameterStackView.Subviews)
            {
                ConfiguredParameterStackView.RemoveView(subview);
            }
        }

        /// <summary>
        /// Example: the stack holds A, B, C and insertIndex is 1 with new items X, Y. The loop
        /// lifts B and C into subViews, X and Y are inserted ahead of them, and re-adding at Top
        /// gives A, X, Y, B, C.
        /// </summary>
        private void AddConfiguredParameters(IList configuredParameters, int insertIndex = 0)
        {
            var subViews = new List<NSView>();
            while (ConfiguredParameterStackView.Subviews.Length > insertIndex)
            {
                var subview = ConfiguredParameterStackView.Subviews[insertIndex];
                subViews.Add(subview);
                ConfiguredParameterStackView.RemoveView(subview);
            }

            int arrayIndex = 0;
            foreach (ConfiguredParameterDispObj configuredParameter in configuredParameters)
            {
                // Every row label is the setting name followed by StringUtil.ColonAndSpace.
                var settingName = configuredParameter.SettingName + StringUtil.ColonAndSpace;

                NSView parameterParts = null;
                // Directory parameters get a localized folder name and icon. Special scan mode and
                // all other parameters show the label and value joined in one string, each in its
                // own row type.
                if (configuredParameter is IDirectoryConfiguredParameter)
                {
                    parameterParts = new DirectoryParameterPartsViewController()
                    {
                        SettingName = settingName,
                        ParameterValue = DirectoryUtils.GetLocalizedDirectoryName(configuredParameter.ParameterName),
                        ParameterIconImage = DirectoryUtils.GetDirectoryIcon(configuredParameter.ParameterName)
                    }.View;
                }
                else if (configuredParameter is ISpecialScanModeConfiguredParameter)
                {
                    parameterParts = new SpecialScanModeConfiguredParameterViewController()
                    {
                        SettingName = settingName + configuredParameter.ParameterName
                    }.View;
                }
                else
                {
                    parameterParts = new ConfiguredParameterPartsViewController()
                    {
                        SettingName = settingName + configuredParameter.ParameterName
                    }.View;
                }
                // Inserting at arrayIndex keeps the new rows in collection order, ahead of the
                // rows lifted from the stack.
                subViews.Insert(arrayIndex, parameterParts);
                arrayIndex++;
            }
            foreach (var subView in subViews)
            {
                ConfiguredParameterStackView.AddView(subView, NSStackViewGravity.Top);
            }
            // Forces layout at once so the stack's size reflects the new rows.
            ConfiguredParameterStackView.LayoutSubtreeIfNeeded();
        }

        #region event actions

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();
            RegisterEvents();
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();
            UnregisterEvents();
        }

        /// <summary>
        /// The finalizer detaches only when a view model is still present, since UnregisterEvents
        /// dereferences it.
        /// </summary>
        ~WorkflowActionPartsBaseViewController()
        {
            if (ViewModel != null)
            {
                UnregisterEvents();
            }
        }

        private void RegisterEvents()
        {
            ViewModel.PropertyChanged +=ViewModel_PropertyChanged;
            ViewModel.ConfiguredParameterCollection.CollectionChanged += ConfiguredParameterCollection_CollectionChanged;
        }

        private void UnregisterEvents()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ViewModel.ConfiguredParameterCollection.CollectionChanged -= ConfiguredParameterCollection_CollectionChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Replacing the whole collection property rebuilds all rows from the new value.
            if (e.PropertyName.Equals(nameof(ViewModel.ConfiguredParameterCollection)))
            {
                SetConfiguredParameters();
            }
        }

        private void ConfiguredParameterCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Reset change the stack in place, Remove and Replace rebuild it; Move leaves
            // the rows as they are.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Rows are inserted at the collection's starting index, so the stack order
                    // follows the collection.
                    AddConfiguredParameters(e.NewItems,e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    SetConfiguredParameters();
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ResetConfiguredParameters();
                    break;
            }
        }

        #endregion

        #region Human

        /// <summary>
        /// Setter-only switch that lets derived classes show or hide the not-prepared notice.
        /// </summary>
        protected bool NotPreparedMessageLabelHidden { set => NotificationOnWhenNotPreparedLabel.Hidden = value; }
        private void SetupAllPopupButton()
        {
            // The list holds exactly one button, so this throws whenever the store lists more than
            // one output action type.
            var popupButtons = new[] { ActionNamePopUpButton }.AsEnumerable().ToList();
            if (popupButtons.Count < navigationDataStore.WorkflowOutputActionTypes.Count())
            {
                throw new NotImplementedException($"Must be fixed!: popupButton are {popupButtons.Count}, but SettingDisplayObject are {navigationDataStore.WorkflowOutputActionTypes.Count()}");
            }
            {
                for (int i = 0; i < popupButtons.Count; i++)
                {
                    var popupButton = popupButtons[i];
                    if (i < navigationDataStore.WorkflowOutputActionTypes.Count())
                    {
                        // The popup is set up from the first output action type in the store.
                        var originSetting =
                            navigationDataStore.WorkflowOutputActionTypes.ToList()[0];
                        SetupPopupButton(popupButton, originSetting);
                    }
                }
            }
        }

        private void SetupPopupButton(NSPopUpButton popupButton, WorkflowActionType originSetting)
        {
            popupButton.RemoveAllItems();

            var scanActionService = Mvx.IoCProvider.Resolve<IScanActionService>();

            // IsHighEndModel falls back to false when there is no target device context or
            // capability. Each scan action adds one localized item, and actions outside the four
            // cases add none.
            foreach (var scanAction in scanActionService.GetWFLScanActions(navigationDataStore.WorkflowTargetDeviceContext?.DeviceInfoCapability?.IsHighEndModel ?? false))
            {
                switch (scanAction)
                {
                    case ScanAction.SaveToLocal:
                        {
                            popupButton.AddItem(displayStringService.GetString("WFL_TEMPLATE_SCAN_SAVE_TO_PC"));
                            break;
                        }
                    case ScanAction.OpenInApp: {
                            popupButton.AddItem(displayStringService.GetString("WFL_TEMPLATE_SCAN_OPEN_APPLICATION"));
                            break;
                        }
                    case ScanAction.SendEmail:
                        {
                            popupButton.AddItem(displayStringService.GetString("WFL_TEMPLATE_SCAN_SEND_EMAIL"));
                            break;
                        }
                    case ScanAction.SaveToCloud:
                        {
                            popupButton.AddItem(displayStringService.GetString("WFL_TEMPLATE_SCAN_TO_CLOUD"));
                            break;
                        }
                }
            }
        }

        protected virtual string NotPreparedMessageLabelString
        {
            // The base getter always throws; InitializeViews reads this, so each usable subclass
            // must override it.
            get { throw new NotImplementedException("this member must be overridden."); }
        }

        [Action("ItemSelected:")]
        private void ItemSelected(NSPopUpButton sender)
        {
            adaptSettingChange(sender);
        }
        #endregion  //Human

        #region Outlets

        [Outlet]
        private NSImageView ActionIconImageView { get; set; }

        [Outlet]
        private NSTextField ActionNameLabel { get; set; }

        /// <summary>
        /// The only public outlet, which lets code outside this class reach the popup.
        /// </summary>
        [Outlet]
        public NSPopUpButton ActionNamePopUpButton { get; set; }

        [Outlet]
        private NSBox ActionPanelView { get; set; }

        [Outlet]
        private NSButton ActionSettingButton { get; set; }

        [Outlet]
        private NSStackView ConfiguredParameterStackView { get; set; }

        [Outlet]
        private NSTextField NotificationOnWhenNotPreparedLabel { get; set; }

        /// <summary>
        /// Disposes each outlet and clears its reference; the null checks let a repeated call skip
        /// outlets that are already released.
        /// </summary>
        private void ReleaseDesignerOutlets()
        {
            if (ActionIconImageView != null)
            {
                ActionIconImageView.Dispose();
                ActionIconImageView = null;
            }

            if (ActionNameLabel != null)
            {
                ActionNameLabel.Dispose();
                ActionNameLabel = null;
            }

            if (ActionPanelView != null)
            {
                ActionPanelView.Dispose();
                ActionPanelView = null;
            }

            if (ActionSettingButton != null)
            {
                ActionSettingButton.Dispose();
                ActionSettingButton = null;
            }

            if (ConfiguredParameterStackView != null)
            {
                ConfiguredParameterStackView.Dispose();
                ConfiguredParameterStackView = null;
            }

            if (NotificationOnWhenNotPreparedLabel != null)
            {
                NotificationOnWhenNotPreparedLabel.Dispose();
                NotificationOnWhenNotPreparedLabel = null;
            }

            if (ActionNamePopUpButton != null)
            {
                ActionNamePopUpButton.Dispose();
                ActionNamePopUpButton = null;
            }
        }

        #endregion
    }
}
