/*
 * Supplies the PixelSize preferred for rendering a print preview.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
	public interface IImageProcessingInformationService
	{
		PixelSize GetDesirablePrintPreviewSize();
	}
}
