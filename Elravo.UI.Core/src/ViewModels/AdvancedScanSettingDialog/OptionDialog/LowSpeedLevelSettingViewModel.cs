/*
 * View model for the low-speed level dialog. It shows the setting's delay time, stored in
 * milliseconds, as a whole-number level. The getter divides by 1000 and the setter multiplies by
 * 1000, so a stored 2500 reads as 2 and writing 3 stores 3000. The setter stores whatever level it
 * receives; the 1..5 limits exist only as properties.
 */
using System.Linq.Expressions;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    public class LowSpeedLevelSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        private IDisplayStringService _displayStringService;

        public override string Title
        {
            get
            {
                return _displayStringService.GetString("SCN_LOW_SPEED_LEVEL_WINDOWTITLE");
            }
        }

        public override double Width => 520.0;

        public int LowSpeedLevelUpperLimit => 5;

        public int LowSpeedLevelLowerLimit => 1;

        public int LowSpeedLevelChange => 1;

        public int LowSpeedLevel
        {
            get
            {
                // The cast binds before the division, so this is integer division that truncates:
                // 2500 becomes 2500 / 1000 = 2.
                return (int)CurrentUIScanDisplaySetting.LowSpeedModeDelayTime / 1000;
            }
            set
            {
                CurrentUIScanDisplaySetting.LowSpeedModeDelayTime = (uint)(value * 1000);
                RaisePropertyChanged(() => LowSpeedLevel);
            }
        }

        public LowSpeedLevelSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
            // The service is resolved once here, so Title depends on the constructor having run.
            _displayStringService = Mvx.Resolve<IDisplayStringService>();
            CurrentUIScanDisplayCapability = uiScanDisplayCapability;
            CurrentUIScanDisplaySetting = currentUIScanDisplaySetting;
            DefaultUIScanDisplaySetting = defaultUIScanDisplaySetting;
        }

        public override UIScanDisplaySetting GetUIScanDisplaySetting()
        {
            return CurrentUIScanDisplaySetting;
        }

        public override void Reset()
        {
            // The default milliseconds go through the same truncation before the setter multiplies
            // them back, so a default of 2500 resets the stored value to 2000.
            LowSpeedLevel = (int)DefaultUIScanDisplaySetting.LowSpeedModeDelayTime / 1000;
        }
    }
}
