/*
 * Maps two scan flags, thick text and dot text combine, onto one on/off switch plus a single
 * chosen enhancement type and a thick-text level. Because the parameterless constructor is
 * private, objects come only from the static factories or the copy constructor; the properties
 * remain settable afterwards. Both public CreateUITextEnhancement overloads read the same three
 * values from their source and share one private mapping, while the remaining factories build
 * fixed combinations directly.
 */
namespace Elravo.UI.Core.ValueObjects
{
    public class UITextEnhancement
    {
        public bool ShouldTextEnhancement { get; set; }

        public TextEnhancementType EnhancementType { get; set; }

        public int ThickTextLevel { get; set; }

        private UITextEnhancement()
        {

        }

        /// <summary>
        /// Copies all three values so the new object can be changed without touching the source.
        /// </summary>
        public UITextEnhancement(UITextEnhancement enhancement)
        {
            this.ShouldTextEnhancement = enhancement.ShouldTextEnhancement;
            this.EnhancementType = enhancement.EnhancementType;
            this.ThickTextLevel = enhancement.ThickTextLevel;
        }

        public static UITextEnhancement CreateUITextEnhancement(Elravo.Common.Descriptor.Element.ScanAdvancedOption option)
        {
            return CreateUITextEnhancement(option.ThickTextFlag, option.DotTextCombine, option.ThickTextLevel);
        }

        public static UITextEnhancement CreateUITextEnhancement(UIScanSetting setting)
        {
            return CreateUITextEnhancement(setting.ShouldThickText, setting.ShouldDotTextCombine, setting.ThickTextLevel);
        }

        private static UITextEnhancement CreateUITextEnhancement(bool thickText, bool dotTextCombine, int thickTextLevel)
        {
            var model = new UITextEnhancement();
            model.ThickTextLevel = thickTextLevel;
            // With both flags off the switch is off and the type defaults to DotTextCombine; the
            // given level is still kept.
            if (!thickText && !dotTextCombine)
            {
                model.ShouldTextEnhancement = false;
                model.EnhancementType = TextEnhancementType.DotTextCombine;
            }
            else
            {
                model.ShouldTextEnhancement = true;
                // Dot text combine wins when both flags are set: thick on and combine on gives
                // DotTextCombine, thick only gives ThickText.
                model.EnhancementType = dotTextCombine ? TextEnhancementType.DotTextCombine : TextEnhancementType.ThickText;
            }
            return model;
        }

        public static UITextEnhancement CreateThickTextObject(int level)
        {
            return new UITextEnhancement
            {
                ShouldTextEnhancement = true,
                EnhancementType = TextEnhancementType.ThickText,
                ThickTextLevel = level
            };
        }

        /// <summary>
        /// ThickTextLevel is left at its default of zero here.
        /// </summary>
        public static UITextEnhancement CreateDotTextCombineObject()
        {
            return new UITextEnhancement
            {
                ShouldTextEnhancement = true,
                EnhancementType = TextEnhancementType.DotTextCombine
            };
        }

        /// <summary>
        /// Matches the both-flags-off result of the private mapping, except that ThickTextLevel
        /// stays zero instead of taking a given level.
        /// </summary>
        public static UITextEnhancement CreateBothOffSettingObject()
        {
            return new UITextEnhancement
            {
                ShouldTextEnhancement = false,
                EnhancementType = TextEnhancementType.DotTextCombine
            };
        }

        public enum TextEnhancementType
        {
            ThickText,
            DotTextCombine
        }
    }
}
