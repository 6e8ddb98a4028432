/*
 * Builds the kit's print capability object from the application's capability message.
 * GetPrintCapabilities first calls CreateADKPrintCapabilities for a base object, either restored
 * from the serialized kit data or newly created. It then assigns each property through the private
 * list helpers and the static ElravoToADKCommon helpers. The paired using aliases give the kit
 * type and the application type with the same short name, such as RectSize or PrintColor, a
 * separate name each, so every helper signature says which side it belongs to. The only state is
 * the capability reference that the constructor stores.
 */
using ADKPrintColor = Norvirex.AppDevKit.Print.PrintColor;
using ADKPrintEncoding = Norvirex.AppDevKit.Print.PrintEncoding;
using ADKRectSize = Norvirex.AppDevKit.Common.RectSize;
using ElravoRectSize = Elravo.Common.Descriptor.Element.RectSize;
using ADKMediaSize = Norvirex.AppDevKit.Common.MediaSize;
using ElravoMediaSize = Elravo.Common.Descriptor.Element.MediaSize;
using ADKMediaType = Norvirex.AppDevKit.Print.PrintMediaType;
using ElravoMediaType = Elravo.Common.Descriptor.Element.PrintMediaType;
using ElravoPrintColor = Elravo.Common.Descriptor.Element.PrintColor;
using ElravoPrintEncodingType = Elravo.Common.Descriptor.Element.PrintEncodingType;
using ADKPrintCapabilities = Norvirex.AppDevKit.Print.PrintCapabilities;
using ADKPrintInputTray = Norvirex.AppDevKit.Print.PrintInputTray;
using ElravoPrintInputTray = Elravo.Common.Descriptor.Element.PrintInputTray;
using ADKPrintLayoutDirection = Norvirex.AppDevKit.Print.PrintLayoutDirection;
using ElravoLayoutDirection = Elravo.Common.Descriptor.Element.LayoutDirection;
using ADKPrintLayout = Norvirex.AppDevKit.Print.PrintLayout;
using ElravoLayoutType = Elravo.Common.Descriptor.Element.LayoutType;
using ADKPrintOutputBin = Norvirex.AppDevKit.Print.PrintOutputBin;
using ElravoPrintOutputBin = Elravo.Common.Descriptor.Element.PrintOutputBin;
using ADKPrintPageOutputQuality = Norvirex.AppDevKit.Print.PrintPageOutputQuality;
using ElravoPrintQualityType = Elravo.Common.Descriptor.Element.PrintQualityType;
using ADKPrintScalingType = Norvirex.AppDevKit.Print.PrintScalingType;
using ElravoScalingType = Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Norvirex.AppDevKit.Print;
using Norvirex.AppDevKit.Common;
using System.Collections.Generic;
using System.IO;
using System;

namespace Elravo.ADK.Windows.Connector
{
    /// <summary>
    /// Builds the kit's PrintCapabilities from the application's PrintCapability. It starts from
    /// the serialized kit data when that is present, and then overwrites each listed property.
    /// </summary>
    public class ElravoPrintCapabilityToADKPrintCapabilities : ElravoToADKCommon
    {
        /// <summary>
        /// Set only by the constructor and never reassigned. Each GetPrintCapabilities call reads
        /// it again and builds a new result through CreateADKPrintCapabilities, so changing a
        /// returned object does not affect later calls.
        /// </summary>
        private PrintCapability _printCapability;

        /// <summary>
        /// A null capability is accepted here. GetPrintCapabilities then returns null instead of
        /// throwing.
        /// </summary>
        public ElravoPrintCapabilityToADKPrintCapabilities(PrintCapability printCapability)
        {
            // Only the reference is stored, so changes made to the message after construction
            // appear in the next GetPrintCapabilities call.
            _printCapability = printCapability;
        }

