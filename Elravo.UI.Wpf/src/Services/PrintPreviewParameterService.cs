/*
 * Gives print preview dimensions that ignore the layout type. The width is always 2000 and the
 * height reuses the width, so every preview is a 2000 by 2000 square.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Wpf.Services
{
    public class PrintPreviewParameterService: IPrintPreviewParameterService
    {
        public int GetPreviewWidth(LayoutType layoutType)
        {
            return 2000;
        }
        public int GetPreviewHeight(LayoutType layoutType)
        {
            return GetPreviewWidth(layoutType);
        }
    }
}
