using Norvirex.AppDevKit.Print;
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Maps the print encoding mode between the descriptor's PrintEncodingType and the kit's
    /// PrintEncoding.
    /// </summary>
    internal class PrintEncodingElementConverter
    {
        #region Private fields

        /// <summary>
        /// There are six modes: single or multi page, each with optional unification, plus
        /// multi-page collect with and without unification, then the page descriptions a device
        /// offers. Every name matches its counterpart.
        /// </summary>
        private static readonly Dictionary<PrintEncodingType, PrintEncoding> convertTable =
                            new Dictionary<PrintEncodingType, PrintEncoding>()
        {
                { PrintEncodingType.SinglePage, PrintEncoding.SinglePage },
                { PrintEncodingType.MultiPage, PrintEncoding.MultiPage },
                { PrintEncodingType.SinglePageUnification, PrintEncoding.SinglePageUnification },
                { PrintEncodingType.MultiPageUnification, PrintEncoding.MultiPageUnification },
                { PrintEncodingType.MultiPageCollect, PrintEncoding.MultiPageCollect },
                { PrintEncodingType.MultiPageCollectUnification, PrintEncoding.MultiPageCollectUnification },
                // the page descriptions the kit lists for a device
                { PrintEncodingType.BR_GENERIC, PrintEncoding.BrGeneric },
                { PrintEncodingType.PCL_BASE_MONOCHROME_LASER_SPECIFIC, PrintEncoding.PCLBaseMonochromeLaserSpecific },
                { PrintEncodingType.PWG_RASTER, PrintEncoding.PWGRaster },
                { PrintEncodingType.POST_SCRIPT, PrintEncoding.PostScript },
                { PrintEncodingType.INKJET_MODEL_SPECIFIC, PrintEncoding.InkjetModelSpecific }
        };

        #endregion Private fields
        #region Public method

        public static PrintEncoding Convert(PrintEncodingType encoding)
        {
            return GenericConverter.Convert(convertTable, encoding);
        }

        /// <summary>
        /// Reverse lookup through the same table.
        /// </summary>
        public static PrintEncodingType Convert(PrintEncoding encoding)
        {
            return GenericConverter.Convert(convertTable, encoding);
        }

        #endregion Public method
    }
}
