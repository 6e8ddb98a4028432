/*
 * Binds the single scan toggle to the current setting's ShouldSingleScan flag. A change calls the
 * base class Notify and then raises ShouldSet. GetUIScanDisplaySetting copies the flag into the
 * setting the caller passes in.
 */
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using Elravo.UI.Core.Services;

using Elravo.Common;
using Elravo.Libraries.Common;

using BfLogger;

using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.Parts
{
    public class SingleScanViewModel : PartsViewModelBase
    {
        public SingleScanViewModel(UIScanDisplayCapability uiScanDisplayCapability, UIScanDisplaySetting currentUIScanDisplaySetting, UIScanDisplaySetting defaultUIScanDisplaySetting)
            : base(uiScanDisplayCapability, currentUIScanDisplaySetting, defaultUIScanDisplaySetting)
        {
        }

        public override bool ShouldSet
        {
            get
            {
                return _currentUIScanDisplaySetting.ShouldSingleScan;
            }
            set
            {
                // Writing the value already stored neither calls Notify nor raises an event.
                if (_currentUIScanDisplaySetting.ShouldSingleScan != value)
                {
                    _currentUIScanDisplaySetting.ShouldSingleScan = value;
                    Notify();
                    RaisePropertyChanged(() => ShouldSet);
                }
            }
        }

        /// <summary>
        /// Only ShouldSingleScan is overwritten, and the same instance is returned.
        /// </summary>
        public override UIScanDisplaySetting GetUIScanDisplaySetting(UIScanDisplaySetting uiScanDisplaySetting)
        {
            uiScanDisplaySetting.ShouldSingleScan = _currentUIScanDisplaySetting.ShouldSingleScan;
            return uiScanDisplaySetting;
        }
    }
}
