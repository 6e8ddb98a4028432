/*
 * Converts the kit's ImagingInfo into a PrintArea built from three parts: paper size with its
 * unit, X and Y resolution, and imageable width and height. Each part is made by its own static
 * helper and builder. The constructor does not check for null, so a null area fails only when
 * GetPrintArea reads it.
 */
using System;
using System.Text;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    public class ADKPrintAreaToElravoPrintArea
    {
        private ImagingInfo _adkArea;

        public ADKPrintAreaToElravoPrintArea(ImagingInfo area)
        {
            _adkArea = area;
        }

        public PrintArea GetPrintArea()
        {
            var builder = PrintArea.CreateBuilder();
            builder.SetPaperSize(GetRectSize(this._adkArea.PaperSize));
            builder.SetResolution(GetResolution(this._adkArea.Resolution));
            builder.SetImageableArea(GetImageableArea(this._adkArea.ImageableArea));

            return builder.Build();
        }

        private static Elravo.Common.Descriptor.Element.Resolution GetResolution(Norvirex.AppDevKit.Common.Resolution res)
        {
            var builder = Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();
            builder.SetXdpi(res.XDpi);
            builder.SetYdpi(res.YDpi);

            return builder.Build();
        }

        private static Elravo.Common.Descriptor.Element.RectSize GetRectSize(Norvirex.AppDevKit.Common.RectSize rect)
        {
            var builder = Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
            // The unit is converted, while width and height are copied unchanged, so their meaning
            // depends on that unit.
            builder.SetUnit(UnitElementConverter.Convert(rect.Unit));
            builder.SetWidth(rect.Width);
            builder.SetHeight(rect.Height);

            return builder.Build();
        }

        /// <summary>
        /// Only width and height are carried over; no unit or position is set on the ImageableArea.
        /// </summary>
        private static ImageableArea GetImageableArea(ImagingInfo.PixelArea area)
        {
            var builder = ImageableArea.CreateBuilder();
            builder.SetWidth(area.Width);
            builder.SetHeight(area.Height);

            return builder.Build();
        }
    }
}
