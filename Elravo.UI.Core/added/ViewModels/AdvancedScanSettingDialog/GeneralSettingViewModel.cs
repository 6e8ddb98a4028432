// Written from its callers (AdvancedScanSettingViewModel shows it as the General category and reads its SaveWorkflowViewModel).
using System;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog
{
    /// <summary>
    /// The General category of the advanced scan setting dialog: the workflow's name and save settings. Tells the
    /// dialog when their validity changes, so that it can update its OK command.
    /// </summary>
    public class GeneralSettingViewModel : AdvancedScanSettingViewModelBase
    {
        public SaveWorkflowViewModel SaveWorkflowViewModel { get; private set; }

        public GeneralSettingViewModel(Action okCommandStateChanged)
        {
            this.SaveWorkflowViewModel = new SaveWorkflowViewModel(
                Mvx.Resolve<INavigationService>(),
                Mvx.Resolve<IDisplayStringService>(),
                Mvx.Resolve<IDisplayNameService>(),
                Mvx.Resolve<ISettingStoreService>(),
                Mvx.Resolve<IFunctionDisplayService>(),
                Mvx.Resolve<INameValidationService>(),
                Mvx.Resolve<IErrorMessageService>(),
                Mvx.Resolve<IMessageDialogService>());
            this.SaveWorkflowViewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(SaveWorkflowViewModel.CanSaveCommand))
                {
                    okCommandStateChanged?.Invoke();
                }
            };
        }

        /// <summary>The general settings hold no scan setting.</summary>
        public override void Update(AdvancedScanSettingValidity validity, UIScanDisplaySetting newSetting)
        {
        }

        public override void Notify()
        {
            this.PublishMessage(new UpdateAdvancedScanSettingViewModelMessage(this));
        }

        public override void Reset(UIScanDisplaySetting newSetting, bool CurrentlySelected)
        {
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            return uiScanDisplaySetting;
        }
    }
}
