/*
 * Adapts the shared name-rule editor to the digital imprinter setting. Values are loaded from the
 * view model's current scan display setting, and edits to the text, the calendar choice and the
 * advanced-rule flag are written back into that same setting object. The text and calendar
 * overrides write through on every set. The advanced-rule flag is only copied back when
 * ChangeAdvancedRuleCommand runs.
 */
using System.Runtime.CompilerServices;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using static Elravo.UI.Core.ViewModels.ScanParametersPanelViewModel;
using MvvmCross.Platform;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using System;

namespace Elravo.UI.Core.DisplayObjects
{
    public class NameRule4Imprinter : NameRuleBase
    {
        private ImprinterSettingViewModel _vm;

        public NameRule4Imprinter(ImprinterSettingViewModel vm, ScanSettingMode scanSettingMode, bool isHighEndModel) : base(vm.CurrentUIScanDisplaySetting.MetadataSetting, scanSettingMode, isHighEndModel)
        {
            _vm = vm;
            // These assignments go through the overridden setters, which write each value back
            // into the setting, so they must come after _vm is stored.
            String = vm.CurrentUIScanDisplaySetting.ImprinterString;
            UseEnglishCalendar = vm.CurrentUIScanDisplaySetting.ImprinterUseEnglishCalendar;
            IsAdvancedRule = vm.CurrentUIScanDisplaySetting.ImprinterIsAdvancedRule;

            RemoveCumulativeCounterSymbolsFromList();
        }

        public override string String
        {
            get => base.String;
            set
            {
                _vm.CurrentUIScanDisplaySetting.ImprinterString = value;

                base.String = value;
            }
        }

        /// <summary>
        /// Field initializers run when the instance is created, so these services must already be
        /// registered with Mvx before construction.
        /// </summary>
        private IDnsService dnsService = Mvx.Resolve<IDnsService>();
        private IEnvironmentService environmentService = Mvx.Resolve<IEnvironmentService>();
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
        public override string WatermarkText
        {
            get { return displayStringService.GetString("SCN_DIGITAL_IMPRINTER_SETTING_PRINT_TEXT_WATERMARK"); }
        }

        public override bool UseEnglishCalendar
        {
            get => base.UseEnglishCalendar;
            set
            {
                _vm.CurrentUIScanDisplaySetting.ImprinterUseEnglishCalendar = value;

                base.UseEnglishCalendar = value;
            }
        }

        private ElravoMvxCommand changeAdvancedRuleCommand;

        public ElravoMvxCommand ChangeAdvancedRuleCommand
        {
            get
            {
                // The command is created once, on first access. Its action notifies bindings of
                // IsAdvancedRule and then copies the current value into the setting.
                return changeAdvancedRuleCommand ?? (changeAdvancedRuleCommand = new ElravoMvxCommand(() =>
                {
                    RaisePropertyChanged(() => IsAdvancedRule);
                    _vm.CurrentUIScanDisplaySetting.ImprinterIsAdvancedRule = IsAdvancedRule;
                }));
            }
        }
    }
}
