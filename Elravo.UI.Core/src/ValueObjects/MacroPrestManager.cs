namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Macro interpretation class
    /// </summary>
    public static class MacroPrestManager
    {
        /// <summary>
        /// Converts a preset macro type to a string representation.
        /// </summary>
        /// <param name="macroPreset">Preset macro type</param>
        /// <returns>String representation of preset macro type</returns>
        public static string GetMacroString(MacroPreset macroPreset)
        {
            // Each preset maps to a "$" token inside the file-name template.
            switch (macroPreset)
            {
                case MacroPreset.Year:
                    return "$yyyy";

                case MacroPreset.Month:
                    return "$MM";

                case MacroPreset.Date:
                    return "$dd";

                case MacroPreset.Hour:
                    return "$HH";

                case MacroPreset.Minute:
                    return "$mm";

                case MacroPreset.Second:
                    return "$ss";

                case MacroPreset.Count:
                    // The count token carries three digits and the total-count token four, as
                    // written in the token text.
                    return "$rr001";

                case MacroPreset.TotalCount:
                    return "$cc0000";

                default:
                    // An unknown preset yields an empty string, so nothing is inserted into the
                    // template.
                    return string.Empty;
            }
        }
    }
}
