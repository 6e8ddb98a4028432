/*
 * Translates copy paper types between the descriptor CopyPaperType and the device-side BrPaperType
 * through a four-entry table shared by both Convert overloads; IsSupportedParam is true only for
 * the table's device values.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyPaperTypeElementConverter
    {

        /// <summary>
        /// Descriptor Recycle pairs with device Recycled; the other three entries match by name.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyPaperType, BrPaperType> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopyPaperType, BrPaperType>
            {
                { Elravo.Common.Descriptor.Element.CopyPaperType.Plain, BrPaperType.Plain },
                { Elravo.Common.Descriptor.Element.CopyPaperType.Thread, BrPaperType.Thread },
                { Elravo.Common.Descriptor.Element.CopyPaperType.OhpFilm, BrPaperType.OhpFilm },
                { Elravo.Common.Descriptor.Element.CopyPaperType.Recycle, BrPaperType.Recycled },
            };

        public static CopyPaperType Convert(BrPaperType paperType)
            => GenericConverter.Convert(convertTable, paperType);

        public static BrPaperType Convert(CopyPaperType paperType)
            => GenericConverter.Convert(convertTable, paperType);

        /// <summary>
        /// For example BrPaperType.OhpFilm returns true; a device type outside the four listed
        /// returns false.
        /// </summary>
        public static bool IsSupportedParam(BrPaperType param)
            => convertTable.ContainsValue(param);
    }
}
