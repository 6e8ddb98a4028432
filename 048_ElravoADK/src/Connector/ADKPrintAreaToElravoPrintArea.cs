/*
 * Maps an ADK ImagingInfo into an Elravo PrintArea with paper size, resolution and imageable area.
 * The constructor stores the source, and GetPrintArea passes each part to a static helper that
 * builds the matching Elravo element.
 */
namespace Elravo.ADK.Connector
{
    using Norvirex.AppDevKit.Common;
    using Norvirex.AppDevKit.DataControl;
    using Common.Descriptor.BaseFunc;
    using Common.Descriptor.Element;
    using Resolution = Common.Descriptor.Element.Resolution;
    using RectSize = Common.Descriptor.Element.RectSize;

    /// <summary>
    /// Converter for PrintArea (ADK)
    /// </summary>
    public class ADKPrintAreaToElravoPrintArea
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="area">ADK ImagingInfo</param>
        public ADKPrintAreaToElravoPrintArea(ImagingInfo area)
        {
            // No null check is done here; a null source makes GetPrintArea throw when it reads
            // PaperSize.
            _adkArea = area;
        }

        /// <summary>
        /// Get Converted ElravoPrintArea
        /// </summary>
        /// <returns>ElravoPrintArea</returns>
        public PrintArea GetPrintArea()
        {
            var builder = PrintArea.CreateBuilder();

            builder.SetPaperSize(GetRectSize(_adkArea.PaperSize));
            builder.SetResolution(GetResolution(_adkArea.Resolution));
            builder.SetImageableArea(GetImageableArea(_adkArea.ImageableArea));

            return builder.Build();
        }

        static Resolution GetResolution(Norvirex.AppDevKit.Common.Resolution res)
        {
            var builder = Resolution.CreateBuilder();

            // Horizontal and vertical DPI are copied separately, so a 600 by 300 DPI source stays
            // 600 by 300.
            builder.SetXdpi(res.XDpi);
            builder.SetYdpi(res.YDpi);

            return builder.Build();
        }

        static RectSize GetRectSize(Norvirex.AppDevKit.Common.RectSize rect)
        {
            var builder = RectSize.CreateBuilder();
            // Only the unit goes through a converter; width and height keep their numbers, so they
            // stay in the source's unit.
            builder.SetUnit(UnitElementConverter.Convert(rect.Unit));
            builder.SetWidth(rect.Width);
            builder.SetHeight(rect.Height);
            return builder.Build();
        }

        static ImageableArea GetImageableArea(ImagingInfo.PixelArea area)
        {
            var builder = ImageableArea.CreateBuilder();

            // Width and height of the pixel area are copied unchanged.
            builder.SetWidth(area.Width);
            builder.SetHeight(area.Height);

            return builder.Build();
        }

        ImagingInfo _adkArea;
    }
}
