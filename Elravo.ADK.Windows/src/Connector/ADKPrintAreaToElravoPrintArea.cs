/*
 * Converts an ADK ImagingInfo into an Elravo PrintArea message. The constructor only stores the
 * source object, and GetPrintArea reads its paper size, resolution and imageable area, passing
 * each through a static helper that builds one nested message with its own builder.
 */
using System;
using System.Text;
using Norvirex.AppDevKit.Common;

using Elravo.ADK.Connector;

namespace Elravo.ADK.Windows.Connector
{
    /// <summary>
    /// Builds a Elravo PrintArea from an ADK ImagingInfo, taking the paper size, resolution and
    /// imageable area from it.
    /// </summary>
    public class ADKPrintAreaToElravoPrintArea
    {
        private ImagingInfo _adkArea;

        /// <summary>
        /// The area is stored as given and read only when GetPrintArea runs, so a null area fails
        /// there, not here.
        /// </summary>
        public ADKPrintAreaToElravoPrintArea(ImagingInfo area)
        {
            _adkArea = area;
        }

        public Common.Descriptor.BaseFunc.PrintArea GetPrintArea()
        {
            Common.Descriptor.BaseFunc.PrintArea.Builder elravoPrintAreaBuilder = Common.Descriptor.BaseFunc.PrintArea.CreateBuilder();
            elravoPrintAreaBuilder.SetPaperSize(GetRectSize(_adkArea.PaperSize));
            elravoPrintAreaBuilder.SetResolution(GetResolution(_adkArea.Resolution));
            elravoPrintAreaBuilder.SetImageableArea(GetImageableArea(_adkArea.ImageableArea));
            return elravoPrintAreaBuilder.Build();
        }

        private static Common.Descriptor.Element.Resolution GetResolution(Resolution res)
        {
            Common.Descriptor.Element.Resolution.Builder elravoBuilder = Common.Descriptor.Element.Resolution.CreateBuilder();
            // Horizontal and vertical DPI are copied unchanged.
            elravoBuilder.SetXdpi(res.XDpi);
            elravoBuilder.SetYdpi(res.YDpi);
            return elravoBuilder.Build();
        }

        private static Common.Descriptor.Element.RectSize GetRectSize(RectSize rect)
        {
            Common.Descriptor.Element.RectSize.Builder elravoBuilder = Common.Descriptor.Element.RectSize.CreateBuilder();
            // Only the unit needs a converter; width and height are copied as numbers in that
            // unit.
            elravoBuilder.SetUnit(UnitElementConverter.Convert(rect.Unit));
            elravoBuilder.SetWidth(rect.Width);
            elravoBuilder.SetHeight(rect.Height);
            return elravoBuilder.Build();
        }

        private static Common.Descriptor.BaseFunc.ImageableArea GetImageableArea(ImagingInfo.PixelArea area)
        {
            // Unlike the paper size, the imageable area carries no unit here, only width and
            // height.
            Common.Descriptor.BaseFunc.ImageableArea.Builder elravoBuilder = Common.Descriptor.BaseFunc.ImageableArea.CreateBuilder();
            elravoBuilder.SetWidth(area.Width);
            elravoBuilder.SetHeight(area.Height);
            return elravoBuilder.Build();
        }
    }
}