        public ADKPrintCapabilities GetPrintCapabilities()
        {
            // Stays null unless the branch below runs, so null is returned only when the stored
            // capability is null.
            ADKPrintCapabilities printCapabilities = null;
            // A null capability returns null rather than an empty object, so callers must check
            // for null.
            if (_printCapability != null)
            {
                // The restored or new object is created first, and every assignment below then
                // replaces its value. The explicit fields therefore take precedence over the
                // serialized data.
                printCapabilities = CreateADKPrintCapabilities(_printCapability);
                // Boolean flags are copied as they are, with no conversion.
                printCapabilities.BorderlessSupport = _printCapability.BorderlessSupport;
                // The list helpers never return null, so an empty source list still replaces the
                // restored value. For example, restored data that has three colors, combined with
                // an empty ColorsList, gives an empty Colors list.
                printCapabilities.Colors = GetPrintColors(_printCapability.ColorsList);
                printCapabilities.DuplexSupport = _printCapability.DuplexSupport;
                printCapabilities.EconoModeSupport = _printCapability.EconoModeSupport;
                printCapabilities.Encodings = GetPrintEncodings(_printCapability.EncodingsList);
                printCapabilities.LayoutDirections = GetLayoutDirections(_printCapability.LayoutDirectionsList);
                printCapabilities.Layouts = GetLayouts(_printCapability.LayoutsList);
                // The count is passed through with no range check in this method.
                printCapabilities.MaxCopyCount = _printCapability.MaxCopyCount;
                // The Has check sends null when the size was never set, instead of a default
                // message. This lets GetRectSize tell an absent size apart from an empty one.
                printCapabilities.MaxCustomMediaSize = ElravoToADKCommon.GetRectSize((_printCapability.HasMaxCustomMediaSize ? _printCapability.MaxCustomMediaSize : null));
                // Media sizes, media types and output bins each use their own element converter
                // through the matching helper below.
                printCapabilities.MediaSizes = GetMediaSizes(_printCapability.MediaSizesList);
                printCapabilities.MediaTypes = GetMediaTypes(_printCapability.MediaTypesList);
                // The minimum size follows the same Has rule as the maximum, so the two can be
                // absent independently of each other.
                printCapabilities.MinCustomMediaSize = ElravoToADKCommon.GetRectSize((_printCapability.HasMinCustomMediaSize ? _printCapability.MinCustomMediaSize : null));
                printCapabilities.OutputBins = GetOutputBins(_printCapability.OutputBinsList);
                printCapabilities.PageOutputQualities = GetPageOutputQualities(_printCapability.PageOutputQualitiesList);
                // File types, resolutions and the two rect sizes are converted by static helpers
                // on the ElravoToADKCommon base class, not by helpers in this file.
                printCapabilities.PrintableFileTypes = ElravoToADKCommon.GetFileTypes(_printCapability.PrintableFileTypesList);
                printCapabilities.Resolutions = ElravoToADKCommon.GetResolutions(_printCapability.ResolutionsList);
                printCapabilities.ScalingTypes = GetScalingTypes(_printCapability.ScalingTypesList);
                printCapabilities.SecurePrintSupport = _printCapability.SecurePrintSupport;
                // Trays is the last property set. Any kit property not named in this block keeps
                // its restored value, or the kit default when no data was restored.
                printCapabilities.Trays = GetTrays(_printCapability.TraysList);
            }

            // Callers receive either null or a fully assigned object, never a partly converted
            // one. Any exception from a converter or a helper leaves this method before the
            // return.
            return printCapabilities;
        }

        /// <summary>
        /// With no serialized data, this returns an empty kit object for the caller to fill in.
        /// </summary>
        private static ADKPrintCapabilities CreateADKPrintCapabilities(PrintCapability printCapability)
        {
            // Assigned only in the restore branch. The other branch returns directly, so this
            // local is never read unassigned.
            ADKPrintCapabilities adkPrintCapabilities;
            // The Has flag decides the branch. The content of the string is not examined before it
            // is decoded.
            if (printCapability.HasSerializableData)
            {
                // The data is Base64 text. Invalid Base64 makes Convert.FromBase64String throw
                // FormatException, which is not caught here.
                using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(printCapability.SerializableData)))
                {
                    // The restore reads from the stream inside the using block, so the stream
                    // stays open until the restore has finished.
                    adkPrintCapabilities = PrintCapabilities.RestoreCapabilities(new SerializableObject(ms));
                }
            }
            else
            {
                // In this case every property of the result comes only from the assignments in
                // GetPrintCapabilities.
                return new ADKPrintCapabilities();
            }

