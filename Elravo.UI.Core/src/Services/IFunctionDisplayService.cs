/*
 * Maps each Function to its display name, tooltip, normal and pressed icons, and its workflow
 * category label and icon.
 */
namespace Elravo.UI.Core.Services
{
	public interface IFunctionDisplayService
	{
		string GetDisplayName(Function f);
		string GetWorkflowCategoryDisplayName(Function f);
        string GetToolTipString(Function f);
        string GetNormalIconName(Function f);
		string GetPressedIconName(Function f);
		string GetWorkflowCategoryIconName(Function f);
		string GetBasketinHighlightIconName();
	}
}
