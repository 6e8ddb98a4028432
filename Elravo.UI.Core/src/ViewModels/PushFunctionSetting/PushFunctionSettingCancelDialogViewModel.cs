/*
 * View model for the dialog that confirms cancelling the push-function setup. OK sets Result to
 * true and Cancel sets it to false, and both then dismiss through the injected service, so the
 * caller can read Result afterwards.
 */
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Services.PushFunctionSetting;

namespace Elravo.UI.Core.ViewModels.PushFunctionSetting
{
    public class PushFunctionSettingCancelDialogViewModel : MvxViewModel
    {
        private IPushFunctionSettingCancelDialogService service;
        /// <summary>
        /// Stays false until OK runs, so a dialog closed by any path other than OK reads as not
        /// confirmed.
        /// </summary>
        public bool Result { get; private set; }

        ElravoMvxCommand okCommand;
        public ElravoMvxCommand OkCommand
        {
            get
            {
                return this.okCommand ?? (this.okCommand = new ElravoMvxCommand(
                    () =>
                    {
                        this.Result = true;
                        this.service.Dismiss();
                    }
                    ));
            }
        }

        ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return this.cancelCommand ?? (this.cancelCommand = new ElravoMvxCommand(
                    () =>
                    {
                        this.Result = false;
                        this.service.Dismiss();
                    }
                    ));
            }
        }

        public PushFunctionSettingCancelDialogViewModel(IPushFunctionSettingCancelDialogService service)
        {
            this.service = service;
        }
    }
}
