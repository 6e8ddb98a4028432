/*
 * Bookmark outcome codes: None for no error, Save for a save failure.
 */
namespace Elravo.UI.Mac.Services
{
    public enum BookmarkError
    {
        None = 0,
        Save = 1
    }
}
