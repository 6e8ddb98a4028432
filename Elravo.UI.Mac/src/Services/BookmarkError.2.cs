/*
 * Enumerates bookmark error values, with None as the zero default.
 */
namespace Elravo.UI.Mac.Services
{
	public enum BookmarkError
	{
		None,
		Save
	}
}
