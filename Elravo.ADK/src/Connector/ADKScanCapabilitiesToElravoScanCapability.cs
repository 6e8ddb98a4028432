/*
 * Converts a Norvirex ADK scan capability object into an Elravo ScanCapability protobuf message.
 * The constructor keeps the ADK object. Each call to GetElravoScanCapability reads that object and
 * fills a single builder from a set of private lazy iterators. Each iterator yields nothing when
 * its ADK collection is null and maps the items through the Elravo element converters. Some
 * iterators swallow converter failures and substitute a default value, while others let the
 * exception escape and abort the whole conversion. The ParameterRangeExt extension methods turn
 * ADK ranges, tone modes and low-speed parameters into nested Elravo message types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using DocumentSize = Elravo.Common.Descriptor.Element.DocumentSize;
using FileType = Elravo.Common.Descriptor.Element.FileType;
using Resolution = Elravo.Common.Descriptor.Element.Resolution;
using ScanColor = Norvirex.AppDevKit.Scan.ScanColor;
using ScanColorToneMode = Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode;
using ScanPaperSettingPosition = Elravo.Common.Descriptor.Element.ScanPaperSettingPosition;
using ScanPaperSource = Elravo.Common.Descriptor.Element.ScanPaperSource;
using RectSize = Elravo.Common.Descriptor.Element.RectSize;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Wraps one ADK ScanCapabilities instance. Each call to GetElravoScanCapability builds a fresh
    /// message from whatever the wrapped object holds at that moment.
    /// </summary>
    public class ADKScanCapabilitiesToElravoScanCapability
    {
        /// <summary>
        /// Set only in the constructor and never null after it, so the private getters dereference
        /// it without checks.
        /// </summary>
        private ScanCapabilities adkScanCapabilities;

        public ADKScanCapabilitiesToElravoScanCapability(ScanCapabilities adkScanCapabilities)
        {
            // A null argument is rejected with CoreInvalidParameter, so no converter exists
            // without a source object.
            if (adkScanCapabilities != null)
            {
                this.adkScanCapabilities = adkScanCapabilities;
            }
            else
            {
                const string detailedText = "ADKScanCapabilitiesToElravoScanCapability is called with null";
                throw new ElravoCoreException(detailedText,
                    ElravoCoreErrorCode.CoreInvalidParameter);
            }
        }

        /// <summary>
        /// Fills the builder in a fixed order and calls Build once at the end. Most getters are
        /// iterators, so their null checks and converter calls run while the builder consumes them.
        /// Any exception from a converter or from GetOpticalResolution therefore surfaces from this
        /// method, and no partial message is returned.
        /// </summary>
        public ScanCapability GetElravoScanCapability()
        {
            var builder = new ScanCapability.Builder();
            // Each ADK paper source feeds its own document-size list: Flatbed goes to FB, Adf to
            // ADF, AutoSetting to Auto, Undefined to Unknown and AdfDuplex to ADFDuplex. A source
            // that is absent from the ADK map leaves its list empty.
            foreach (DocumentSize documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.Flatbed))
            {
                builder.AddAvailableDocumentSizesFB(documentSize);
            }

            foreach (DocumentSize documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.Adf))
            {
                builder.AddAvailableDocumentSizesADF(documentSize);
            }

            foreach (DocumentSize documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.AutoSetting))
            {
                builder.AddAvailableDocumentSizesAuto(documentSize);
            }

            foreach (DocumentSize documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.Undefined))
            {
                builder.AddAvailableDocumentSizesUnknown(documentSize);
            }

            foreach (DocumentSize documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.AdfDuplex))
            {
                builder.AddAvailableDocumentSizesADFDuplex(documentSize);
            }

            // The custom maximum size is optional. When the ADK reports none, the field stays
            // unset rather than being set to an empty size.
            if (adkScanCapabilities.MaxCustomDocumentSize != null)
            {
                builder.SetMaxCustomDocumentSize(GetMaxCustomDocumentSize());
            }

            // Throws ElravoCoreException with CoreInvalidDeviceData when the device reports no
            // optical resolution, so the whole conversion fails in that case.
            builder.SetOpticalResolution(GetOpticalResolution());

            // Unlike the optical resolution, a missing resolution list is not an error and simply
            // adds no entries.
            foreach (Resolution resolution in GetResolutions())
            {
                builder.AddResolutions(resolution);
            }

            foreach (ScanColorType scanColorType in GetScanColorTypes())
            {
                builder.AddScanColorTypes(scanColorType);
            }

            // Duplex and page-range support are plain booleans copied straight across.
            builder.SetDuplexSupport(GetDuplexSupport());

            builder.SetScanPagesSpecifySupport(GetScanPagesSpecifySupport());

            foreach (ScanDataTransferMode availableDataTransferMode in GetDataTransferModes())
            {
                builder.AddDataTransferModes(availableDataTransferMode);
            }

            // The same paper-source helper also converts the edge-cut paper sources further down.
            foreach (ScanPaperSource availablePaperSource in
                GetAvailablePaperSources(adkScanCapabilities.AvailableCheckDocumentPaperSources))
            {
                builder.AddAvailableCheckDocumentPaperSources(availablePaperSource);
            }

            foreach (FileType saveFileType in GetSaveFileTypes())
            {
                builder.AddSaveFileTypes(saveFileType);
            }

            // ADK functions the converter cannot map arrive as Undefined and are dropped here. An
            // entry that converts to FilePasswordLocked also adds FilePasswordAdjustmentAuto
            // directly after it. So a single such ADK entry yields two Elravo entries:
            // FilePasswordLocked, then FilePasswordAdjustmentAuto.
            foreach (ScanAdvancedFunction advancedFunction in GetAdvancedFunctions())
            {
                if (advancedFunction != ScanAdvancedFunction.Undefined)
                {
                    builder.AddAdvancedFunctions(advancedFunction);
                }
                if (advancedFunction == ScanAdvancedFunction.FilePasswordLocked)
                {
                    builder.AddAdvancedFunctions(ScanAdvancedFunction.FilePasswordAdjustmentAuto);
                }
            }

            // The same ADK AdvancedFunctions list is read a second time, through the image-quality
            // converter. Entries that this converter cannot map become Undefined and are skipped.
            // One ADK function may therefore appear in the advanced list, the image-quality list,
            // both or neither.
            foreach (ScanImageQualityFunction advancedFunction in GetImageQualityFunctions())
            {
                if (advancedFunction != ScanImageQualityFunction.Undefined)
                {
                    builder.AddImageQualityFunctions(advancedFunction);
                }
            }

            // These AddRange calls hand the lazy iterators straight to the builder, which
            // enumerates them during each call.
            builder.AddRangeSupportPushScans(GetScanSupportPushScan());

            builder.AddRangePowerSources(GetScaPowerSource());

            // The four tables below have no fallback for unmappable keys or values. A converter
            // exception from any of them propagates out of this method.
            builder.AddRangeUnavailableResolutionsForEachFunction(GetScanUnavailableResolutionForAdvancedFunction());

            builder.AddRangeUnavailableResolutionsForEachDocumentSize(GetScanUnavailableResolutionForDocumentSize());

            builder.AddRangeUnavailableDocumentSizesForEachFunction(GetScanUnavailableDocumentSizeForAdvancedFunction());

            builder.AddRangeUnavailableFunctionsForEachFunction(GetScanUnavailableFunctionsForAdvancedFunction());

            builder.AddRangeDocumentSizesNotSupportedDuplex(GetDocumentSizesNotSupportedDuplex());

            builder.AddRangeFunctionsNotSupportedDuplex(GetFunctionsNotSupportedDuplex());

            // The ADK object's own serialized form travels along as Base64 text, so it can be
            // rebuilt later from the Elravo capability; it is left unset when the ADK returns no
            // serializable object.
            var serializableObject = adkScanCapabilities.GetSerializableObject();

            if (serializableObject != null)
            {
                using (var ms = new System.IO.MemoryStream())
                {
                    // SerializeTo writes into the memory stream, and its full contents are then
                    // taken as one byte array for Base64 encoding. The using block disposes the
                    // stream after encoding.
                    serializableObject.SerializeTo(ms);

                    var data = ms.ToArray();
                    builder.SetSerializableData(System.Convert.ToBase64String(data));
                }
            }

            // The flatbed, ADF and card-slot coordinates are mapped together by
            // GetScanPaperSettingPosition.
            builder.SetPaperSettingPosition(GetScanPaperSettingPosition(adkScanCapabilities.PaperSettingPosition));

            // Each entry of the colour tone map becomes one ColorToneDefault. The key is the tone
            // mode, mapped through colorToneModeDic, and each of the five ranges is copied by
            // ParameterRangeExt.Convert. An unmapped mode becomes Undefined rather than failing.
            foreach (var colorTone in adkScanCapabilities.ColorToneContainer)
            {
                var colorToneBuilder = new ScanCapability.Types.ColorToneDefault.Builder
                {
                    ColorToneMode = colorTone.Key.Convert(),
                    Brightness = colorTone.Value.Brightness.Convert(),
                    Contrast = colorTone.Value.Contrast.Convert(),
                    Highlight = colorTone.Value.Highlight.Convert(),
                    Shadow = colorTone.Value.Shadow.Convert(),
                    Gamma = colorTone.Value.Gamma.Convert()
                };

                builder.AddColorToneDefault(colorToneBuilder.Build());
            }

            // Built exactly like the loop above, but from a separate ADK map and stored as
            // true-gray defaults.
            foreach (var colorTone in adkScanCapabilities.TrueGrayColorToneContainer)
            {
                var colorToneBuilder = new ScanCapability.Types.ColorToneDefault.Builder
                {
                    ColorToneMode = colorTone.Key.Convert(),
                    Brightness = colorTone.Value.Brightness.Convert(),
                    Contrast = colorTone.Value.Contrast.Convert(),
                    Highlight = colorTone.Value.Highlight.Convert(),
                    Shadow = colorTone.Value.Shadow.Convert(),
                    Gamma = colorTone.Value.Gamma.Convert()
                };

                builder.AddTruegrayToneDefault(colorToneBuilder.Build());
            }

            // The error-diffusion, mono-threshold, moire and low-speed defaults are optional and
            // are set only when the ADK supplies them.
            if (adkScanCapabilities.ErrorDiffusionBrightnessContainer != null)
            {
                builder.SetErrorDiffusionBrightnessDefault(
                    adkScanCapabilities.ErrorDiffusionBrightnessContainer.Convert());
            }

            if (adkScanCapabilities.ErrorDiffusionContrastContainer != null)
            {
                builder.SetErrorDiffusionContrastDefault(adkScanCapabilities.ErrorDiffusionContrastContainer.Convert());
            }

            if (adkScanCapabilities.MonoThresholdContainer != null)
            {
                builder.SetMonoThresholdDefault(adkScanCapabilities.MonoThresholdContainer.Convert());
            }

            // Edge-cut margins are copied range by range, together with the panel sign flag. Its
            // paper-source list is converted separately; a null list leaves that list empty.
            if (adkScanCapabilities.EdgeCutParameter != null)
            {
                var paramBuilder = new ScanCapability.Types.EdgeCutDefault.Builder
                {
                    LeftMm = adkScanCapabilities.EdgeCutParameter.LeftMm.Convert(),
                    RightMm = adkScanCapabilities.EdgeCutParameter.RightMm.Convert(),
                    TopMm = adkScanCapabilities.EdgeCutParameter.TopMm.Convert(),
                    BottomMm = adkScanCapabilities.EdgeCutParameter.BottomMm.Convert(),
                    IsReversedSignOfDevicePanel = adkScanCapabilities.EdgeCutParameter.IsReversedSignOfDevicePanel
                };

                foreach (var paperSource in GetAvailablePaperSources(adkScanCapabilities.EdgeCutParameter.AvailableEdgeCutPaperSources))
                {
                    paramBuilder.AddAvailableEdgeCutPaperSources(paperSource);
                }

                builder.SetEdgeCutDefault(paramBuilder.Build());
            }

            if (adkScanCapabilities.MoireFilterContainer != null)
            {
                builder.SetMoireFilterDefault(adkScanCapabilities.MoireFilterContainer.Convert());
            }

            if (adkScanCapabilities.LowSpeedModeParameter != null)
            {
                builder.SetLowSpeedModeParameter(adkScanCapabilities.LowSpeedModeParameter.Convert());
            }

            // The command version and the three user-authentication fields are always set. Only
            // the version passes through a converter; the other three are copied as they are.
            builder.SetCommandVersion(ScanCommandVersionElementConverter.Convert(adkScanCapabilities.CommandVersion));

            builder.SetUserAuthenticationSupport(adkScanCapabilities.UserAuthenticationSupport);

            builder.SetIsFixedUserName(adkScanCapabilities.IsFixedUserName);

            builder.SetFixedUserName(adkScanCapabilities.FixedUserName);

            return builder.Build();
        }

        /// <summary>
        /// Looks up the sizes listed for one paper source. The ContainsKey check avoids the
        /// KeyNotFoundException the indexer would raise for an absent source. DocumentSize.Auto is
        /// filtered out, so a source listing [size1, Auto, size2] yields two converted sizes.
        /// </summary>
        private IEnumerable<DocumentSize> GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource paperSource)
        {
            if (!adkScanCapabilities.DocumentSizes.ContainsKey(paperSource))
            {
                yield break;
            }

            foreach (var documentSize in adkScanCapabilities.DocumentSizes[paperSource])
            {
                if (documentSize == Norvirex.AppDevKit.Common.DocumentSize.Auto)
                {
                    continue;
                }

                yield return DocumentSizeElementConverter.Convert(documentSize);
            }
        }

        /// <summary>
        /// Copies width and height unchanged and converts only the unit. Returns null when the ADK
        /// has no maximum custom size, although the caller checks for that before calling.
        /// </summary>
        private RectSize GetMaxCustomDocumentSize()
        {
            RectSize rectSize = null;
            if (adkScanCapabilities.MaxCustomDocumentSize != null)
            {
                var adkCustomSizeBuilder = RectSize.CreateBuilder();

                adkCustomSizeBuilder.SetWidth(adkScanCapabilities.MaxCustomDocumentSize.Width);
                adkCustomSizeBuilder.SetHeight(adkScanCapabilities.MaxCustomDocumentSize.Height);
                adkCustomSizeBuilder.SetUnit(
                    UnitElementConverter.Convert(adkScanCapabilities.MaxCustomDocumentSize.Unit));

                rectSize = adkCustomSizeBuilder.Build();
            }

            return rectSize;
        }

        /// <summary>
        /// Both axes are copied as they are, so asymmetric values such as 600 by 1200 dpi stay
        /// asymmetric.
        /// </summary>
        private Resolution GetOpticalResolution()
        {
            var resolutionBuilder = Resolution.CreateBuilder();
            if (adkScanCapabilities.OpticalResolution != null)
            {
                resolutionBuilder.SetXdpi(adkScanCapabilities.OpticalResolution.XDpi);
                resolutionBuilder.SetYdpi(adkScanCapabilities.OpticalResolution.YDpi);
            }
            else
            {
                const string detailedText = "ScanCapabilities.OpticalResolution is null.";
                throw new ElravoCoreException(detailedText, ElravoCoreErrorCode.CoreInvalidDeviceData);
            }

            return resolutionBuilder.Build();
        }

        /// <summary>
        /// Builds one X/Y resolution message per ADK resolution, in the ADK's order, just as
        /// ConvertResolution does.
        /// </summary>
        private IEnumerable<Resolution> GetResolutions()
        {
            if (adkScanCapabilities.Resolutions == null)
            {
                yield break;
            }

            foreach (var res in adkScanCapabilities.Resolutions)
            {
                var resolutionBuilder = Resolution.CreateBuilder();
                resolutionBuilder.SetXdpi(res.XDpi);
                resolutionBuilder.SetYdpi(res.YDpi);

                yield return resolutionBuilder.Build();
            }
        }

        /// <summary>
        /// Each ADK colour maps one-to-one, and converter failures are not caught here.
        /// </summary>
        private IEnumerable<ScanColorType> GetScanColorTypes()
        {
            if (adkScanCapabilities.Colors == null)
            {
                yield break;
            }

            foreach (ScanColor color in adkScanCapabilities.Colors)
            {
                yield return ScanColorTypeElementConverter.Convert(color);
            }
        }

        private bool GetDuplexSupport()
        {
            return adkScanCapabilities.DuplexSupport;
        }

        private bool GetScanPagesSpecifySupport()
        {
            return adkScanCapabilities.ScanPagesSpecifySupport;
        }

        /// <summary>
        /// Yields one converted mode per ADK entry and keeps their order and any duplicates.
        /// </summary>
        private IEnumerable<ScanDataTransferMode> GetDataTransferModes()
        {
            if (adkScanCapabilities.DataTransferModes == null)
            {
                yield break;
            }

            foreach (var availableDataTransferMode in adkScanCapabilities.DataTransferModes)
            {
                yield return ScanDataTransferModeElementConverter.Convert(availableDataTransferMode);
            }
        }

        /// <summary>
        /// Takes the list as a parameter so it can serve both the check-document and the edge-cut
        /// paper sources. A null list yields nothing.
        /// </summary>
        private IEnumerable<ScanPaperSource> GetAvailablePaperSources(List<Norvirex.AppDevKit.Scan.ScanPaperSource> paperSources)
        {
            if (paperSources == null)
            {
                yield break;
            }

            foreach (var availablePaperSource in paperSources)
            {
                yield return ScanPaperSourceElementConverter.Convert(availablePaperSource);
            }
        }

        /// <summary>
        /// A null list yields nothing; otherwise each entry is converted in order, and converter
        /// errors are not caught.
        /// </summary>
        private IEnumerable<FileType> GetSaveFileTypes()
        {
            if (adkScanCapabilities.SaveFileTypes == null)
            {
                yield break;
            }

            foreach (var saveFileType in adkScanCapabilities.SaveFileTypes)
            {
                yield return FileTypeElementConverter.Convert(saveFileType);
            }
        }

        /// <summary>
        /// Yields exactly one value per ADK function and never skips one. A converter failure of
        /// any kind is swallowed and leaves Undefined, which the caller filters out.
        /// </summary>
        private IEnumerable<ScanAdvancedFunction> GetAdvancedFunctions()
        {
            if (adkScanCapabilities.AdvancedFunctions == null)
            {
                yield break;
            }

            foreach (var advancedFunction in adkScanCapabilities.AdvancedFunctions)
            {
                ScanAdvancedFunction advancedFunc = ScanAdvancedFunction.Undefined;
                try
                {
                    advancedFunc = ScanAdvancedFunctionElementConverter.Convert(advancedFunction);
                }
                catch
                {
                }

                yield return advancedFunc;
            }
        }

        /// <summary>
        /// Runs the AdvancedFunctions list through the image-quality converter instead. Any entry
        /// whose conversion throws yields Undefined, which the caller drops.
        /// </summary>
        private IEnumerable<ScanImageQualityFunction> GetImageQualityFunctions()
        {
            if (adkScanCapabilities.AdvancedFunctions == null)
            {
                yield break;
            }

            foreach (var advancedFunction in adkScanCapabilities.AdvancedFunctions)
            {
                ScanImageQualityFunction imageQualityFunction = ScanImageQualityFunction.Undefined;
                try
                {
                    imageQualityFunction = ScanImageQualityFunctionElementConverter.Convert(advancedFunction);
                }
                catch
                {
                }

                yield return imageQualityFunction;
            }
        }

        /// <summary>
        /// Unlike the advanced-function getters, a failed conversion is not dropped; the entry
        /// falls back to PushScan. Every ADK key type therefore produces exactly one push-scan
        /// value.
        /// </summary>
        private IEnumerable<ScanSupportPushScan> GetScanSupportPushScan()
        {
            if (adkScanCapabilities.SKeyType == null)
            {
                yield break;
            }

            foreach (var sKeyType in adkScanCapabilities.SKeyType)
            {
                ScanSupportPushScan push = ScanSupportPushScan.PushScan;
                try
                {
                    push = ScanSupportPushScanElementConverter.Convert(sKeyType);
                }
                catch { }

                yield return push;
            }
        }

        /// <summary>
        /// A failed conversion falls back to AcPowerSource, so the output always has as many
        /// entries as the ADK list.
        /// </summary>
        private IEnumerable<ScanPowerSource> GetScaPowerSource()
        {
            if (adkScanCapabilities.PowerSource == null)
            {
                yield break;
            }

            foreach (var powerSource in adkScanCapabilities.PowerSource)
            {
                ScanPowerSource sPowerSource = ScanPowerSource.AcPowerSource;
                try
                {
                    sPowerSource = ScanPowerSourceElementConverter.Convert(powerSource);
                }
                catch { }

                yield return sPowerSource;
            }
        }

        /// <summary>
        /// Produces one message per function key, pairing the converted function with its
        /// resolution list converted by ConvertResolution. Any exception from the function
        /// converter propagates.
        /// </summary>
        private IEnumerable<ScanUnavailableResolutionForAdvancedFunction> GetScanUnavailableResolutionForAdvancedFunction()
        {
            if (adkScanCapabilities.UnavailableResolutionsForEachFunction == null)
            {
                yield break;
            }

            foreach (KeyValuePair<AdvancedFunction, List<Norvirex.AppDevKit.Common.Resolution>> kv in adkScanCapabilities.UnavailableResolutionsForEachFunction)
            {
                var builder = ScanUnavailableResolutionForAdvancedFunction.CreateBuilder()
                    .SetAdvancedFunction(ScanAdvancedFunctionElementConverter.Convert(kv.Key))
                    .AddRangeResolution(kv.Value.Select(ConvertResolution));

                yield return builder.Build();
            }
        }

        /// <summary>
        /// Same shape as the function table, but keyed by document size. Auto is not filtered out
        /// here, unlike in GetAvailableDocument.
        /// </summary>
        private IEnumerable<ScanUnavailableResolutionForDocumentSize> GetScanUnavailableResolutionForDocumentSize()
        {
            if (adkScanCapabilities.UnavailableResolutionsForEachDocumentSize == null)
            {
                yield break;
            }

            foreach (KeyValuePair<Norvirex.AppDevKit.Common.DocumentSize, List<Norvirex.AppDevKit.Common.Resolution>> kv in adkScanCapabilities.UnavailableResolutionsForEachDocumentSize)
            {
                var builder = ScanUnavailableResolutionForDocumentSize.CreateBuilder()
                    .SetDocumentSize(DocumentSizeElementConverter.Convert(kv.Key))
                    .AddRangeResolution(kv.Value.Select(ConvertResolution));

                yield return builder.Build();

            }
        }

        /// <summary>
        /// Pairs each converted function key with its converted document sizes, passing the size
        /// converter to Select as a method group.
        /// </summary>
        private IEnumerable<ScanUnavailableDocumentSizeForAdvancedFunction> GetScanUnavailableDocumentSizeForAdvancedFunction()
        {
            if (adkScanCapabilities.UnavailableDocumentSizesForEachFunction == null)
            {
                yield break;
            }

            foreach (KeyValuePair<AdvancedFunction, List<Norvirex.AppDevKit.Common.DocumentSize>> unavailableDocumentSize in adkScanCapabilities.UnavailableDocumentSizesForEachFunction)
            {
                var docSize = ScanUnavailableDocumentSizeForAdvancedFunction.CreateBuilder()
                    .SetAdvancedFunction(ScanAdvancedFunctionElementConverter.Convert(unavailableDocumentSize.Key))
                    .AddRangeDocumentSizes(unavailableDocumentSize.Value.Select(DocumentSizeElementConverter.Convert));

                yield return docSize.Build();

            }
        }

        /// <summary>
        /// Maps each function to the functions it excludes. Both the key and every listed function
        /// go through the same advanced-function converter.
        /// </summary>
        private IEnumerable<ScanUnavailableFunctionsForAdvancedFunction> GetScanUnavailableFunctionsForAdvancedFunction()
        {
            if (adkScanCapabilities.UnavailableFunctionsForEachFunction == null)
            {
                yield break;
            }

            foreach (KeyValuePair<AdvancedFunction, List<AdvancedFunction>> kv in adkScanCapabilities.UnavailableFunctionsForEachFunction)
            {
                var builder = ScanUnavailableFunctionsForAdvancedFunction.CreateBuilder()
                    .SetAdvancedFunction(ScanAdvancedFunctionElementConverter.Convert(kv.Key))
                    .AddRangeAdvancedFunctions(kv.Value.Select(ScanAdvancedFunctionElementConverter.Convert));

                yield return builder.Build();
            }
        }

        /// <summary>
        /// Converts every listed size; no filter is applied, so Auto passes through if it is
        /// present.
        /// </summary>
        private IEnumerable<DocumentSize> GetDocumentSizesNotSupportedDuplex()
        {
            if (adkScanCapabilities.DocumentSizesNotSupportedDuplex == null)
            {
                yield break;
            }

            foreach (Norvirex.AppDevKit.Common.DocumentSize records in adkScanCapabilities.DocumentSizesNotSupportedDuplex)
            {
                yield return DocumentSizeElementConverter.Convert(records);
            }
        }

        /// <summary>
        /// Unlike GetAdvancedFunctions, conversion failures here are not caught.
        /// </summary>
        private IEnumerable<ScanAdvancedFunction> GetFunctionsNotSupportedDuplex()
        {
            if (adkScanCapabilities.FunctionsNotSupportedDuplex == null)
            {
                yield break;
            }

            foreach (AdvancedFunction records in adkScanCapabilities.FunctionsNotSupportedDuplex)
            {
                yield return ScanAdvancedFunctionElementConverter.Convert(records);
            }
        }

        /// <summary>
        /// Static helper, used as a method group in the unavailable-resolution tables.
        /// </summary>
        private static Resolution ConvertResolution(Norvirex.AppDevKit.Common.Resolution adkResolution)
        {
            return Resolution.CreateBuilder()
                .SetXdpi(adkResolution.XDpi)
                .SetYdpi(adkResolution.YDpi)
                .Build();
        }

        /// <summary>
        /// Each of the six X and Y positions passes through the same position converter, and all
        /// six are assembled into one message.
        /// </summary>
        private static ScanPaperSettingPosition GetScanPaperSettingPosition(Norvirex.AppDevKit.Scan.ScanPaperSettingPosition position)
        {
            return ScanPaperSettingPosition.CreateBuilder()
                .SetFlatbedX(ScanPaperPotisionElementConverter.Convert(position.FlatbedX))
                .SetFlatbedY(ScanPaperPotisionElementConverter.Convert(position.FlatbedY))
                .SetAdfX(ScanPaperPotisionElementConverter.Convert(position.AdfX))
                .SetAdfY(ScanPaperPotisionElementConverter.Convert(position.AdfY))
                .SetCardslotX(ScanPaperPotisionElementConverter.Convert(position.CardslotX))
                .SetCardslotY(ScanPaperPotisionElementConverter.Convert(position.CardslotY)).Build();
        }
    }

    /// <summary>
    /// Extension conversions from ADK ranges and modes to Elravo messages; a null input maps to
    /// null.
    /// </summary>
    internal static class ParameterRangeExt
    {
        /// <summary>
        /// Copies Min, Max and Default unchanged. For example, a range from 0 to 100 with default
        /// 50 becomes a ParameterRange with the same three numbers.
        /// </summary>
        internal static ScanCapability.Types.ParameterRange Convert(this Norvirex.AppDevKit.Scan.ParameterRange range)
        {
            if (range != null)
            {
                return new ScanCapability.Types.ParameterRange.Builder()
                {
                    Min = range.Min,
                    Max = range.Max,
                    Default = range.Default,
                }.Build();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Looks the mode up in colorToneModeDic. Any failure, including a mode missing from the
        /// table, yields Undefined instead of an exception.
        /// </summary>
        internal static ScanColorToneMode Convert(this Norvirex.AppDevKit.Scan.ScanColorToneMode mode)
        {
            try
            {
                return colorToneModeDic[mode];
            }
            catch
            {
                return ScanColorToneMode.Undefined;
            }
        }

        /// <summary>
        /// Renames the delay-time fields: DelayTimeMin, DelayTimeMax and DelayTimeInterval become
        /// Min, Max and Interval. A null parameter returns null.
        /// </summary>
        internal static ScanCapability.Types.LowSpeedModeParameter Convert(this Norvirex.AppDevKit.Scan.LowSpeedModeParameter parameter)
        {
            if (parameter != null)
            {
                return new ScanCapability.Types.LowSpeedModeParameter.Builder
                {
                    Min = parameter.DelayTimeMin,
                    Max = parameter.DelayTimeMax,
                    Interval = parameter.DelayTimeInterval,
                }.Build();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Holds two entries. Every other ADK tone mode is absent, so Convert returns Undefined for
        /// it through the caught KeyNotFoundException.
        /// </summary>
        internal static Dictionary<Norvirex.AppDevKit.Scan.ScanColorToneMode, ScanColorToneMode> colorToneModeDic = new Dictionary<Norvirex.AppDevKit.Scan.ScanColorToneMode, ScanColorToneMode>()
        {
            { Norvirex.AppDevKit.Scan.ScanColorToneMode.Undefined, ScanColorToneMode.Undefined },
            { Norvirex.AppDevKit.Scan.ScanColorToneMode.TruenGray, ScanColorToneMode.TruenGray },
        };
    }
}
