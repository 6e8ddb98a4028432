/*
 * Converts a kit ScanCapabilities object into an Elravo ScanCapability message. The constructor
 * rejects a null source. GetElravoScanCapability then walks the source property by property and
 * feeds one builder through private helpers, each of which reads one property and turns kit values
 * into Elravo elements with the element converters. Most list helpers are iterators that yield
 * nothing when their property is null, so a missing list just leaves that builder list empty. A
 * missing optical resolution, by contrast, throws and stops the whole build. The kit object's own
 * serialized form is also carried along as Base64 text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Holds one kit capabilities object. Each call to GetElravoScanCapability rebuilds the message
    /// from it, so repeated calls read the current property values again.
    /// </summary>
    public class ADKScanCapabilitiesToElravoScanCapability
    {
        private ScanCapabilities adkScanCapabilities;

        public ADKScanCapabilitiesToElravoScanCapability(ScanCapabilities adkScanCapabilities)
        {
            // Rejecting null here with ILLEGAL_ARGUMENT_EXCEPTION lets the helpers below read
            // adkScanCapabilities without checking it themselves.
            if (adkScanCapabilities != null)
            {
                this.adkScanCapabilities = adkScanCapabilities;
            }
            else
            {
                throw new Elravo.Common.Error.ElravoCoreException("ADKScanCapabilitiesToElravoScanCapability is called with null",
                                                     Elravo.Common.Error.ElravoCoreErrorCode.ILLEGAL_ARGUMENT_EXCEPTION);
            }
        }

        public Elravo.Common.Descriptor.BaseFunc.ScanCapability GetElravoScanCapability()
        {
            var capibilityBuilder = new Elravo.Common.Descriptor.BaseFunc.ScanCapability.Builder();

            // Each paper source is queried on its own and fills its own builder list, so a size
            // offered by both FB and ADF is added to both lists.
            foreach (var documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.FB))
            {
                capibilityBuilder.AddAvailableDocumentSizesFB(documentSize);
            }

            foreach (var documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.ADF))
            {
                capibilityBuilder.AddAvailableDocumentSizesADF(documentSize);
            }

            foreach (var documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.Auto))
            {
                capibilityBuilder.AddAvailableDocumentSizesAuto(documentSize);
            }

            foreach (var documentSize in GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource.Unknown))
            {
                capibilityBuilder.AddAvailableDocumentSizesUnknown(documentSize);
            }

            // GetMaxCustomDocumentSize returns null when the size is absent; this guard keeps that
            // null away from the builder.
            if (adkScanCapabilities.MaxCustomDocumentSize != null)
            {
                capibilityBuilder.SetMaxCustomDocumentSize(GetMaxCustomDocumentSize());
            }

            // GetOpticalResolution throws ElravoCoreException when the source has no optical
            // resolution, so such a capabilities object cannot be converted at all and nothing
            // built so far is returned.
            capibilityBuilder.SetOpticalResolution(GetOpticalResolution());

            foreach (var resolution in GetResolutions())
            {
                capibilityBuilder.AddResolutions(resolution);
            }

            foreach (var colorType in GetScanColorTypes())
            {
                capibilityBuilder.AddScanColorTypes(colorType);
            }

            capibilityBuilder.SetDuplexSupport(GetDuplexSupport());

            capibilityBuilder.SetScanPagesSpecifySupport(GetScanPagesSpecifySupport());

            foreach (var dateTransfer in GetDataTransferModes())
            {
                capibilityBuilder.AddDataTransferModes(dateTransfer);
            }

            foreach (var avaiableCheckSource in GetAvailableCheckDocumentPaperSources())
            {
                capibilityBuilder.AddAvailableCheckDocumentPaperSources(avaiableCheckSource);
            }

            foreach (var saveType in GetSaveFileTypes())
            {
                capibilityBuilder.AddSaveFileTypes(saveType);
            }

            // Unknown marks a kit function that the advanced-function converter rejected, and it
            // is dropped. ColorListRecognition also brings MethodListRecognition with it, so one
            // kit entry can produce two Elravo entries.
            foreach (var advanceFunc in GetAdvancedFunctions())
            {
                if (advanceFunc != ScanAdvancedFunction.UnknownScanAdvancedFunction)
                {
                    capibilityBuilder.AddAdvancedFunctions(advanceFunc);
                }

                if (advanceFunc == ScanAdvancedFunction.ColorListRecognition)
                {
                    capibilityBuilder.AddAdvancedFunctions(ScanAdvancedFunction.MethodListRecognition);
                }
            }

            // This reads the same kit AdvancedFunctions list as above. A kit function appears here
            // only when the image-quality converter accepts it; any other becomes Unknown and is
            // skipped.
            foreach (var qualityFunc in GetImageQualityFunctions())
            {
                if (qualityFunc != ScanImageQualityFunction.UnknownImageQualityFunction)
                {
                    capibilityBuilder.AddImageQualityFunctions(qualityFunc);
                }
            }

            // The serializable form is written to memory and stored as Base64 text. When
            // GetSerializableObject returns null, no serializable data is set.
            var serializableObject = adkScanCapabilities.GetSerializableObject();
            if (serializableObject != null)
            {
                using (var stream = new MemoryStream())
                {
                    serializableObject.SerializeTo(stream);

                    var data = stream.ToArray();
                    capibilityBuilder.SetSerializableData(Convert.ToBase64String(data));
                }
            }

            return capibilityBuilder.Build();
        }

        /// <summary>
        /// Yields the converted sizes for one paper source. A source absent from the DocumentSizes
        /// dictionary yields nothing, and Unknown entries are skipped before conversion. Being an
        /// iterator, the body runs only when the caller enumerates it.
        /// </summary>
        private IEnumerable<DocumentSize> GetAvailableDocument(Norvirex.AppDevKit.Scan.ScanPaperSource paperSource)
        {
            if(!adkScanCapabilities.DocumentSizes.ContainsKey(paperSource))
                yield break;

            foreach (var documentSize in adkScanCapabilities.DocumentSizes[paperSource])
            {
                if(documentSize != Norvirex.AppDevKit.Common.DocumentSize.Unknown)
                    yield return DocumentSizeElementConverter.Convert(documentSize);
            }
        }

        /// <summary>
        /// Copies width, height and unit into a RectSize. Offsets are not set here, unlike the
        /// ticket-side conversions.
        /// </summary>
        private RectSize GetMaxCustomDocumentSize()
        {
            RectSize rectSize = null;

            if (adkScanCapabilities.MaxCustomDocumentSize != null)
            {
                var rectSizeBuilder = RectSize.CreateBuilder();

                rectSizeBuilder.SetWidth(adkScanCapabilities.MaxCustomDocumentSize.Width);
                rectSizeBuilder.SetHeight(adkScanCapabilities.MaxCustomDocumentSize.Height);
                rectSizeBuilder.SetUnit(UnitElementConverter.Convert(adkScanCapabilities.MaxCustomDocumentSize.Unit));
                rectSize = rectSizeBuilder.Build();
            }

            return rectSize;
        }

        /// <summary>
        /// Throws with UNSUPPORTED_OPE_EXCEPTION instead of returning an empty resolution. The
        /// throw comes before Build, so no partly filled resolution is produced.
        /// </summary>
        private Resolution GetOpticalResolution()
        {
            var resolutionBuilder = Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();

            if (adkScanCapabilities.OpticalResolution != null)
            {
                resolutionBuilder.SetXdpi(adkScanCapabilities.OpticalResolution.XDpi);
                resolutionBuilder.SetYdpi(adkScanCapabilities.OpticalResolution.YDpi);
            }
            else
            {
                throw new Elravo.Common.Error.ElravoCoreException("ScanCapabilities.OpticalResolution is null.",
                                                     Elravo.Common.Error.ElravoCoreErrorCode.UNSUPPORTED_OPE_EXCEPTION);
            }

            return resolutionBuilder.Build();
        }

        /// <summary>
        /// Each kit resolution becomes a new Elravo Resolution with the same X and Y dpi, in source
        /// order. A null list yields nothing.
        /// </summary>
        private IEnumerable<Resolution> GetResolutions()
        {
            if (adkScanCapabilities.Resolutions == null)
                yield break;

            foreach (var res in adkScanCapabilities.Resolutions)
            {
                var resBuilder = Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();
                resBuilder.SetXdpi(res.XDpi);
                resBuilder.SetYdpi(res.YDpi);
                yield return resBuilder.Build();
            }
        }

        private IEnumerable<Elravo.Common.Descriptor.Element.ScanColorType> GetScanColorTypes()
        {
            if (adkScanCapabilities.Colors == null)
                yield break;

            foreach (var scanColor in adkScanCapabilities.Colors)
            {
                yield return ScanColorTypeElementConverter.Convert(scanColor);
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

        private IEnumerable<Elravo.Common.Descriptor.Element.ScanDataTransferMode> GetDataTransferModes()
        {
            if (adkScanCapabilities.DataTransferModes == null)
                yield break;

            foreach (var dataMode in adkScanCapabilities.DataTransferModes)
            {
                yield return ScanDataTransferModeElementConverter.Convert(dataMode);
            }
        }

        private IEnumerable<Elravo.Common.Descriptor.Element.ScanPaperSource> GetAvailableCheckDocumentPaperSources()
        {
            if (adkScanCapabilities.AvailableCheckDocumentPaperSources == null)
                yield break;

            foreach (var paperSource in adkScanCapabilities.AvailableCheckDocumentPaperSources)
            {
                yield return ScanPaperSourceElementConverter.Convert(paperSource);
            }
        }

        private IEnumerable<Elravo.Common.Descriptor.Element.FileType> GetSaveFileTypes()
        {
            if (adkScanCapabilities.SaveFileTypes == null)
                yield break;

            foreach (var fileType in adkScanCapabilities.SaveFileTypes)
            {
                yield return FileTypeElementConverter.Convert(fileType);
            }
        }

        private IEnumerable<Elravo.Common.Descriptor.Element.ScanAdvancedFunction> GetAdvancedFunctions()
        {
            if (adkScanCapabilities.AdvancedFunctions == null)
                yield break;

            foreach (var function in adkScanCapabilities.AdvancedFunctions)
            {
                // Starts as Unknown so that a converter exception is swallowed and Unknown is
                // yielded instead, which the caller filters out. Because the catch is empty, every
                // exception type from the converter is handled this way.
                var convertFunc = Elravo.Common.Descriptor.Element.ScanAdvancedFunction.UnknownScanAdvancedFunction;
                try
                {
                    convertFunc = ScanAdvancedFunctionElementConverter.Convert(function);
                }
                catch
                {
                }

                yield return convertFunc;
            }
        }

        private IEnumerable<Elravo.Common.Descriptor.Element.ScanImageQualityFunction> GetImageQualityFunctions()
        {
            if (adkScanCapabilities.AdvancedFunctions == null)
                yield break;

            foreach (var function in adkScanCapabilities.AdvancedFunctions)
            {
                // Same swallow-and-yield-Unknown pattern as GetAdvancedFunctions, but applied with
                // the image-quality converter to the same source list.
                var convertFunc = Elravo.Common.Descriptor.Element.ScanImageQualityFunction.UnknownImageQualityFunction;
                try
                {
                    convertFunc = ScanImageQualityFunctionElementConverter.Convert(function);
                }
                catch
                {
                }

                yield return convertFunc;
            }
        }
    }
}
