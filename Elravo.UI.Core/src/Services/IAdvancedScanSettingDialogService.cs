/*
 * Contract for the advanced scan setting dialog. Show takes a listener, the capabilities, the
 * current and default settings, the owning panel view model, a preset type, the category to open
 * first and the scan mode. The listener is told when settings are finished, when the dialog is
 * cancelled, or when the preset changes.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Core.Services
{
    public interface IAdvancedScanSettingDialogListener
    {
        void SettingFinished (IAdvancedScanSettingDialogService service, UIScanDisplaySetting newSettings);
        void SettingCanceled (IAdvancedScanSettingDialogService service);
        void PresetChanged (PresetSettingType type);
    }

    public interface IAdvancedScanSettingDialogService
    {
        void Show (IAdvancedScanSettingDialogListener listener, UIScanDisplayCapability capabilities, UIScanDisplaySetting currentSettings, UIScanDisplaySetting defaultUISetting, ScanParametersPanelViewModel scanParametersPanelViewModel, PresetSettingType presetSettingType, AdvancedScanSettingCategory initCategory, ScanMode scanMode);
        IAdvancedScanSettingDialogListener GetListener ();
        void Dismiss ();
    }
}
