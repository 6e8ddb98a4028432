/*
 * Translates copy quality between the descriptor CopyQuality and the device-side BrCopyQuality
 * through a two-entry table shared by both Convert overloads; IsSupportedParam accepts only the
 * two device values listed.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyQualityElementConverter
    {

        /// <summary>
        /// Descriptor Photo pairs with device Photograph and Normal with Normal, so code matching
        /// on names must use Photograph on the device side.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyQuality, BrCopyQuality> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopyQuality, BrCopyQuality>
            {
                { Elravo.Common.Descriptor.Element.CopyQuality.Photo,Norvirex.DataControl.BrCopyQuality.Photograph },
                { Elravo.Common.Descriptor.Element.CopyQuality.Normal,Norvirex.DataControl.BrCopyQuality.Normal },
            };

        public static CopyQuality Convert(BrCopyQuality quality)
            => GenericConverter.Convert(convertTable, quality);

        public static BrCopyQuality Convert(CopyQuality quality)
            => GenericConverter.Convert(convertTable, quality);

        public static bool IsSupportedParam(BrCopyQuality param)
            => convertTable.ContainsValue(param);
    }
}
