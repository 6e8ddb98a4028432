/*
 * Holds the caption and description for an enrollment result screen, chosen once by whether the
 * attempt succeeded.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    public class BplusEnrollResultViewModel
    {
        public BplusEnrollResultViewModel(bool isSuccess)
        {
            this.IsSuccess = isSuccess;
            // For example, success reads the keys APP_BOC_BOL_COMPLETE_TITLE and
            // APP_BOC_BOL_COMPLETE_MESSAGE.
            var path = isSuccess ? "COMPLETE" : "ERROR";
            var displayStringService = Mvx.Resolve<IDisplayStringService>();
            this.Caption = displayStringService.GetString("APP_BOC_BOL_" + path + "_TITLE");
            this.Description = displayStringService.GetString("APP_BOC_BOL_" + path + "_MESSAGE");
        }

        public bool IsSuccess { get; }
        public string Caption { get; }
        public string Description { get; }

    }
}
