namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Service get for generate macro help.
    /// </summary>
    public interface IMacroHelpService
    {
        /// <summary>
        /// Gets generate macro help text.
        /// </summary>
        /// <returns>String of macro help.</returns>
        string GenerateMacroHelp();

        /// <summary>
        /// Gets macro help file path.
        /// </summary>
        /// <returns>Macro help file path.</returns>
        string GetMacroHelpFilePath();
    }
}
