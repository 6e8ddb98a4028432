/*
 * Read-only pair of a macro preset and the name shown for it.
 */
namespace Elravo.UI.Core.DisplayObjects
{
    using Elravo.UI.Core.ValueObjects;

    public class MacroPresetDisplayObject
    {
        public MacroPreset MacroPreset { get; private set; }
        public string DisplayName { get; private set; }
        public MacroPresetDisplayObject(MacroPreset macroPreset, string displayName)
        {
            MacroPreset = macroPreset;
            DisplayName = displayName;
        }
    }
}
