/*
 * Gives the print preview width and height for each layout type.
 */
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.Services
{
	public interface IPrintPreviewParameterService
	{
		int GetPreviewWidth(LayoutType layoutType);
		int GetPreviewHeight(LayoutType layoutType);
	}
}
