/*
 * Converts scan advanced-function values between the Elravo ScanAdvancedFunction enum and the ADK
 * Scan.AdvancedFunction enum. Both Convert overloads pass the same static table to
 * GenericConverter, one overload for each direction, so this table is the single place to add a
 * value.
 */
using System.Collections.Generic;
using ADKScanAdvancedFunction = Norvirex.AppDevKit.Scan.AdvancedFunction;
using ElravoScanAdvancedFunction = Elravo.Common.Descriptor.Element.ScanAdvancedFunction;

using Elravo.ADK.Connector;

namespace Elravo.ADK.Windows.Connector
{
    internal class ScanAdvancedFunctionElementConverter
    {
        public static ADKScanAdvancedFunction Convert(ElravoScanAdvancedFunction rule)
            => GenericConverter.Convert(convertTable, rule);
        public static ElravoScanAdvancedFunction Convert(ADKScanAdvancedFunction rule)
            => GenericConverter.Convert(convertTable, rule);

        /// <summary>
        /// The table holds twenty-one pairs keyed by the Elravo value. Four names differ across the
        /// two sides: BlankPageDetection becomes BlankPageDetection_On, EmbossedTextReduction
        /// becomes EmbossedTextSuppression, and the FairCopy and FixCopy restoration values lose
        /// their underscore on the ADK side. Seven ADK values (BackgroundTone,
        /// BackgroundToneContrast, DeskewingOff, FacsimileTuning, HalftoneDotMoire,
        /// HalftoneLineMoire, Sharpness) also appear in ScanImageQualityFunctionElementConverter.
        /// Which Elravo enum one of those turns back into depends on the converter called. A
        /// repeated Elravo key makes the type initializer throw.
        /// </summary>
        private static readonly Dictionary<ElravoScanAdvancedFunction, ADKScanAdvancedFunction> convertTable =
            new Dictionary<ElravoScanAdvancedFunction, ADKScanAdvancedFunction>
            {
                { ElravoScanAdvancedFunction.AutoCenterRestoration, ADKScanAdvancedFunction.AutoCenterRestoration },
                { ElravoScanAdvancedFunction.BackgroundTone, ADKScanAdvancedFunction.BackgroundTone },
                { ElravoScanAdvancedFunction.BlankPageDetection_Off,ADKScanAdvancedFunction.BlankPageDetection_Off },
                { ElravoScanAdvancedFunction.BlankPageDetection, ADKScanAdvancedFunction.BlankPageDetection_On },
                { ElravoScanAdvancedFunction.DarkFrameRemoval, ADKScanAdvancedFunction.DarkFrameRemoval },
                { ElravoScanAdvancedFunction.DeskewingOff, ADKScanAdvancedFunction.DeskewingOff },
                { ElravoScanAdvancedFunction.BackgroundToneContrast,ADKScanAdvancedFunction.BackgroundToneContrast },
                { ElravoScanAdvancedFunction.EmbossedTextEnhancement,ADKScanAdvancedFunction.EmbossedTextEnhancement },
                { ElravoScanAdvancedFunction.EmbossedTextReduction, ADKScanAdvancedFunction.EmbossedTextSuppression },
                { ElravoScanAdvancedFunction.FacsimileTuning, ADKScanAdvancedFunction.FacsimileTuning },
                { ElravoScanAdvancedFunction.FrontReverseImageAdjustedPosition, ADKScanAdvancedFunction.FrontReverseImageAdjustedPosition },
                { ElravoScanAdvancedFunction.HalftoneDotMoire, ADKScanAdvancedFunction.HalftoneDotMoire },
                { ElravoScanAdvancedFunction.HalftoneLineMoire, ADKScanAdvancedFunction.HalftoneLineMoire },
                { ElravoScanAdvancedFunction.ImageCleanAllShootingDust,ADKScanAdvancedFunction.ImageCleanAllShootingDust },
                { ElravoScanAdvancedFunction.ImageCleanAllShootingDust_UndoPreviousGamma,ADKScanAdvancedFunction.ImageCleanAllShootingDust_UndoPreviousGamma },
                { ElravoScanAdvancedFunction.OrigImgRestoration_FairCopy, ADKScanAdvancedFunction.OrigImgRestorationFairCopy },
                { ElravoScanAdvancedFunction.OrigImgRestoration_FixCopy,ADKScanAdvancedFunction.OrigImgRestorationFixCopy },
                { ElravoScanAdvancedFunction.OrigImgRestoration_RestoreOriginalImage,ADKScanAdvancedFunction.OrigImgRestoration_RestoreOriginalImage },
                { ElravoScanAdvancedFunction.OrigImgRestoration_RestoreOriginalImageFlat,ADKScanAdvancedFunction.OrigImgRestoration_RestoreOriginalImageFlat },
                { ElravoScanAdvancedFunction.OrigImgRestoration_RestoreOriginalImageSpine,ADKScanAdvancedFunction.OrigImgRestoration_RestoreOriginalImageSpine },
                { ElravoScanAdvancedFunction.Sharpness, ADKScanAdvancedFunction.Sharpness },
        };
    }
}
