/*
 * Both overloads read a single eight-entry table through GenericConverter: quality types are keys
 * looked up directly, and page output qualities are values found by a linear scan.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Print;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Maps print quality to the SDK's page output quality. The type names differ between the two
    /// sides, but the value names match one for one.
    /// </summary>
    internal class PrintQualityTypeElementConverter
    {
        /// <summary>
        /// Throws ArgumentException when the quality type is not a key in the table.
        /// </summary>
        public static PrintPageOutputQuality Convert(Common.Descriptor.Element.PrintQualityType quality)
        {
            return GenericConverter.Convert(convertTable, quality);
        }

        /// <summary>
        /// Returns the quality type paired with the first matching value; since each value appears
        /// once, High maps back to High and Eco to Eco.
        /// </summary>
        public static Common.Descriptor.Element.PrintQualityType Convert(PrintPageOutputQuality quality)
        {
            return GenericConverter.Convert(convertTable, quality);
        }

        /// <summary>
        /// A member added on either enum side without a pair here makes its conversion throw, so
        /// new members need an entry in this table.
        /// </summary>
        private static readonly Dictionary<Common.Descriptor.Element.PrintQualityType, PrintPageOutputQuality> convertTable = new Dictionary<Common.Descriptor.Element.PrintQualityType, PrintPageOutputQuality>
        {
            { Common.Descriptor.Element.PrintQualityType.Default, PrintPageOutputQuality.Default },
            { Common.Descriptor.Element.PrintQualityType.Draft, PrintPageOutputQuality.Draft },
            { Common.Descriptor.Element.PrintQualityType.Normal, PrintPageOutputQuality.Normal },
            { Common.Descriptor.Element.PrintQualityType.Photo, PrintPageOutputQuality.Photo },
            { Common.Descriptor.Element.PrintQualityType.PresentationPhoto, PrintPageOutputQuality.PresentationPhoto },
            { Common.Descriptor.Element.PrintQualityType.Text, PrintPageOutputQuality.Text },
            { Common.Descriptor.Element.PrintQualityType.High, PrintPageOutputQuality.High },
            { Common.Descriptor.Element.PrintQualityType.Eco, PrintPageOutputQuality.Eco }
        };
    }
}
