/*
 * Defines the entries of a symbol tree used to compose name rules. A leaf carries a Format string
 * and a display name, a group carries Children, and a metadata entry is built from a
 * MetadataAreaSetting. Selection raises change notification so bound views update, and
 * AutomationID gives each entry an identifier derived from its format or GUID. The derived classes
 * add no members and differ only in type or in fixed values.
 */
using MvvmCross.Core.ViewModels;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.DisplayObjects
{
    public class NameRuleSymbol: MvxNotifyPropertyChanged
    {
        public string OptionName { get; set; } 
        public string DisplayName { get; set; } 
        public string Format { get; set; } 
        public NameRuleSymbol[] Children { get; set; }
        public string AutomationID { get; set; }
        private bool isSelected;
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                // Notifies only on a real change, so setting the same value twice raises nothing.
                if(isSelected != value)
                {
                    isSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                }
            }
        }
        public bool IsEnabled { get; set; } = true;
        public NameRuleSymbol() { }
        public NameRuleSymbol(string optionName, string displayName, string format, bool isEnabled = true)
        {
            OptionName = optionName;
            DisplayName = displayName;
            IsEnabled = isEnabled;
            Format = format;
            // For example, format "%Y" gives the AutomationID "TreeView_Macro_Item_%Y".
            AutomationID = "TreeView_Macro_Item_" + Format;
        }
        /// <summary>
        /// Group nodes leave DisplayName and Format null, and AutomationID is empty unless one is
        /// passed.
        /// </summary>
        public NameRuleSymbol(string optionName, NameRuleSymbol[] children, string automationId = "")
        {
            OptionName = optionName;
            Children = children;
            AutomationID = automationId;
        }

        public NameRuleSymbol(MetadataAreaSetting metadataAreaSetting, bool isEnabled)
        {
            OptionName = DisplayName = metadataAreaSetting.CurrentName;
            IsEnabled = isEnabled;
            // The format is "#" followed by the GUID, while AutomationID uses the GUID alone.
            Format = "#" + metadataAreaSetting.Guid;
            AutomationID = "TreeView_Macro_Item_" + metadataAreaSetting.Guid;
        }

        /// <summary>
        /// Returns OptionName, which is null for an instance made with the parameterless
        /// constructor.
        /// </summary>
        public override string ToString()
        {
            return this.OptionName;
        }
    }

    public class NameRuleSymbol4BarcodeAuto : NameRuleSymbol
    {
        public NameRuleSymbol4BarcodeAuto() { }
        public NameRuleSymbol4BarcodeAuto(bool isEnabled)
            : base("Barcode-Auto", "Barcode-Auto", "Barcode-Auto", isEnabled) { }
    }

    public class NameRuleSymbol4EnglishCalendar : NameRuleSymbol
    {
        public NameRuleSymbol4EnglishCalendar() { }
        public NameRuleSymbol4EnglishCalendar(string optionName, string displayName, string format) : base(optionName, displayName, format) { }
    }

    public class NameRuleSymbol4AccumulationCounter : NameRuleSymbol
    {
        public NameRuleSymbol4AccumulationCounter() { }
        public NameRuleSymbol4AccumulationCounter(string optionName, string displayName, string format) : base(optionName, displayName, format) { }
    }
}
