/*
 * Tracks the current page and moves forward with optional parameters, or back.
 */
namespace Elravo.UI.Core.Services
{
	public interface INavigationService
	{
		Pages CurrentPage { get; set; }
		void Back();
		void Focus();
		void MoveTo(Pages nextPage, object parameterValuesObject = null);
	}
}
