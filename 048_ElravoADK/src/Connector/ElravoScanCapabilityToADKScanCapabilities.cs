/*
 * Translates an Elravo scan capability descriptor into the AppDevKit ScanCapabilities object.
 * GetScanCapabilities starts from an object restored from base64 serialized data when the
 * descriptor carries any, or from a new object otherwise. It then overwrites each mapped property
 * using the helpers below. List helpers turn a null source into an empty list, and the dictionary
 * helpers build tables of what is unavailable for each function or size. Element conversions for
 * document sizes, rectangle sizes and resolutions come from the ElravoToADKCommon base class.
 */
using System;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
using System.Linq;
using DocumentSize = Norvirex.AppDevKit.Common.DocumentSize;
using Resolution = Norvirex.AppDevKit.Common.Resolution;
using ScanPaperSource = Norvirex.AppDevKit.Scan.ScanPaperSource;
using ScanPaperSettingPosition = Norvirex.AppDevKit.Scan.ScanPaperSettingPosition;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Derives from ElravoToADKCommon so it can call that class's static helpers, such as
    /// GetDocumentSizes and GetResolution, without qualifying them.
    /// </summary>
    public class ElravoScanCapabilityToADKScanCapabilities : ElravoToADKCommon
    {
        /// <summary>
        /// Source descriptor captured by the constructor; when it is null, GetScanCapabilities
        /// returns null rather than an empty object.
        /// </summary>
        Elravo.Common.Descriptor.BaseFunc.ScanCapability _scanCapability = null;

        public ElravoScanCapabilityToADKScanCapabilities(Elravo.Common.Descriptor.BaseFunc.ScanCapability scanCapability)
        {
            _scanCapability = scanCapability;
        }

        /// <summary>
        /// Each property assigned below replaces whatever the restored or new object held, so only
        /// properties not assigned here keep their restored values.
        /// </summary>
        public ScanCapabilities GetScanCapabilities()
        {
            ScanCapabilities sc = null;
            if (_scanCapability != null)
            {
                sc = CreateADKScanCapabilities(_scanCapability);
                // AdvancedFunction
                List<AdvancedFunction> af = new List<AdvancedFunction>();
                // Advanced functions come first and are de-duplicated among themselves;
                // image-quality functions are appended after them without being checked against
                // this list.
                af.AddRange(GetAdvancedFunctions(_scanCapability.AdvancedFunctionsList));
                af.AddRange(GetAdvancedFunctions(_scanCapability.ImageQualityFunctionsList));
                sc.AdvancedFunctions = af;

                sc.AvailableCheckDocumentPaperSources = GetAvailableCheckDocumentPaperSources(_scanCapability.AvailableCheckDocumentPaperSourcesList);
                sc.Colors = GetScanColors(_scanCapability.ScanColorTypesList);
                sc.DataTransferModes = GetDataTransferModes(_scanCapability.DataTransferModesList);

                // DocumentSizes
                sc.DocumentSizes = new Dictionary<ScanPaperSource, List<DocumentSize>>();

                // ScanPaperSource.tray
                List<DocumentSize> ds1 = GetDocumentSizes(_scanCapability.AvailableDocumentSizesFBList);
                // A paper source key is added only when its list is non-empty, so a missing key
                // means no sizes; the flatbed list is stored under Tray. For example, flatbed with
                // 3 sizes, ADF with none and auto with 2 gives a dictionary holding only Tray and
                // Auto.
                if (ds1.Count > 0)
                {
                    sc.DocumentSizes.Add(ScanPaperSource.Tray, ds1);
                }

                // ScanPaperSource.adf
                List<DocumentSize> ds2 = GetDocumentSizes(_scanCapability.AvailableDocumentSizesADFList);
                if (ds2.Count > 0)
                {
                    sc.DocumentSizes.Add(ScanPaperSource.Adf, ds2);
                }

                // ScanPaperSource.auto
                List<DocumentSize> ds3 = GetDocumentSizes(_scanCapability.AvailableDocumentSizesAutoList);
                if (ds3.Count > 0)
                {
                    sc.DocumentSizes.Add(ScanPaperSource.Auto, ds3);
                }

                sc.DuplexSupport = _scanCapability.DuplexSupport;
                // When the Has flag is false, null is passed and GetRectSize returns null, so the
                // property ends up null rather than a zero-size rectangle; OpticalResolution below
                // works the same way through GetResolution.
                sc.MaxCustomDocumentSize = GetRectSize(_scanCapability.HasMaxCustomDocumentSize ? _scanCapability.MaxCustomDocumentSize : null);
                sc.OpticalResolution = GetResolution(_scanCapability.HasOpticalResolution ? _scanCapability.OpticalResolution : null);
                sc.Resolutions = GetResolutions(_scanCapability.ResolutionsList);
                sc.SaveFileTypes = GetFileTypes(_scanCapability.SaveFileTypesList);
                sc.ScanPagesSpecifySupport = _scanCapability.ScanPagesSpecifySupport;

                // SKeyType
                sc.SKeyType = _scanCapability.SupportPushScansList.Select(ScanSupportPushScanElementConverter.Convert).ToList();
                sc.PowerSource = _scanCapability.PowerSourcesList.Select(ScanPowerSourceElementConverter.Convert).ToList();

                // These four tables come from helpers that call Dictionary.Add, so the converted
                // keys within each source list must be distinct.
                sc.UnavailableResolutionsForEachFunction = GetUnavailableResolutionForAdvancedFunction(_scanCapability.UnavailableResolutionsForEachFunctionList);
                sc.UnavailableResolutionsForEachDocumentSize = GetUnavailableResolutionForDocumentSize(_scanCapability.UnavailableResolutionsForEachDocumentSizeList);
                sc.UnavailableDocumentSizesForEachFunction = GetUnavailableDocumentSizeForAdvancedFunction(_scanCapability.UnavailableDocumentSizesForEachFunctionList);
                sc.UnavailableFunctionsForEachFunction = GetUnavailableUnavailableFunctionsForAdvancedFunction(_scanCapability.UnavailableFunctionsForEachFunctionList);
                sc.DocumentSizesNotSupportedDuplex = _scanCapability.DocumentSizesNotSupportedDuplexList.Select(DocumentSizeElementConverter.Convert).ToList();
                // Builds a new position object from the descriptor's six flatbed, ADF and
                // card-slot coordinates.
                sc.PaperSettingPosition = GetScanPaperSettingPosition(_scanCapability.PaperSettingPosition);
                sc.FunctionsNotSupportedDuplex = _scanCapability.FunctionsNotSupportedDuplexList.Select(ScanAdvancedFunctionElementConverter.Convert).ToList();
            }
            return sc;
        }

        /// <summary>
        /// The base64 text is decoded into bytes, read through a MemoryStream that is disposed once
        /// RestoreCapabilities returns, and restored. A malformed base64 string makes
        /// Convert.FromBase64String throw FormatException. Without serialized data a default
        /// ScanCapabilities is returned.
        /// </summary>
        private static ScanCapabilities CreateADKScanCapabilities(Elravo.Common.Descriptor.BaseFunc.ScanCapability scanCapability)
        {
            if (scanCapability.HasSerializableData)
            {
                byte[] c = System.Convert.FromBase64String(scanCapability.SerializableData);
                using (var ms = new System.IO.MemoryStream(c))
                {
                    SerializableObject so = new SerializableObject(ms);
                    return ScanCapabilities.RestoreCapabilities(so);
                }
            }
            return new ScanCapabilities();
        }

        /// <summary>
        /// Skips any converted function that List.Contains already finds, so the first occurrence
        /// keeps its position; source A, B, A yields A, B. A null sequence gives an empty list.
        /// </summary>
        private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<ScanAdvancedFunction> funcs)
        {
            List<AdvancedFunction> af = new List<AdvancedFunction>();

            if (funcs != null)
            {
                foreach (var e in funcs)
                {
                    AdvancedFunction temp = ScanAdvancedFunctionElementConverter.Convert(e);
                    if (!af.Contains(temp))
                    {
                        af.Add(temp);
                    }
                }
            }
            return af;
        }

        /// <summary>
        /// Overload for image-quality functions: every element is converted and added, with no
        /// de-duplication.
        /// </summary>
        private static List<AdvancedFunction> GetAdvancedFunctions(IEnumerable<Elravo.Common.Descriptor.Element.ScanImageQualityFunction> funcs)
        {
            List<AdvancedFunction> af = new List<AdvancedFunction>();

            if (funcs != null)
            {
                foreach (var e in funcs)
                {
                    af.Add(ScanImageQualityFunctionElementConverter.Convert(e));
                }
            }
            return af;
        }

        /// <summary>
        /// A null input gives an empty list; each source element maps one-to-one, in order.
        /// </summary>
        private static List<ScanPaperSource> GetAvailableCheckDocumentPaperSources(IEnumerable<Elravo.Common.Descriptor.Element.ScanPaperSource> papers)
        {
            List<ScanPaperSource> lps = new List<ScanPaperSource>();

            if (papers != null)
            {
                foreach (var e in papers)
                {
                    lps.Add(ScanPaperSourceElementConverter.Convert(e));
                }
            }
            return lps;
        }

        /// <summary>
        /// A null input gives an empty list; each color type maps one-to-one, in order.
        /// </summary>
        private static List<ScanColor> GetScanColors(IEnumerable<Elravo.Common.Descriptor.Element.ScanColorType> colors)
        {
            List<ScanColor> sns = new List<ScanColor>();

            if (colors != null)
            {
                foreach (var e in colors)
                {
                    sns.Add(ScanColorTypeElementConverter.Convert(e));
                }
            }
            return sns;
        }

        /// <summary>
        /// A null input gives an empty list; each transfer mode maps one-to-one, in order.
        /// </summary>
        private static List<DataTransferMode> GetDataTransferModes(IEnumerable<Elravo.Common.Descriptor.Element.ScanDataTransferMode> modes)
        {
            List<DataTransferMode> sns = new List<DataTransferMode>();

            if (modes != null)
            {
                foreach (var e in modes)
                {
                    sns.Add(ScanDataTransferModeElementConverter.Convert(e));
                }
            }
            return sns;
        }

        /// <summary>
        /// Unlike the list helpers, this loops over the input without a null check. Dictionary.Add
        /// throws ArgumentException if two entries convert to the same function key. Each
        /// resolution passes through GetResolution, so a null resolution becomes a null entry in
        /// its list.
        /// </summary>
        private static Dictionary<AdvancedFunction, List<Resolution>> GetUnavailableResolutionForAdvancedFunction(IEnumerable<ScanUnavailableResolutionForAdvancedFunction> unavailableResolutions)
        {
            Dictionary<AdvancedFunction, List<Resolution>> dic = new Dictionary<AdvancedFunction, List<Resolution>>();

            foreach (var e in unavailableResolutions)
            {
                dic.Add(ScanAdvancedFunctionElementConverter.Convert(e.AdvancedFunction), e.ResolutionList.Select(GetResolution).ToList());
            }

            return dic;
        }

        /// <summary>
        /// Same shape as the function table but keyed by converted document size; two entries with
        /// the same converted size likewise make Add throw.
        /// </summary>
        private static Dictionary<DocumentSize, List<Resolution>> GetUnavailableResolutionForDocumentSize(IEnumerable<ScanUnavailableResolutionForDocumentSize> unavailableResolutions)
        {
            Dictionary<DocumentSize, List<Resolution>> dic = new Dictionary<DocumentSize, List<Resolution>>();

            foreach (var e in unavailableResolutions)
            {
                dic.Add(DocumentSizeElementConverter.Convert(e.DocumentSize), e.ResolutionList.Select(GetResolution).ToList());
            }

            return dic;
        }

        /// <summary>
        /// Maps each function key to the document sizes unavailable with it, converting both sides
        /// element by element.
        /// </summary>
        private static Dictionary<AdvancedFunction, List<DocumentSize>> GetUnavailableDocumentSizeForAdvancedFunction(IEnumerable<ScanUnavailableDocumentSizeForAdvancedFunction> unavailableDocumentSizes)
        {
            Dictionary<AdvancedFunction, List<DocumentSize>> dic = new Dictionary<AdvancedFunction, List<DocumentSize>>();

            foreach (var e in unavailableDocumentSizes)
            {
                dic.Add(ScanAdvancedFunctionElementConverter.Convert(e.AdvancedFunction), e.DocumentSizesList.Select(DocumentSizeElementConverter.Convert).ToList());
            }

            return dic;
        }

        /// <summary>
        /// Maps each function key to the other functions that cannot be combined with it, using the
        /// same converter for the key and for its list.
        /// </summary>
        private static Dictionary<AdvancedFunction, List<AdvancedFunction>> GetUnavailableUnavailableFunctionsForAdvancedFunction(IEnumerable<ScanUnavailableFunctionsForAdvancedFunction> unavailableFunctions)
        {
            Dictionary<AdvancedFunction, List<AdvancedFunction>> dic = new Dictionary<AdvancedFunction, List<AdvancedFunction>>();

            foreach (var e in unavailableFunctions)
            {
                dic.Add(ScanAdvancedFunctionElementConverter.Convert(e.AdvancedFunction), e.AdvancedFunctionsList.Select(ScanAdvancedFunctionElementConverter.Convert).ToList());
            }

            return dic;
        }

        /// <summary>
        /// Each of the six coordinates goes through the same position converter, one X and one Y
        /// each for flatbed, ADF and card slot.
        /// </summary>
        private static ScanPaperSettingPosition GetScanPaperSettingPosition(Elravo.Common.Descriptor.Element.ScanPaperSettingPosition scanPaperSettingPosition)
        {
            ScanPaperSettingPosition rd = new ScanPaperSettingPosition()
            {
                FlatbedX = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.FlatbedX),
                FlatbedY = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.FlatbedY),
                AdfX = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.AdfX),
                AdfY = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.AdfY),
                CardslotX = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.CardslotX),
                CardslotY = ScanPaperPotisionElementConverter.Convert(scanPaperSettingPosition.CardslotY)
            };
            return rd;
        }
    }
}
