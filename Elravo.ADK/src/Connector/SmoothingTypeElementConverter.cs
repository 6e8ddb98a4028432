/*
 * Translates scan smoothing settings between the app's SmoothingType, which is nested in
 * ScanAdvancedOption, and the kit's ScanSmoothingType, using one table shared by both Convert
 * overloads.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    using SmoothingType = ScanAdvancedOption.Types.SmoothingType;

    /// <summary>
    /// Maps scan smoothing settings both ways. A value the table does not hold throws
    /// ArgumentException in either direction.
    /// </summary>
    internal class SmoothingTypeElementConverter
    {
        /// <summary>
        /// The static type of the argument picks the direction: an app value goes in and a kit
        /// value comes out.
        /// </summary>
        public static ScanSmoothingType Convert(SmoothingType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        public static SmoothingType Convert(ScanSmoothingType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        /// <summary>
        /// Four rows, each kit value used once. The two removal rows pair upper-snake app names
        /// with the kit's mixed-case names, for example BLEEDTHROUGH_REMOVAL with
        /// BleedThroughRemoval.
        /// </summary>
        private static readonly Dictionary<SmoothingType, ScanSmoothingType> convertTable = new Dictionary<SmoothingType, ScanSmoothingType>
        {
            { SmoothingType.Auto, ScanSmoothingType.Auto },
            { SmoothingType.Camera, ScanSmoothingType.Camera },
            { SmoothingType.BLEEDTHROUGH_REMOVAL, ScanSmoothingType.BleedThroughRemoval },
            { SmoothingType.BACKGROUND_AND_BLEEDTHROGH_REMOVAL, ScanSmoothingType.BackgroundandBleedThroughRemoval }
        };
    }
}
