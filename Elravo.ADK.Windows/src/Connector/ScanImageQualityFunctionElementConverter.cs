/*
 * Converts Elravo scan image-quality functions to and from the ADK Scan.AdvancedFunction enum, the
 * same ADK enum that ScanAdvancedFunctionElementConverter targets. One table serves both Convert
 * overloads.
 */
using System.Collections.Generic;
using ADKScanAdvancedFunction = Norvirex.AppDevKit.Scan.AdvancedFunction;
using ElravoScanImageQualityFunction = Elravo.Common.Descriptor.Element.ScanImageQualityFunction;

using Elravo.ADK.Connector;

namespace Elravo.ADK.Windows.Connector
{
    internal class ScanImageQualityFunctionElementConverter
    {
        public static ADKScanAdvancedFunction Convert(ElravoScanImageQualityFunction rule)
            => GenericConverter.Convert(convertTable, rule);
        public static ElravoScanImageQualityFunction Convert(ADKScanAdvancedFunction rule)
            => GenericConverter.Convert(convertTable, rule);

        /// <summary>
        /// The table holds ten pairs with identical names on both sides, keyed by the Elravo value.
        /// EdgeEmphasisOff, PaperColorSuppression and SoftTone exist only in this table. The other
        /// seven ADK values are shared with the advanced-function table, but converting one of them
        /// here always yields the image-quality enum, as the overload's return type fixes.
        /// </summary>
        private static readonly Dictionary<ElravoScanImageQualityFunction, ADKScanAdvancedFunction> convertTable =
            new Dictionary<ElravoScanImageQualityFunction, ADKScanAdvancedFunction>
            {
                { ElravoScanImageQualityFunction.BackgroundToneContrast,ADKScanAdvancedFunction.BackgroundToneContrast },
                { ElravoScanImageQualityFunction.BackgroundTone, ADKScanAdvancedFunction.BackgroundTone },
                { ElravoScanImageQualityFunction.EdgeEmphasisOff, ADKScanAdvancedFunction.EdgeEmphasisOff },
                { ElravoScanImageQualityFunction.FacsimileTuning, ADKScanAdvancedFunction.FacsimileTuning },
                { ElravoScanImageQualityFunction.HalftoneDotMoire, ADKScanAdvancedFunction.HalftoneDotMoire },
                { ElravoScanImageQualityFunction.HalftoneLineMoire, ADKScanAdvancedFunction.HalftoneLineMoire },
                { ElravoScanImageQualityFunction.PaperColorSuppression, ADKScanAdvancedFunction.PaperColorSuppression },
                { ElravoScanImageQualityFunction.Sharpness, ADKScanAdvancedFunction.Sharpness },
                { ElravoScanImageQualityFunction.SoftTone, ADKScanAdvancedFunction.SoftTone },
                { ElravoScanImageQualityFunction.DeskewingOff, ADKScanAdvancedFunction.DeskewingOff },
        };
    }
}
