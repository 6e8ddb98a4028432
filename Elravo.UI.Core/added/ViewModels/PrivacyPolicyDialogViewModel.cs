// Missing from the first commit; written from its callers: both front ends' InformationDialogService (new PrivacyPolicyDialogViewModel(this)) and the Mac dialog's close button binding; after its sibling VersionInformationViewModel.
using MvvmCross.Core.ViewModels;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using ElravoCommon = Elravo.Common.Log.LogOutput;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>
    /// The privacy policy dialog; its text comes from the resources, its only command closes it.
    /// </summary>
    public class PrivacyPolicyDialogViewModel : MvxViewModel
    {
        private readonly IInformationDialogService informationDialogService;
        private ElravoMvxCommand closeWindowCommand;

        public PrivacyPolicyDialogViewModel(IInformationDialogService informationDialogService)
        {
            this.informationDialogService = informationDialogService;
        }

        public ElravoMvxCommand CloseWindowCommand => closeWindowCommand
            ?? (closeWindowCommand = new ElravoMvxCommand(async () =>
            {
                await ElravoCommon.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace);
                informationDialogService.Dismiss();
            }));
    }
}
