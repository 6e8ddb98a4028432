/*
 * Switches a progress dialog between three preset layouts by setting four visibilities. Continuous
 * mode shows only the finish button. Normal mode shows the progress bar and the cancel button.
 * Twoinone mode shows only the Twoinone stack panel. Each preset sets all four visibilities, so
 * the latest call alone fixes the layout whatever was shown before.
 */
namespace Elravo.UI.Core.Services
{
    public static class ProgressDialogServiceExt
    {
        public static void SetContinuousScanMode(this IProgressDialogService progressDialogService)
        {
            progressDialogService.SetProgressBarVisibility(false);
            progressDialogService.SetCancelButtonVisibility(false);
            progressDialogService.SetFinishButtonVisibility(true);
            progressDialogService.SetStackPanelTwoinoneVisibility(false);
        }

        public static void SetNormalScanMode(this IProgressDialogService progressDialogService)
        {
            progressDialogService.SetProgressBarVisibility(true);
            progressDialogService.SetCancelButtonVisibility(true);
            progressDialogService.SetFinishButtonVisibility(false);
            progressDialogService.SetStackPanelTwoinoneVisibility(false);
        }

        public static void SetTwoinoneScanMode(this IProgressDialogService progressDialogService)
        {
            progressDialogService.SetProgressBarVisibility(false);
            progressDialogService.SetCancelButtonVisibility(false);
            progressDialogService.SetFinishButtonVisibility(false);
            progressDialogService.SetStackPanelTwoinoneVisibility(true);
        }
    }
}
