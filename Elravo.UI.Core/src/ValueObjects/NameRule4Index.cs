/*
 * Adapts the shared file-name rule to indexed scans by keeping it in step with an
 * IndexSettingViewModel. The base is built from the view model's current metadata setting in
 * workflow mode. The constructor then loads the template and the advanced-rule flag from that view
 * model. Setting String writes the template back to the view model. The command and ResetToDefault
 * copy the advanced-rule flag into the current scan display setting.
 */
using System;
using MvvmCross.Platform;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog;
using RDI = Elravo.Common.DI.RDI;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// NameRuleBaseを継承し、索引化スキャン用にオーバーライドしたプロパティなどを定義したクラス
    /// </summary>
    public class NameRule4Index : NameRuleBase
    {
        /// <summary>
        /// The String setter reads this field, so it must be set before String is first assigned.
        /// </summary>
        private IndexSettingViewModel _vm;
        private Services.ApplicationSettingService applicationSettingService;
        private ICcCounterService counterService;
        private ElravoMvxCommand changeAdvancedRuleCommand;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NameRule4Index(IndexSettingViewModel vm) :
            base(vm.CurrentUIScanDisplaySetting.MetadataSetting, ScanParametersPanelViewModel.ScanSettingMode.Workflow, true)
        {
            applicationSettingService = new ApplicationSettingService(Mvx.Resolve<Services.ISettingStoreToXMLService>());
            counterService = RDI.Resolve<ICcCounterService>();
            _vm = vm;
            // Must follow the _vm assignment because the setter writes to _vm.FileName; here it
            // stores back the value it just read.
            String = vm.FileName;
            IsAdvancedRule = vm.CurrentUIScanDisplaySetting.IndexShouldUseAdvancedRule;
        }

        #region RulePropertiesOverride

        /// <summary>
        /// ユーザーが入力したファイル名テンプレート
        /// </summary>
        public override string String
        {
            get => base.String;
            set
            {
                base.String = value;
                _vm.FileName = value;

                // Raised after both stores, so listeners that re-read the symbol flags see the new
                // template.
                RaisePropertyChanged(()=>HasSymbol4EnglishCalendar);
                RaisePropertyChanged(()=>HasSymbol4AccumulationCounter);
                RaisePropertyChanged(()=>HasAccumulatioCounterOrEnglishCalendar);
            }
        }

        #endregion

        
        /// <summary>
        /// Command for <see cref="IsAdvancedRule"/>
        /// </summary>
        public ElravoMvxCommand ChangeAdvancedRuleCommand
        {
            get
            {
                // Built on the first get and cached, so every later get returns the same command.
                return changeAdvancedRuleCommand = changeAdvancedRuleCommand ??
                    new ElravoMvxCommand(
                        () =>
                        {
                            // The body does not change IsAdvancedRule; it announces it and copies
                            // its current value into the setting, so the bound toggle must already
                            // have updated the flag.
                            RaisePropertyChanged(() => this.IsAdvancedRule);
                            _vm.CurrentUIScanDisplaySetting.IndexShouldUseAdvancedRule = this.IsAdvancedRule;
                        });
            }
        }

        /// <summary>
        /// Restore .<see cref="String"/> value to default.
        /// </summary>
        public void ResetToDefault()
        {
            // Reloads the template from the default index file name, passing null as the second
            // argument.
            this.Init(_vm.DefaultUIScanDisplaySetting.IndexFileName, null);
            // The advanced-rule flag is cleared here as well, and in the scan display setting,
            // which Init does not write.
            IsAdvancedRule = false;
            // The stored setting is written directly, not through the command, so both stay false
            // together.
            _vm.CurrentUIScanDisplaySetting.IndexShouldUseAdvancedRule = false;
            RaisePropertyChanged(() => this.IsAdvancedRule);
        }
    }
}
