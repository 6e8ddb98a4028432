/*
 * Maps smoothing types between the Elravo advanced option enum and the kit enum through a
 * two-entry table, used in both directions through GenericConverter. Only Diffusion and
 * Interpolation are listed, so any other value in either direction throws ArgumentException.
 */
using System.Collections.Generic;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    class SmoothingTypeElementConverter
    {
        private static readonly Dictionary<ScanAdvancedOption.Types.SmoothingType, ScanSmoothingType> convertTable =
            new Dictionary<ScanAdvancedOption.Types.SmoothingType, ScanSmoothingType>()
        {
            {ScanAdvancedOption.Types.SmoothingType.SMOOTHING_DIFFUSION, ScanSmoothingType.Diffusion},
            {ScanAdvancedOption.Types.SmoothingType.SMOOTHING_INTERNPLATION, ScanSmoothingType.Interpolation},
        };

        public static ScanSmoothingType Convert(ScanAdvancedOption.Types.SmoothingType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        public static ScanAdvancedOption.Types.SmoothingType Convert(ScanSmoothingType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }
    }
}
