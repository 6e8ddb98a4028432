/*
 * Pairs a PDFCompatibility value with the name shown for it; both are set once in the constructor
 * and are read-only after that.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.ViewModels.OptionSettingDialog
{

    public class PDFCompatibilityItem
    {
        public PDFCompatibility Compatibility { get; }
        public string DisplayName { get; }

        public PDFCompatibilityItem(PDFCompatibility c, string name)
        {
            this.Compatibility = c;
            this.DisplayName = name;
        }
    }

}
