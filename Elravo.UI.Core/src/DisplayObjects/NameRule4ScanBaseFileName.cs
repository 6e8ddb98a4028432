/*
 * Ties a file-name rule to the base file name settings of a FileSaveSettingViewModel and keeps the
 * two in step. The constructor copies the view model's name, calendar flag and advanced flag into
 * the rule. The overridden setters write each change back to the view model, so an edit made on
 * either side reaches both.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using Elravo.UI.Core.ViewModels;
    using System.Linq.Expressions;
    using Elravo.Common.Descriptor.Element;

    public class NameRule4ScanBaseFileName : NameRuleBase
    {
        public NameRule4ScanBaseFileName(FileSaveSettingViewModel vm, MetadataSetting metadataSetting = null) 
            : base(metadataSetting, ScanParametersPanelViewModel.ScanSettingMode.Workflow, true)
        {
            // This must run before the String and UseEnglishCalendar setters below, because they
            // write through _vm.
            this._vm = vm; 
            this.String = vm.BaseFileName;
            this.UseEnglishCalendar = vm.IncludesInvariantDateTime;
            this.IsAdvancedRule = vm.IsAdvancedMode;
        }

        private FileSaveSettingViewModel _vm;

        public override string String
        {
            get
            {
                return base.String;
            }

            set
            {
                base.String = value;
                // Besides storing the name, the setter updates whether insert can run and the
                // flags that depend on which symbols the name holds.
                this._vm.BaseFileName = value;
                this.InsertCommand.RaiseCanExecuteChanged();
                RaisePropertyChanged(() => this.HasSymbol4EnglishCalendar);
                RaisePropertyChanged(() => this.HasSymbol4AccumulationCounter);
                RaisePropertyChanged(() => this.HasAccumulatioCounterOrEnglishCalendar);
            }
        }

        public override bool UseEnglishCalendar
        {
            get
            {
                return base.UseEnglishCalendar;
            }

            set
            {
                base.UseEnglishCalendar = value;
                this._vm.IncludesInvariantDateTime = value;
                RaisePropertyChanged(() => this.UseEnglishCalendar);
            }
        }

        private ElravoMvxCommand changeAdvancedRuleCommand;
        public ElravoMvxCommand ChangeAdvancedRuleCommand => this.changeAdvancedRuleCommand
            ?? (this.changeAdvancedRuleCommand = new ElravoMvxCommand(() =>
            {
                // The command does not change the flag; it announces the current IsAdvancedRule
                // and copies it to the view model.
                RaisePropertyChanged(() => this.IsAdvancedRule);
                this._vm.IsAdvancedMode = this.IsAdvancedRule;
            }));

        public void ResetToDefault()
        {
            // Starts again from the name the view model currently holds; IsAdvancedRule is set
            // directly here, so it is copied to the view model by hand afterwards.
            this.Init(this._vm.BaseFileName);
            this.UseEnglishCalendar = false;
            this.IsAdvancedRule = false;
            this._vm.IsAdvancedMode = this.IsAdvancedRule;
            RaisePropertyChanged(() => this.IsAdvancedRule);
            RaisePropertyChanged(() => this.UseEnglishCalendar);
        }
    }
}
