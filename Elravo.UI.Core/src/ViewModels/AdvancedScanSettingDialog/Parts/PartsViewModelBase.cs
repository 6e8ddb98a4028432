/*
 * Shared base for the rows of the advanced scan settings dialog. Each row holds the capability, a
 * current setting and a default setting, and subclasses map ShouldSet and GetUIScanDisplaySetting
 * onto their own fields. OptionCommand, built lazily, logs a trace and asks the dialog service,
 * resolved once in the constructor, to show the subclass's option view model with this object as
 * listener; it can also publish an update message. Reset and Update swap the current setting and
 * refresh bindings, and Notify broadcasts a change through the MvvmCross messenger.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using System;
using Elravo.Common;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    /// <summary>
    /// Implements the dialog listener so the service can report SettingFinished or SettingCanceled
    /// back to the row that opened it.
    /// </summary>
    public abstract class PartsViewModelBase : MvxViewModel, IAdvancedScanOptionSettingDialogListener
    {
        private IAdvancedScanOptionSettingDialogService _advancedScanOptionSettingDialogService;

        protected UIScanDisplayCapability _uiScanDisplayCapability;
        /// <summary>
        /// Subclasses read and write this object directly, and SettingFinished, Reset and Update
        /// replace the reference with another instance.
        /// </summary>
        protected UIScanDisplaySetting _currentUIScanDisplaySetting;
        protected UIScanDisplaySetting _defaultUIScanDisplaySetting;

        private ElravoMvxCommand _optionCommand;
        /// <summary>
        /// Starts true, so a row counts as valid until an Update override sets otherwise.
        /// </summary>
        private bool _isValid = true;
        private string errorMessage;
        /// <summary>
        /// When true, executing OptionCommand also publishes the update message after asking the
        /// service to show the dialog.
        /// </summary>
        private bool _shouldCommandNotify;

        public abstract bool ShouldSet { get; set; }
        public abstract UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting);

        public virtual bool IsEnabled { get { return true; } }
        protected virtual bool OptionCommandEnabled { get { return true; } }

        public ElravoMvxCommand OptionCommand {
            get {
                // Created on first access and reused afterwards. Its can-execute check calls the
                // overridable OptionCommandEnabled each time, so subclasses must call
                // RaiseCanExecuteChanged whenever what that property reads changes.
                return _optionCommand ??
                       (_optionCommand =
                           new ElravoMvxCommand(async ()
                                   => {
                               await Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(LogOutput.Event.Debug, "TraceCommand", LogOutput.TypeMethodTrace, null);

                               // This row is passed as the listener, and the view model comes from
                               // the subclass override. The base version of that override returns
                               // null.
                               _advancedScanOptionSettingDialogService.Show(this, GetOptionDialogViewModel());
                               if (ShouldCommandNotify)
                                   Notify();
                           },
                               (() => OptionCommandEnabled)));
            }
        }

        public bool IsValid {
            get {
                return _isValid;
            }
            set {
                if (_isValid != value) {
                    _isValid = value;
                    RaisePropertyChanged(() => IsValid);
                }
            }
        }

        public string ErrorMessage {
            get { return errorMessage; }
            set {
                if (errorMessage != value) {
                    errorMessage = value;
                    RaisePropertyChanged(() => ErrorMessage);
                }
            }
        }

        public bool ShouldCommandNotify {
            get { return _shouldCommandNotify; }
            set {
                if (_shouldCommandNotify != value) {
                    _shouldCommandNotify = value;
                    RaisePropertyChanged(() => ShouldCommandNotify);
                }
            }
        }

        /// <summary>
        /// Resolves the dialog service from the MvvmCross container at construction, so it must be
        /// registered before any row is created.
        /// </summary>
        protected PartsViewModelBase(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            _advancedScanOptionSettingDialogService = Mvx.Resolve<IAdvancedScanOptionSettingDialogService>();

            _uiScanDisplayCapability = uiScanDisplayCapability;
            _currentUIScanDisplaySetting = currentUIScanDisplaySetting;
            _defaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }

        /// <summary>
        /// By default returns the input unchanged. Overrides can adjust settings that depend on
        /// this row.
        /// </summary>
        public virtual UIScanDisplaySetting GetUIScanDisplayLinkedSetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            return uiScanDisplaySetting;
        }

        protected virtual AdvancedScanOptionSettingViewModelBase GetOptionDialogViewModel() { return null; }

        /// <summary>
        /// Unlike Update, this also re-evaluates the option button, because the new setting may
        /// change what OptionCommandEnabled returns.
        /// </summary>
        public virtual void Reset(UIScanDisplaySetting newSetting)
        {
            _currentUIScanDisplaySetting = newSetting;
            RaiseAllPropertiesChanged();
            OptionCommand.RaiseCanExecuteChanged();

        }

        /// <summary>
        /// The validity argument is not used here, and overrides read it before calling this
        /// method.
        /// </summary>
        public virtual void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
            _currentUIScanDisplaySetting = newSetting;
            RaiseAllPropertiesChanged();
        }

        public virtual void Notify()
        {
            // The message carries this row as its sender, so a subscriber can tell which row
            // changed.
            PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        public void PublishMessage(MvxMessage message)
        {
            // The messenger is resolved on every publish rather than being cached.
            var messenger = Mvx.Resolve<IMvxMessenger>();
            messenger.Publish(message);
        }

        /// <summary>
        /// Empty defaults. The rows shown here override both to adopt or discard the dialog result
        /// and then dismiss the service.
        /// </summary>
        public virtual void SettingFinished(IAdvancedScanOptionSettingDialogService service, UIScanDisplaySetting newSettings)
        {
        }

        public virtual void SettingCanceled(IAdvancedScanOptionSettingDialogService service)
        {
        }
    }
}
