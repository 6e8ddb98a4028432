/*
 * Drives an option dialog's OK and Cancel buttons around a content view model supplied by the
 * caller. OK asks the content to validate itself. On success it copies the content's working
 * settings back into the original container and dismisses. On failure it shows an error and leaves
 * the dialog open. Cancel dismisses without calling ReflectChanges, so the original container
 * keeps its previous values.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{
    public class OptionSettingDialogViewModel : MvxViewModel
    {
        public OptionSettingViewModelBase ContentViewModel { get; }

        /// <summary>
        /// Resolved from the MvvmCross container only when the first validation error must be
        /// shown, then reused.
        /// </summary>
        IErrorMessageService errorMessageService;

        public OptionSettingDialogViewModel(IOptionSettingDialogService service, OptionSettingViewModelBase contentViewModel)
        {
            optionSettingDialogService = service;
            ContentViewModel = contentViewModel;
        }

        private IOptionSettingDialogService optionSettingDialogService;

        ElravoMvxCommand okCommand;

        public ElravoMvxCommand OkCommand
        {
            get
            {
                // The command is created on first access and cached, so every binding gets the
                // same instance.
                return okCommand ?? (
                    okCommand = new ElravoMvxCommand(
                        () =>
                    {
                        var validateResult = ContentViewModel.ValidateSetting();

                        if (validateResult.IsValid)
                        {
                            // Changes are committed before the dialog closes; a failed validation
                            // skips both steps, so nothing reaches the original settings.
                            ContentViewModel.ReflectChanges();
                            optionSettingDialogService.Dismiss();
                        }
                        else
                        {
                            // エラー
                            ShowError(validateResult.ErrorType);
                        }
                    }
                    ));
            }
        }

        ElravoMvxCommand cancelCommand;

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new ElravoMvxCommand(
                    () =>
                    {
                        optionSettingDialogService.Dismiss();
                    }
                    ));
            }
        }

        private void ShowError(OptionSettingViewModelBase.OptionSettingErrorType errorType)
        {
            // Lazy resolution means dialogs that never fail validation never resolve the service.
            errorMessageService = errorMessageService ?? MvvmCross.Platform.Mvx.Resolve<IErrorMessageService>();
            // The service turns the error type into the error that the dialog manager then
            // displays.
            var error = errorMessageService.GetOptionSettingError(errorType);
            new ErrorDialogManager().ShowError(error, null);
        }
    }
}
