/*
 * Shows the print detail setting dialog from a listener, the capabilities, and the current and
 * default settings; GetListener and Dismiss act on that dialog.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IPrintDetailSettingDialogService
    {
        void Show(IPrintDetailSettingDialogListener listener, UIPrintCapability capabilities, UIPrintSetting currentSettings, UIPrintSetting defaultUISetting);
        IPrintDetailSettingDialogListener GetListener();
        void Dismiss();
    }
}