            // Reached only after a successful restore. The using block has already disposed the
            // stream by this point.
            return adkPrintCapabilities;
        }

        /// <summary>
        /// Each Get* helper below follows the same rule: a null input gives an empty list, order is
        /// kept, and each element goes through its own element converter.
        /// </summary>
        private static List<ADKPrintColor> GetPrintColors(IEnumerable<ElravoPrintColor> printColors)
        {
            // The list is created before the null check, which is how a null input turns into an
            // empty list.
            List<ADKPrintColor> adkPrintColors = new List<ADKPrintColor>();
            if (printColors != null)
            {
                foreach (var printColor in printColors)
                {
                    // One output element is produced for each input element. For example, the
                    // input [A, B, A] gives three converted colors in that order, and the
                    // duplicate is kept.
                    adkPrintColors.Add(PrintColorElementConverter.Convert(printColor));
                }
            }
            return adkPrintColors;
        }

        /// <summary>
        /// The encoding type values are mapped onto the kit's print encoding values through
        /// PrintEncodingElementConverter.
        /// </summary>
        private static List<ADKPrintEncoding> GetPrintEncodings(IEnumerable<ElravoPrintEncodingType> printEncodings)
        {
            List<ADKPrintEncoding> adkPrintEncodings = new List<ADKPrintEncoding>();
            if (printEncodings != null)
            {
                foreach (var printEncoding in printEncodings)
                {
                    adkPrintEncodings.Add(PrintEncodingElementConverter.Convert(printEncoding));
                }
            }
            return adkPrintEncodings;
        }

        /// <summary>
        /// The layout directions pass through LayoutDirectionElementConverter, the same converter
        /// the print ticket uses for a single direction.
        /// </summary>
        private static List<ADKPrintLayoutDirection> GetLayoutDirections(IEnumerable<ElravoLayoutDirection> layoutDirections)
        {
            List<ADKPrintLayoutDirection> adkLayoutDirections = new List<ADKPrintLayoutDirection>();
            if (layoutDirections != null)
            {
                foreach (var layoutDirection in layoutDirections)
                {
                    adkLayoutDirections.Add(LayoutDirectionElementConverter.Convert(layoutDirection));
                }
            }
            return adkLayoutDirections;
        }

        /// <summary>
        /// The application's layout types become kit print layouts through
        /// LayoutTypeElementConverter.
        /// </summary>
        private static List<ADKPrintLayout> GetLayouts(IEnumerable<ElravoLayoutType> layouts)
        {
            List<ADKPrintLayout> adkLayouts = new List<ADKPrintLayout>();
            if (layouts != null)
            {
                foreach (var layout in layouts)
                {
                    adkLayouts.Add(LayoutTypeElementConverter.Convert(layout));
                }
            }
            return adkLayouts;
        }

        /// <summary>
        /// The media sizes may include a custom size value. The custom dimensions themselves come
        /// through Min and MaxCustomMediaSize, not through this list.
        /// </summary>
        private static List<ADKMediaSize> GetMediaSizes(IEnumerable<ElravoMediaSize> mediaSizes)
        {
            List<ADKMediaSize> adkMediaSizes = new List<ADKMediaSize>();
            if (mediaSizes != null)
            {
                foreach (var mediaSize in mediaSizes)
                {
                    adkMediaSizes.Add(MediaSizeElementConverter.Convert(mediaSize));
                }
            }
            return adkMediaSizes;
        }

        /// <summary>
        /// Each media type passes through MediaTypeElementConverter, the same converter the print
        /// ticket uses.
        /// </summary>
        private static List<ADKMediaType> GetMediaTypes(IEnumerable<ElravoMediaType> mediaTypes)
        {
            List<ADKMediaType> adkMediaTypes = new List<ADKMediaType>();
            if (mediaTypes != null)
            {
                foreach (var mediaType in mediaTypes)
                {
                    adkMediaTypes.Add(MediaTypeElementConverter.Convert(mediaType));
                }
            }
            return adkMediaTypes;
        }

        /// <summary>
        /// Each output bin is converted one element at a time through
        /// PrintOutputBinElementConverter.
        /// </summary>
        private static List<ADKPrintOutputBin> GetOutputBins(IEnumerable<ElravoPrintOutputBin> outputBins)
        {
            List<ADKPrintOutputBin> adkOutputBins = new List<ADKPrintOutputBin>();
            if (outputBins != null)
            {
                foreach (var outputBin in outputBins)
                {
                    adkOutputBins.Add(PrintOutputBinElementConverter.Convert(outputBin));
                }
            }
            return adkOutputBins;
        }

        /// <summary>
        /// The quality types become kit page output qualities through
        /// PrintQualityTypeElementConverter.
        /// </summary>
        private static List<ADKPrintPageOutputQuality> GetPageOutputQualities(IEnumerable<ElravoPrintQualityType> printQualities)
        {
            List<ADKPrintPageOutputQuality> adkPrintQualities = new List<ADKPrintPageOutputQuality>();
            if (printQualities != null)
            {
                foreach (var printQuality in printQualities)
                {
                    adkPrintQualities.Add(PrintQualityTypeElementConverter.Convert(printQuality));
                }
            }
            return adkPrintQualities;
        }

        /// <summary>
        /// The source elements use the ScalingType enum nested inside PrintScaling.Types, and they
        /// are mapped through ScalingElementConverter.
        /// </summary>
        private static List<ADKPrintScalingType> GetScalingTypes(IEnumerable<ElravoScalingType> scalingTypes)
        {
            List<ADKPrintScalingType> adkScalingTypes = new List<ADKPrintScalingType>();
            if (scalingTypes != null)
            {
                foreach (var scalingType in scalingTypes)
                {
                    adkScalingTypes.Add(ScalingElementConverter.Convert(scalingType));
                }
            }
            return adkScalingTypes;
        }

        /// <summary>
        /// The input trays are converted through PrintInputTrayElementConverter. If that converter
        /// throws partway through, no list is returned.
        /// </summary>
        private static List<ADKPrintInputTray> GetTrays(IEnumerable<ElravoPrintInputTray> inputTrays)
        {
            List<ADKPrintInputTray> adkTrays = new List<ADKPrintInputTray>();
            if (inputTrays != null)
            {
                foreach (var inputTray in inputTrays)
                {
                    adkTrays.Add(PrintInputTrayElementConverter.Convert(inputTray));
                }
            }
            return adkTrays;
        }
    }
}
