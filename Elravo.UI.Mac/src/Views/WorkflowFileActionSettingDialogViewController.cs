/*
 * Hosts the settings dialog for one workflow file action. During setup it titles the Save, Cancel
 * and Default buttons and puts a child view controller into StackView, picked by the action's
 * FileActionType. Default and Cancel are bound to view-model commands, but Save is wired through
 * an Objective-C action that runs OkCommand only when it is executable. Save's enabled state is
 * computed by hand from the save-setting destination path and OkCommand.Executable. It is
 * recomputed by property-change handlers that are attached on first appearance and detached when
 * the window closes.
 */
using System;
using System.ComponentModel;
using AppKit;
using Foundation;
using ObjCRuntime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Mac.Presenters.Attributes;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Utils;
using strs = Elravo.UI.Resources.PCL.OEM.Strings;
using FileActionSettingTypes = Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using FileActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Mac.Views
{
    [MvxContentPresentation]
    [Register(nameof(WorkflowFileActionSettingDialogViewController))]
    public class WorkflowFileActionSettingDialogViewController : ElravoViewControllerBase
    {
        public WorkflowFileActionSettingDialogViewController(NativeHandle handle) : base(handle)
        {
            Initialize();
        }

        [Export("initWithCoder:")]
        public WorkflowFileActionSettingDialogViewController(NSCoder coder) : base(coder)
        {
            Initialize();
        }

        /// <summary>
        /// Loads the view from the nib named WorkflowFileActionSettingDialogView in the main
        /// bundle; the other two constructors serve instances wrapped from a native handle or
        /// decoded from a nib.
        /// </summary>
        public WorkflowFileActionSettingDialogViewController() : base(nameof(WorkflowFileActionSettingDialogView), NSBundle.MainBundle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        /// <summary>
        /// Hides the base View behind a typed cast; if the loaded view is of another class, the
        /// cast throws InvalidCastException.
        /// </summary>
        new public WorkflowFileActionSettingDialogView View => (WorkflowFileActionSettingDialogView)base.View;
        new public WorkflowFileActionSettingDialogViewModel ViewModel
        {
            get => (WorkflowFileActionSettingDialogViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }

        #region Control properties

        [Outlet]
        NSButton CancelButton { get; set; }

        [Outlet]
        NSButton DefaultButton { get; set; }

        [Outlet]
        NSButton SaveButton { get; set; }

        [Outlet]
        NSStackView StackView { get; set; }

        /// <summary>
        /// Disposes each of the four outlets and sets it to null; the null checks skip outlets that
        /// were never connected or were already released, so a repeated call does nothing.
        /// </summary>
        void ReleaseDesignerOutlets()
        {
            if (StackView != null)
            {
                StackView.Dispose();
                StackView = null;
            }

            if (SaveButton != null)
            {
                SaveButton.Dispose();
                SaveButton = null;
            }

            if (CancelButton != null)
            {
                CancelButton.Dispose();
                CancelButton = null;
            }

            if (DefaultButton != null)
            {
                DefaultButton.Dispose();
                DefaultButton = null;
            }
        }
        #endregion

        #region Override Methods


        protected override void InitializeViews()
        {
            UpdateActionSettingContentView();
        }

        protected override void SetBindings()
        {
            var set = this.CreateBindingSet<WorkflowFileActionSettingDialogViewController, WorkflowFileActionSettingDialogViewModel>();

            set.Bind(DefaultButton).To(vm => vm.SetToDefaultCommand);
            set.Bind(CancelButton).To(vm => vm.CancelCommand);
            set.Apply();

            // Save is not in the binding set, so its starting enabled state is computed here
            // instead of waiting for the first change notification.
            SetSaveButtonEnabled();
        }

        protected override bool IsDialogViewController => true;

        protected override void OnViewAppearAtFirstTime()
        {
            base.OnViewAppearAtFirstTime();

            // These handlers are removed in OnWindowClose; keeping add and remove paired means
            // SetSaveButtonEnabled is no longer called from these view models once the window has
            // closed.
            this.ViewModel.ActionSettingContent.FileSaveSettingViewModel.PropertyChanged += ViewModel_PropertyChanged;
            this.ViewModel.OkCommand.PropertyChanged += SaveCommand_PropertyChanged;
        }

        protected override void OnWindowClose()
        {
            base.OnWindowClose();

            this.ViewModel.ActionSettingContent.FileSaveSettingViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            this.ViewModel.OkCommand.PropertyChanged -= SaveCommand_PropertyChanged;
        }
        #endregion

        #region Binding Commands
        /// <summary>
        /// Occurs when the save button pushed.
        /// </summary>
        /// <param name="sender"></param>
        [Action("PushSaveButton:")]
        void PushSaveButton(NSObject sender)
        {
            // Repeats the condition behind Save's enabled state, so a click that arrives while
            // OkCommand is not executable does nothing.
            if (this.ViewModel.OkCommand.Executable)
            {
                this.ViewModel.OkCommand.Execute();
            }
        }
        #endregion

        #region Event handlers

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof yields only the last identifier, so this compares against the plain name
            // DestinationDirectory without evaluating the member chain; any other property name is
            // ignored.
            if (e.PropertyName == nameof(ViewModel.ActionSettingContent.FileSaveSettingViewModel.DestinationDirectory))
            {
                SetSaveButtonEnabled();
            }
        }

        private void SaveCommand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to Executable triggers a recompute; nameof again reduces to that
            // single name.
            if (e.PropertyName == nameof(this.ViewModel.OkCommand.Executable))
            {
                SetSaveButtonEnabled();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Save is enabled only when both checks pass. For example, an empty path with an
        /// executable OkCommand gives false &amp;&amp; true, so Save stays disabled; a non-empty
        /// path with Executable false also disables it.
        /// </summary>
        private void SetSaveButtonEnabled()
        {
            bool isValidStorePath = !string.IsNullOrEmpty(this.ViewModel.ActionSettingContent.FileSaveSettingViewModel.DestinationDirectory.Path);
            bool isValidAppAction = this.ViewModel.OkCommand.Executable;

            this.SaveButton.Enabled = isValidStorePath && isValidAppAction;
        }

        private void UpdateActionSettingContentView()
        {
            SaveButton.Title = strs.Resources.APP_OK_FUNCTION;
            CancelButton.Title = strs.Resources.APP_CANCEL_FUNCTION;
            DefaultButton.Title = strs.Resources.APP_REVERT_TO_DEFAULT_FUNCTION;

            // Each case builds a child view controller for the matching settings view model and
            // adds its view to StackView; an action type not listed here adds nothing.
            switch (ViewModel.ActionSettingContent.SettingContainer.FileActionSetting.FileActionType)
            {
                // Local save passes the dedicated FileSaveSettingViewModel property, while the
                // other cases cast ActionSettingContent itself to their action's subtype.
                case FileActionSettingTypes.FileActionType.SAVE_TO_LOCAL:
                    {
                        var saveActionViewController =
                            ViewUtil.CreateViewController(ViewModel.ActionSettingContent.FileSaveSettingViewModel);
                        // Turning off autoresizing-mask translation keeps generated constraints
                        // from conflicting with those StackView applies to the added view; every
                        // case does this before AddView.
                        saveActionViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                        this.StackView.AddView(saveActionViewController.View, NSStackViewGravity.Leading);
                        break;
                    }
                case FileActionSettingTypes.FileActionType.OPEN_APPLICATION:
                    {
                        var openActionViewController =
                            ViewUtil.CreateViewController(this.ViewModel.ActionSettingContent as FileActionSettingViewModel.OpenByAppActionSettingViewModel);
                        openActionViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                        this.StackView.AddView(openActionViewController.View, NSStackViewGravity.Leading);
                        break;
                    }
                case FileActionSettingTypes.FileActionType.SEND_EMAIL:
                    {
                        var emailActionViewController =
                            ViewUtil.CreateViewController(this.ViewModel.ActionSettingContent as FileActionSettingViewModel.EmailActionSettingViewModel);
                        emailActionViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                        this.StackView.AddView(emailActionViewController.View, NSStackViewGravity.Leading);
                        break;
                    }
                case FileActionSettingTypes.FileActionType.SAVE_TO_CLOUD:
                    {
                        var cloudActionViewController =
                            ViewUtil.CreateViewController(this.ViewModel.ActionSettingContent as FileActionSettingViewModel.SaveCloudActionSettingViewModel);
                        cloudActionViewController.View.TranslatesAutoresizingMaskIntoConstraints = false;
                        this.StackView.AddView(cloudActionViewController.View, NSStackViewGravity.Leading);
                        break;
                    }
            }
        }
        #endregion

    }
}
