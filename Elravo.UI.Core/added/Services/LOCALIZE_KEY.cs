// Written from its callers (AdvancedCopySettingValidator reads LOCALIZE_KEY.<key>.STR and passes it to IDisplayStringService.GetString).
namespace Elravo.UI.Core.Services
{
    /// <summary>The display-string keys of the copy setting validation, each with its key text in STR.</summary>
    public static class LOCALIZE_KEY
    {
        public static readonly Key CPY_ENLARGE_REDUCE = new Key("CPY_ENLARGE_REDUCE");
        public static readonly Key CPY_LAYOUT = new Key("CPY_LAYOUT");
        public static readonly Key CPY_PAPER_SIZE = new Key("CPY_PAPER_SIZE");
        public static readonly Key CPY_SETTING_VALIDATION_MESSAGE = new Key("CPY_SETTING_VALIDATION_MESSAGE");
        public static readonly Key PRT_COPY = new Key("PRT_COPY");
        public static readonly Key SCN_SETTING_VALIDATION_TOOLTIP = new Key("SCN_SETTING_VALIDATION_TOOLTIP");

        public sealed class Key
        {
            public string STR { get; private set; }

            public Key(string str)
            {
                this.STR = str;
            }
        }
    }
}
