/*
 * Translates copy layout orientation between the descriptor CopyLayoutOrientation and the
 * device-side BrLayoutOrientation through a two-entry table shared by both Convert overloads.
 */
using System.Collections.Generic;
using Norvirex.DataControl;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    internal class CopyLayoutOrientationElementConverter
    {

        /// <summary>
        /// Keys and values are each unique here, so every pair can be read in either direction.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.CopyLayoutOrientation, BrLayoutOrientation> convertTable =
            new Dictionary<Elravo.Common.Descriptor.Element.CopyLayoutOrientation, BrLayoutOrientation>
            {
                { Elravo.Common.Descriptor.Element.CopyLayoutOrientation.Portrait, BrLayoutOrientation.Portrait },
                { Elravo.Common.Descriptor.Element.CopyLayoutOrientation.Landscape, BrLayoutOrientation.Landscape },
            };
        public static CopyLayoutOrientation Convert(BrLayoutOrientation layoutOrientation)
            => GenericConverter.Convert(convertTable, layoutOrientation);

        public static BrLayoutOrientation Convert(CopyLayoutOrientation layoutOrientation)
            => GenericConverter.Convert(convertTable, layoutOrientation);

        /// <summary>
        /// True only for Portrait and Landscape, the device values present in convertTable; any
        /// other BrLayoutOrientation value returns false.
        /// </summary>
        public static bool IsSupportedParam(BrLayoutOrientation param)
            => convertTable.ContainsValue(param);
    }
}
