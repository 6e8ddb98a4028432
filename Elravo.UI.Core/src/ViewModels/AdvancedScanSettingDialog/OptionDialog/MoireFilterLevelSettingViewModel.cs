/*
 * View model for the moire removal level dialog, which edits MoireFilterLevel on the current scan
 * display setting. The slider bounds come from the capability's MoireFilterDefault range when one
 * is present, and fall back to 1..4 when it is null. The setter stores any value it receives
 * without checking it against those bounds. Reset copies the default level back in through the
 * property, which raises the change notification.
 */
using System.Linq.Expressions;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog
{
    public class MoireFilterLevelSettingViewModel : AdvancedScanOptionSettingViewModelBase
    {
        private IDisplayStringService _displayStringService;

        public override string Title
        {
            get
            {
                return _displayStringService.GetString("SCN_MOIRE_REMOVAL_LEVEL_WINDOWTITLE");
            }
        }

        /// <summary>
        /// When MoireFilterDefault is null, ?. yields null and ?? substitutes 4 here and 1 for the
        /// lower limit. Both limits are read from the capability on every access.
        /// </summary>
        public int MoireFilterLevelUpperLimit => CurrentUIScanDisplayCapability.MoireFilterDefault?.Max ?? 4;

        public int MoireFilterLevelLowerLimit => CurrentUIScanDisplayCapability.MoireFilterDefault?.Min ?? 1;

        public int MoireFilterLevelChange => 1;

        public int MoireFilterLevel
        {
            get
            {
                return CurrentUIScanDisplaySetting.MoireFilterLevel;
            }
            set
            {
                CurrentUIScanDisplaySetting.MoireFilterLevel = value;
                RaisePropertyChanged(() => MoireFilterLevel);
            }
        }

        public MoireFilterLevelSettingViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
        {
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
            // Assigning through MoireFilterLevel rather than the setting object raises the change
            // notification for bound views.
            MoireFilterLevel = DefaultUIScanDisplaySetting.MoireFilterLevel;
        }
    }
}
