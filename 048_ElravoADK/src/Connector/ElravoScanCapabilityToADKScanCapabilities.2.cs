/*
 * Converts an Elravo scan capability into the ADK's ScanCapabilities. It follows the same steps as
 * the print converter. The base object is restored from Base64-encoded serialized data when
 * present, or created empty. Selected properties are then overwritten from the Elravo fields.
 * Advanced and image-quality functions are merged into one list. Document sizes are grouped into a
 * dictionary keyed by paper source, with a key only for each source that has sizes. Shared size,
 * resolution and file type conversions come from ElravoToADKCommon.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Rodemのスキャン能力をADKのスキャン能力へ変換する
    /// </summary>
    public class ElravoScanCapabilityToADKScanCapabilities : ElravoToADKCommon
    {
        /// <summary>
        /// Source capability from the constructor; null is allowed and makes GetScanCapabilities
        /// return null.
        /// </summary>
        private Elravo.Common.Descriptor.BaseFunc.ScanCapability _scanCapability;
        /// <summary>
        /// Stores the source with no null check; the null case is handled in GetScanCapabilities.
        /// </summary>
        public ElravoScanCapabilityToADKScanCapabilities(Elravo.Common.Descriptor.BaseFunc.ScanCapability scanCapability)
        {
            _scanCapability = scanCapability;
        }

        /// <summary>
        /// Creates the base object first and then assigns each property, so the assigned values
        /// replace those from the serialized data.
        /// </summary>
        public ScanCapabilities GetScanCapabilities()
        {
            // A null Elravo capability yields null, not an empty capabilities object.
            ScanCapabilities scanCapabilities = null;
            if (_scanCapability != null)
            {
                // シリアライズデータからADKスキャンケーパビリティを復帰。
                scanCapabilities = CreateADKScanCapabilities(_scanCapability);

                // Advanced functions come first and image-quality functions follow. Only the first
                // list is cleared of repeats; AddRange does not check across the two lists.
                List<AdvancedFunction> advancedFunctions = new List<AdvancedFunction>();
                advancedFunctions.AddRange(GetAdvancedFunctions(_scanCapability.AdvancedFunctionsList));
                advancedFunctions.AddRange(GetAdvancedFunctions(_scanCapability.ImageQualityFunctionsList));
                scanCapabilities.AdvancedFunctions = advancedFunctions;
                scanCapabilities.AvailableCheckDocumentPaperSources = GetAvailableCheckDocumentPaperSources(_scanCapability.AvailableCheckDocumentPaperSourcesList);
                scanCapabilities.Colors = GetScanColors(_scanCapability.ScanColorTypesList);
                scanCapabilities.DataTransferModes = GetDataTransferModes(_scanCapability.DataTransferModesList);

                // A new dictionary replaces any document sizes held by the restored object, so
                // only the three lists below fill it.
                scanCapabilities.DocumentSizes = new Dictionary<Norvirex.AppDevKit.Scan.ScanPaperSource, List<Norvirex.AppDevKit.Common.DocumentSize>>();

                List<Norvirex.AppDevKit.Common.DocumentSize> fbDocumentSizes = ElravoToADKCommon.GetDocumentSizes(_scanCapability.AvailableDocumentSizesFBList);
                // A source gets a key only when it has sizes. With two flatbed sizes and an empty
                // ADF list, the dictionary holds only Fb.
                if (fbDocumentSizes.Count > 0)
                {
                    scanCapabilities.DocumentSizes.Add(Norvirex.AppDevKit.Scan.ScanPaperSource.Fb, fbDocumentSizes);
                }

                // Sizes for the automatic document feeder are keyed Adf, under the same non-empty
                // rule.
                List<Norvirex.AppDevKit.Common.DocumentSize> adfDocumentSizes = ElravoToADKCommon.GetDocumentSizes(_scanCapability.AvailableDocumentSizesADFList);
                if (adfDocumentSizes.Count > 0)
                {
                    scanCapabilities.DocumentSizes.Add(Norvirex.AppDevKit.Scan.ScanPaperSource.Adf, adfDocumentSizes);
                }

                // Auto-source sizes are added last; each of the three keys is added at most once,
                // so Add cannot meet a duplicate key.
                List<Norvirex.AppDevKit.Common.DocumentSize> autoDocumentSizes = ElravoToADKCommon.GetDocumentSizes(_scanCapability.AvailableDocumentSizesAutoList);
                if (autoDocumentSizes.Count > 0)
                {
                    scanCapabilities.DocumentSizes.Add(Norvirex.AppDevKit.Scan.ScanPaperSource.Auto, autoDocumentSizes);
                }

                scanCapabilities.DuplexSupport = _scanCapability.DuplexSupport;
                // When HasMaxCustomDocumentSize is false, null goes in and GetRectSize returns
                // null for the property.
                scanCapabilities.MaxCustomDocumentSize = ElravoToADKCommon.GetRectSize(_scanCapability.HasMaxCustomDocumentSize ? _scanCapability.MaxCustomDocumentSize : null);
                // Optical resolution follows the same Has-check rule and becomes null when the
                // source has none.
                scanCapabilities.OpticalResolution = ElravoToADKCommon.GetResolution(_scanCapability.HasOpticalResolution ? _scanCapability.OpticalResolution : null);
                scanCapabilities.Resolutions = ElravoToADKCommon.GetResolutions(_scanCapability.ResolutionsList);
                scanCapabilities.SaveFileTypes = ElravoToADKCommon.GetFileTypes(_scanCapability.SaveFileTypesList);
                scanCapabilities.ScanPagesSpecifySupport = _scanCapability.ScanPagesSpecifySupport;
            }
            return scanCapabilities;
        }


        /// <summary>
        /// ADKスキャンケーパビリティを作成。
        /// </summary>
        /// <returns>ADKスキャンケーパビリティ</returns>
        /// <param name="scanCapability">Rodemスキャンケーパビリティ</param>
        private static ScanCapabilities CreateADKScanCapabilities(Elravo.Common.Descriptor.BaseFunc.ScanCapability scanCapability)
        {
            ScanCapabilities newScanCapabilities;
            // A source without serialized data gets a default ScanCapabilities as its base.
            if (scanCapability.HasSerializableData)
            {
                // シリアライズされたADKのスキャンケーパビリティを取得
                // Base64デコード
                byte[] decodedData = Convert.FromBase64String(scanCapability.SerializableData);

                // The restore reads inside the using block, so the stream stays open until
                // RestoreCapabilities returns.
                using (MemoryStream stream = new MemoryStream(decodedData))
                {
                    newScanCapabilities = ScanCapabilities.RestoreCapabilities(new SerializableObject(stream));
                }
            }
            else
            {
                // Returns an empty object at once; GetScanCapabilities fills the copied properties
                // afterwards.
                return (new ScanCapabilities());
            }
            return newScanCapabilities;
        }

        /// <summary>
        /// Drops repeated results after conversion, so [X, X, Y] gives [X, Y]. Two different inputs
        /// that convert to the same ADK value also collapse to one entry.
        /// </summary>
        private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<ScanAdvancedFunction> funcs)
        {
            List<AdvancedFunction> functions = new List<AdvancedFunction>();
            if (funcs != null)
            {
                // AdvancedFunction
                foreach (var function in funcs)
                {
                    var advancedFunction = ScanAdvancedFunctionElementConverter.Convert(function);
                    if (!functions.Contains(advancedFunction))
                    {
                        // Contans should work for enumerationtype
                        functions.Add(advancedFunction);
                    }
                }
            }
            return functions;
        }

        /// <summary>
        /// Overload for image-quality functions. It keeps every converted entry, repeats included.
        /// </summary>
        private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<ScanImageQualityFunction> funcs)
        {
            List<AdvancedFunction> functions = new List<AdvancedFunction>();
            if (funcs != null)
            {
                // AdvancedFunction
                foreach (ScanImageQualityFunction function in funcs)
                {
                    functions.Add(ScanImageQualityFunctionElementConverter.Convert(function));
                }
            }
            return functions;
        }

        /// <summary>
        /// Paper sources for document checking are converted one for one and in order; null input
        /// gives an empty list.
        /// </summary>
        private static List<Norvirex.AppDevKit.Scan.ScanPaperSource> GetAvailableCheckDocumentPaperSources(IEnumerable<Elravo.Common.Descriptor.Element.ScanPaperSource> papers)
        {
            List<Norvirex.AppDevKit.Scan.ScanPaperSource> scanPaperSources = new List<Norvirex.AppDevKit.Scan.ScanPaperSource>();
            if (papers != null)
            {
                // AvailableCheckDocumentPaperSources
                foreach (Elravo.Common.Descriptor.Element.ScanPaperSource paper in papers)
                {
                    scanPaperSources.Add(ScanPaperSourceElementConverter.Convert(paper));
                }
            }
            return scanPaperSources;
        }

        /// <summary>
        /// Each color type maps to one ScanColor; the result is never null.
        /// </summary>
        private static List<ScanColor> GetScanColors(IEnumerable<ScanColorType> colors)
        {
            List<ScanColor> scanColors = new List<ScanColor>();
            if (colors != null)
            {
                // ScanColors
                foreach (ScanColorType color in colors)
                {
                    scanColors.Add(ScanColorTypeElementConverter.Convert(color));
                }
            }
            return scanColors;
        }

        /// <summary>
        /// Transfer modes are mapped one for one by ScanDataTransferModeElementConverter; null
        /// input gives an empty list.
        /// </summary>
        private static List<DataTransferMode> GetDataTransferModes(IEnumerable<ScanDataTransferMode> modes)
        {
            List<DataTransferMode> dataTransferModes = new List<DataTransferMode>();
            if (modes != null)
            {
                // DataTransferModes
                foreach (ScanDataTransferMode mode in modes)
                {
                    dataTransferModes.Add(ScanDataTransferModeElementConverter.Convert(mode));
                }
            }
            return dataTransferModes;
        }
    }
}
