/*
 * Receives the outcome of a print detail setting dialog: either the new UIPrintSetting when the
 * user finishes, or a cancellation.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IPrintDetailSettingDialogListener
    {
        void SettingFinished(IPrintDetailSettingDialogService service, UIPrintSetting newSettings);
        void SettingCanceled(IPrintDetailSettingDialogService service);
    }
}
