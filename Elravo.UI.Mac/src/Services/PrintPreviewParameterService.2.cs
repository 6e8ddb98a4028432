/*
 * Gives a fixed 2000 by 2000 preview for every layout type; the height reuses the width, so
 * changing the width keeps the preview square.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;


namespace Elravo.UI.Mac.Services
{
	public class PrintPreviewParameterService : IPrintPreviewParameterService
	{
		public int GetPreviewWidth (LayoutType layoutType)
		{
			return 2000;
		}

		public int GetPreviewHeight (LayoutType layoutType)
		{
			return GetPreviewWidth (layoutType);
		}
	}
}
