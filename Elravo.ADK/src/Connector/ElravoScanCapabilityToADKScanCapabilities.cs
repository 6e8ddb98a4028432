/*
 * Translates a scan capability descriptor into the development kit's ScanCapabilities object.
 * GetScanCapabilities first gets a base object, restored from Base64-encoded serialized data when
 * the descriptor carries any and newly built otherwise. It then assigns each property from the
 * matching descriptor field through the private helpers here and the inherited ones. Element-level
 * conversion is handed to the element converter classes, so these helpers only deal with
 * collection shape, null input and dictionary keying. The descriptor is stored once in the
 * constructor and only read afterwards, so each call rebuilds the result from the same input.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using DocumentSize = Norvirex.AppDevKit.Common.DocumentSize;
using Resolution = Norvirex.AppDevKit.Common.Resolution;
using ScanPaperSource = Norvirex.AppDevKit.Scan.ScanPaperSource;
using ScanPaperSettingPosition = Norvirex.AppDevKit.Scan.ScanPaperSettingPosition;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Inherits the static helpers such as GetDocumentSizes, GetResolution and GetRectSize, which
    /// are called unqualified below.
    /// </summary>
    public class ElravoScanCapabilityToADKScanCapabilities : ElravoToADKCommon
    {
        /// <summary>
        /// May be null, in which case GetScanCapabilities returns null instead of an object.
        /// </summary>
        private readonly ScanCapability _scanCapability;

        public ElravoScanCapabilityToADKScanCapabilities(ScanCapability scanCapability)
        {
            this._scanCapability = scanCapability;
        }

        /// <summary>
        /// Every property assigned here overwrites whatever the restored serialized data held, so
        /// that data only supplies the properties this method leaves untouched.
        /// </summary>
        public ScanCapabilities GetScanCapabilities()
        {
            ScanCapabilities scanCapabilities = null;
            if (this._scanCapability != null)
            {
                scanCapabilities = CreateADKScanCapabilities(this._scanCapability);

                // Advanced and image-quality functions share one list. Repeats are dropped inside
                // the advanced list only, so a value that appears in both source lists ends up in
                // the result twice.
                var funcs = new List<AdvancedFunction>();
                funcs.AddRange(GetAdvancedFunctions(_scanCapability.AdvancedFunctionsList));
                funcs.AddRange(GetAdvancedFunctions(_scanCapability.ImageQualityFunctionsList));

                scanCapabilities.AdvancedFunctions = funcs;

                scanCapabilities.AvailableCheckDocumentPaperSources = GetAvailableCheckDocumentPaperSources(_scanCapability.AvailableCheckDocumentPaperSourcesList);
                scanCapabilities.Colors = GetScanColors(_scanCapability.ScanColorTypesList);
                scanCapabilities.DataTransferModes =GetDataTransferModes(_scanCapability.DataTransferModesList);

                // A paper source becomes a key only when its size list is non-empty. For example,
                // a descriptor with flatbed sizes but empty ADF and auto lists yields a dictionary
                // with the single Flatbed key.
                scanCapabilities.DocumentSizes = new Dictionary<ScanPaperSource, List<DocumentSize>>();
                var sizes = GetDocumentSizes(_scanCapability.AvailableDocumentSizesFBList);
                if (sizes.Count > 0)
                {
                    scanCapabilities.DocumentSizes.Add(ScanPaperSource.Flatbed,sizes);
                }
                var sizesADF = GetDocumentSizes(_scanCapability.AvailableDocumentSizesADFList);
                if (sizesADF.Count > 0)
                {
                    scanCapabilities.DocumentSizes.Add(ScanPaperSource.Adf, sizesADF);
                }
                var sizesAuto = GetDocumentSizes(_scanCapability.AvailableDocumentSizesAutoList);
                if (sizesAuto.Count > 0)
                {
                    scanCapabilities.DocumentSizes.Add(ScanPaperSource.Auto, sizesAuto);
                }

                scanCapabilities.DuplexSupport = _scanCapability.DuplexSupport;
                // When a Has flag is false, null is passed and the helper returns null, so the
                // property stays null instead of taking the descriptor's default value.
                scanCapabilities.MaxCustomDocumentSize = GetRectSize(_scanCapability.HasMaxCustomDocumentSize ? _scanCapability.MaxCustomDocumentSize : null);
                scanCapabilities.OpticalResolution = GetResolution(_scanCapability.HasOpticalResolution ? _scanCapability.OpticalResolution : null);
                scanCapabilities.Resolutions = GetResolutions(_scanCapability.ResolutionsList);
                scanCapabilities.SaveFileTypes = GetFileTypes(_scanCapability.SaveFileTypesList);
                scanCapabilities.ScanPagesSpecifySupport = _scanCapability.ScanPagesSpecifySupport;
                // These Select calls have no null guard, unlike the list helpers, so the
                // descriptor lists must be non-null here.
                scanCapabilities.SKeyType = _scanCapability.SupportPushScansList.Select((ScanSupportPushScanElementConverter.Convert)).ToList();
                scanCapabilities.PowerSource = _scanCapability.PowerSourcesList.Select((ScanPowerSourceElementConverter.Convert)).ToList();
                scanCapabilities.UnavailableResolutionsForEachFunction = GetUnavailableResolutionForAdvancedFunction(_scanCapability.UnavailableResolutionsForEachFunctionList);
                scanCapabilities.UnavailableResolutionsForEachDocumentSize = GetUnavailableResolutionForDocumentSize(_scanCapability.UnavailableResolutionsForEachDocumentSizeList);
                scanCapabilities.UnavailableDocumentSizesForEachFunction = GetUnavailableDocumentSizeForAdvancedFunction(_scanCapability.UnavailableDocumentSizesForEachFunctionList);
                scanCapabilities.UnavailableFunctionsForEachFunction = GetUnavailableUnavailableFunctionsForAdvancedFunction(_scanCapability.UnavailableFunctionsForEachFunctionList);
                scanCapabilities.DocumentSizesNotSupportedDuplex = _scanCapability.DocumentSizesNotSupportedDuplexList.Select((DocumentSizeElementConverter.Convert)).ToList();
                scanCapabilities.PaperSettingPosition = GetScanPaperSettingPosition(_scanCapability.PaperSettingPosition);
                scanCapabilities.FunctionsNotSupportedDuplex = _scanCapability.FunctionsNotSupportedDuplexList.Select((ScanAdvancedFunctionElementConverter.Convert)).ToList();
            }

            return scanCapabilities;
        }
        private static ScanCapabilities CreateADKScanCapabilities(ScanCapability scanCapability)
        {
            ScanCapabilities scanCapabilities;

            // Without serialized data, a fresh ScanCapabilities is returned straight away.
            if(scanCapability.HasSerializableData)
            {
                using
                 (MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(scanCapability.SerializableData)))
                {
                    // The Base64 text is decoded into a memory stream for RestoreCapabilities, and
                    // the using block disposes the stream as soon as the restore returns.
                    scanCapabilities = ScanCapabilities.RestoreCapabilities(new SerializableObject(ms));
                }
            }
            else
            {
                return new ScanCapabilities();
            }

            return scanCapabilities;
        }

        /// <summary>
        /// Skips any converted value already in the list, judged by the element type's equality,
        /// and keeps the order of first occurrence. A null sequence gives an empty list.
        /// </summary>
        private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<ScanAdvancedFunction> funcs)
        {
            var functions = new List<AdvancedFunction>();
            if (funcs != null)
            {
                foreach (var func in funcs)
                {
                    var adkFunc = ScanAdvancedFunctionElementConverter.Convert(func);
                    if (!functions.Contains(adkFunc))
                    {
                        functions.Add(adkFunc);
                    }
                }
            }

            return functions;
        }

        /// <summary>
        /// Unlike the advanced-function overload, this one keeps repeats.
        /// </summary>
        private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<ScanImageQualityFunction> funcs)
        {
            var functions = new List<AdvancedFunction>();
            if (funcs != null)
            {
                foreach (var func in funcs)
                {
                    functions.Add(ScanImageQualityFunctionElementConverter.Convert(func));
                }
            }

            return functions;
        }

        /// <summary>
        /// Converts each paper source in input order, and a null sequence gives an empty list.
        /// </summary>
        private static List<ScanPaperSource> GetAvailableCheckDocumentPaperSources(IEnumerable<Elravo.Common.Descriptor.Element.ScanPaperSource> papers)
        {
            var papersADK = new List<ScanPaperSource>();
            if (papers != null)
            {
                foreach (var paper in papers)
                {
                    papersADK.Add(ScanPaperSourceElementConverter.Convert(paper));
                }
            }

            return papersADK;
        }

        /// <summary>
        /// Converts colors one by one, and a null sequence gives an empty list.
        /// </summary>
        private static List<ScanColor> GetScanColors(IEnumerable<ScanColorType> colors)
        {
            var scanColors = new List<ScanColor>();
            if (colors != null)
            {
                foreach (var color in colors)
                {
                    scanColors.Add(ScanColorTypeElementConverter.Convert(color));
                }
            }

            return scanColors;
        }

        /// <summary>
        /// Converts modes one by one, and a null sequence gives an empty list.
        /// </summary>
        private static List<DataTransferMode> GetDataTransferModes(IEnumerable<ScanDataTransferMode> modes)
        {
            var scanModes = new List<DataTransferMode>();
            if (modes != null)
            {
                foreach (var mode in modes)
                {
                    scanModes.Add(ScanDataTransferModeElementConverter.Convert(mode));
                }
            }

            return scanModes;
        }

        /// <summary>
        /// Maps each function to its unavailable resolutions. The sequence is walked with no null
        /// check, and Dictionary.Add throws if two items convert to the same function key. A null
        /// resolution entry becomes null through GetResolution.
        /// </summary>
        private static Dictionary<AdvancedFunction, List<Resolution>> GetUnavailableResolutionForAdvancedFunction(
            IEnumerable<ScanUnavailableResolutionForAdvancedFunction> unavailableResolutions)
        {
            var results = new Dictionary<AdvancedFunction,List<Resolution>>();
            foreach (var item in unavailableResolutions)
            {
                results.Add(ScanAdvancedFunctionElementConverter.Convert(item.AdvancedFunction),item.ResolutionList.Select((ElravoToADKCommon.GetResolution)).ToList());
            }

            return results;
        }

        /// <summary>
        /// Same pattern keyed by converted document size: two items with the same size make Add
        /// throw.
        /// </summary>
        private static Dictionary<DocumentSize, List<Resolution>> GetUnavailableResolutionForDocumentSize(
       IEnumerable<ScanUnavailableResolutionForDocumentSize> unavailableResolutions)
        {
            var results = new Dictionary<DocumentSize, List<Resolution>>();
            foreach (var item in unavailableResolutions)
            {
                results.Add(DocumentSizeElementConverter.Convert(item.DocumentSize), item.ResolutionList.Select((ElravoToADKCommon.GetResolution)).ToList());
            }

            return results;
        }

        /// <summary>
        /// Keyed by converted function, and each value is the converted list of document sizes that
        /// function cannot use.
        /// </summary>
        private static Dictionary<AdvancedFunction, List<DocumentSize>> GetUnavailableDocumentSizeForAdvancedFunction(
       IEnumerable<ScanUnavailableDocumentSizeForAdvancedFunction> unavailableDocumentSizes)
        {
            var results = new Dictionary<AdvancedFunction, List<DocumentSize>>();
            foreach (var item in unavailableDocumentSizes)
            {
                results.Add(ScanAdvancedFunctionElementConverter.Convert(item.AdvancedFunction), item.DocumentSizesList.Select((DocumentSizeElementConverter.Convert)).ToList());
            }

            return results;
        }

        /// <summary>
        /// Keyed by converted function, and each value lists the functions that cannot be combined
        /// with it.
        /// </summary>
        private static Dictionary<AdvancedFunction, List<AdvancedFunction>> GetUnavailableUnavailableFunctionsForAdvancedFunction(
      IEnumerable<ScanUnavailableFunctionsForAdvancedFunction> unavailableFunctions)
        {
            var results = new Dictionary<AdvancedFunction, List<AdvancedFunction>>();
            foreach (var item in unavailableFunctions)
            {
                results.Add(ScanAdvancedFunctionElementConverter.Convert(item.AdvancedFunction), item.AdvancedFunctionsList.Select((ScanAdvancedFunctionElementConverter.Convert)).ToList());
            }

            return results;
        }

        /// <summary>
        /// Converts the flatbed, ADF and card-slot X and Y positions one at a time. The argument is
        /// read with no null check, so it must be non-null.
        /// </summary>
        private static ScanPaperSettingPosition GetScanPaperSettingPosition(Elravo.Common.Descriptor.Element.ScanPaperSettingPosition scanPaperSettingPosition)
        {
            return new ScanPaperSettingPosition()
            {
                FlatbedX = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.FlatbedX),
                FlatbedY = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.FlatbedY),
                AdfX = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.AdfX),
                AdfY = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.AdfY),
                CardslotX= ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.CardslotX),
                CardslotY = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.CardslotY)
            };
        }
    }
}
