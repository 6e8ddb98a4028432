/*
 * Translates an Elravo print capability descriptor into an ADK PrintCapabilities object.
 * GetPrintCapabilities starts from an object restored from the descriptor's base64 serialized data
 * when there is any, or from a blank one otherwise. It then overwrites each capability property
 * from the descriptor's own fields. Each list-valued field goes through a private helper that maps
 * the elements one by one with the matching element converter. The device output qualities helper
 * instead builds a dictionary keyed by media type.
 */
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using MediaSize = Norvirex.AppDevKit.Common.MediaSize;
using PrintMediaType = Norvirex.AppDevKit.Print.PrintMediaType;
using PrintInputTray = Norvirex.AppDevKit.Print.PrintInputTray;
using PrintOutputBin = Norvirex.AppDevKit.Print.PrintOutputBin;
using PrintEncoding = Norvirex.AppDevKit.Print.PrintEncoding;
using PrintColor = Norvirex.AppDevKit.Print.PrintColor;
using PrintLayoutDirection = Norvirex.AppDevKit.Print.PrintLayoutDirection;
using PrintLayout = Norvirex.AppDevKit.Print.PrintLayout;
using PrintCapabilities = Norvirex.AppDevKit.Print.PrintCapabilities;
using PrintPageOutputQuality = Norvirex.AppDevKit.Print.PrintPageOutputQuality;
using PrintScalingType = Norvirex.AppDevKit.Print.PrintScalingType;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Holds one descriptor and converts it on request; each call to GetPrintCapabilities runs the
    /// whole conversion again and reads the descriptor through the stored reference.
    /// </summary>
    public class ElravoPrintCapabilityToADKPrintCapabilities : ElravoToADKCommon
    {
        /// <summary>
        /// May be null, in which case GetPrintCapabilities returns null instead of an object.
        /// </summary>
        private PrintCapability _printCapability;

        public ElravoPrintCapabilityToADKPrintCapabilities(PrintCapability printCapability)
        {
            this._printCapability = printCapability;
        }

        /// <summary>
        /// Returns null only when constructed with a null descriptor; otherwise returns the
        /// restored or blank base object with the assignments below applied. The assignments run
        /// after restoration, so every property set here replaces whatever value the serialized
        /// data carried for it.
        /// </summary>
        public PrintCapabilities GetPrintCapabilities()
        {
            PrintCapabilities printCaps = null;
            if (this._printCapability != null)
            {
                printCaps = CreateADKPrintCapabilities(this._printCapability);
                printCaps.BorderlessSupport = this._printCapability.BorderlessSupport;
                printCaps.Colors = GetPrintColors(this._printCapability.ColorsList);
                printCaps.DuplexSupport = this._printCapability.DuplexSupport;
                printCaps.EconoModeSupport = this._printCapability.EconoModeSupport;
                printCaps.Encodings = GetPrintEncodings(this._printCapability.EncodingsList);
                printCaps.LayoutDirections = GetLayoutDirections(this._printCapability.LayoutDirectionsList);
                printCaps.Layouts = GetLayouts(this._printCapability.LayoutsList);
                printCaps.MaxCopyCount = this._printCapability.MaxCopyCount;
                // The Has flag decides what is passed: when it is unset, null goes to GetRectSize
                // instead of the MaxCustomMediaSize field, so that field is never read for an
                // absent maximum.
                printCaps.MaxCustomMediaSize = GetRectSize(this._printCapability.HasMaxCustomMediaSize ? this._printCapability.MaxCustomMediaSize : null);
                printCaps.MediaSizes = GetMediaSizes(this._printCapability.MediaSizesList);
                printCaps.MediaTypes = GetMediaTypes(this._printCapability.MediaTypesList);
                // Same rule as the maximum size above, using the minimum's own flag.
                printCaps.MinCustomMediaSize = GetRectSize(this._printCapability.HasMinCustomMediaSize ? this._printCapability.MinCustomMediaSize:null);
                printCaps.OutputBins = GetOutputBins(this._printCapability.OutputBinsList);
                printCaps.PageOutputQualities = GetPageOutputQualities(this._printCapability.PageOutputQualitiesList);
                // Unlike the list helpers, this one yields null rather than an empty collection
                // when the source is null.
                printCaps.DeviceOutputQualities = GetDeviceOutputQualities(this._printCapability.DeviceOutputQualitiesList);
                // GetFileTypes, GetResolutions and GetRectSize resolve to members of the
                // ElravoToADKCommon base.
                printCaps.PrintableFileTypes = GetFileTypes(this._printCapability.PrintableFileTypesList);
                printCaps.Resolutions = GetResolutions(this._printCapability.ResolutionsList);
                printCaps.ScalingTypes = GetScalingTypes(this._printCapability.ScalingTypesList);
                printCaps.SecurePrintSupport = this._printCapability.SecurePrintSupport;
                printCaps.Trays = GetTrays(this._printCapability.TraysList);
            }

            return printCaps;
        }

        /// <summary>
        /// Picks the starting object. When the descriptor carries serialized data, the string is
        /// base64-decoded into a memory stream and passed to PrintCapabilities.RestoreCapabilities
        /// through a SerializableObject. Otherwise a default-constructed PrintCapabilities is
        /// returned. Convert.FromBase64String throws FormatException on text that is not valid
        /// base64, and nothing here catches it.
        /// </summary>
        private static PrintCapabilities CreateADKPrintCapabilities(PrintCapability printCapability)
        {
            PrintCapabilities printCaps;

            if (printCapability.HasSerializableData)
            {
                using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(printCapability.SerializableData)))
                {
                    printCaps = PrintCapabilities.RestoreCapabilities(new SerializableObject(memoryStream));
                }
            }
            else
            {
                return new PrintCapabilities();
            }

            return printCaps;
        }

        /// <summary>
        /// Maps each source color through PrintColorElementConverter in source order, keeping
        /// duplicates; a null source gives an empty list, never null. The list helpers below follow
        /// this same pattern, each with its own converter.
        /// </summary>
        private static List<PrintColor> GetPrintColors(IEnumerable<Common.Descriptor.Element.PrintColor> printColors)
        {
            List<PrintColor> colorList = new List<PrintColor>();
            if (printColors != null)
            {
                foreach (Common.Descriptor.Element.PrintColor color in printColors)
                {
                    Norvirex.AppDevKit.Print.PrintColor thisVlaue = PrintColorElementConverter.Convert(color);
                    colorList.Add(thisVlaue);
                }
            }
            return colorList;
        }

        private static List<PrintEncoding> GetPrintEncodings(IEnumerable<PrintEncodingType> printEncodings)
        {
            List<PrintEncoding> encodings = new List<PrintEncoding>();
            if (printEncodings != null)
            {
                foreach (PrintEncodingType encoding in printEncodings)
                {
                    Norvirex.AppDevKit.Print.PrintEncoding thisValue = PrintEncodingElementConverter.Convert(encoding);
                    encodings.Add(thisValue);
                }
            }
            return encodings;
        }

        private static List<PrintLayoutDirection> GetLayoutDirections(IEnumerable<LayoutDirection> layoutDirections)
        {
            List<PrintLayoutDirection> printLayoutDirection = new List<PrintLayoutDirection>();
            if (layoutDirections != null)
            {
                foreach (LayoutDirection direction in layoutDirections)
                {
                    Norvirex.AppDevKit.Print.PrintLayoutDirection thisValue = LayoutDirectionElementConverter.Convert(direction);
                    printLayoutDirection.Add(thisValue);
                }
            }
            return printLayoutDirection;
        }

        private static List<PrintLayout> GetLayouts(IEnumerable<LayoutType> layouts)
        {
            List<PrintLayout> printLayout = new List<PrintLayout>();
            if (layouts != null)
            {
                foreach (LayoutType layoutType in layouts)
                {
                    Norvirex.AppDevKit.Print.PrintLayout thisValue = LayoutTypeElementConverter.Convert(layoutType);
                    printLayout.Add(thisValue);
                }

            }
            return printLayout;
        }

        /// <summary>
        /// Sizes map to the ADK Common MediaSize type rather than a Print type.
        /// </summary>
        private static List<MediaSize> GetMediaSizes(IEnumerable<Elravo.Common.Descriptor.Element.MediaSize> mediaSizes)
        {
            List<MediaSize> builtMedia = new List<MediaSize>();
            if (mediaSizes != null)
            {
                foreach (Common.Descriptor.Element.MediaSize item in mediaSizes)
                {
                    Norvirex.AppDevKit.Common.MediaSize thisValue = MediaSizeElementConverter.Convert(item);
                    builtMedia.Add(thisValue);
                }
            }

            return builtMedia;
        }

        private static List<PrintMediaType> GetMediaTypes(IEnumerable<Elravo.Common.Descriptor.Element.PrintMediaType> mediaTypes)
        {
            List<PrintMediaType> adkPrintMedias = new List<PrintMediaType>();
            if (mediaTypes != null)
            {
                foreach (Elravo.Common.Descriptor.Element.PrintMediaType elravoMediaType in mediaTypes)
                {
                    Norvirex.AppDevKit.Print.PrintMediaType thisValue = MediaTypeElementConverter.Convert(elravoMediaType);
                    adkPrintMedias.Add(thisValue);
                }
            }

            return adkPrintMedias;
        }

        private static List<PrintOutputBin> GetOutputBins(IEnumerable<Elravo.Common.Descriptor.Element.PrintOutputBin> outputBins)
        {
            List<PrintOutputBin> destBins = new List<PrintOutputBin>();
            if (outputBins != null)
            {
                foreach (Elravo.Common.Descriptor.Element.PrintOutputBin item in outputBins)
                {
                    Norvirex.AppDevKit.Print.PrintOutputBin thisValue = PrintOutputBinElementConverter.Convert(item);
                    destBins.Add(thisValue);
                }
            }

            return destBins;
        }

        /// <summary>
        /// Uses the same converter as the per-media lists in GetDeviceOutputQualities, so both
        /// produce the same ADK value for a given source quality.
        /// </summary>
        private static List<PrintPageOutputQuality> GetPageOutputQualities(IEnumerable<Elravo.Common.Descriptor.Element.PrintQualityType> printQualities)
        {
            List<PrintPageOutputQuality> qualityList = new List<PrintPageOutputQuality>();
            if (printQualities != null)
            {
                foreach (Elravo.Common.Descriptor.Element.PrintQualityType sourceQuality in printQualities)
                {
                    Norvirex.AppDevKit.Print.PrintPageOutputQuality thisValue = PrintQualityTypeElementConverter.Convert(sourceQuality);
                    qualityList.Add(thisValue);
                }
            }
            return qualityList;
        }

        /// <summary>
        /// The source elements are the nested Types.ScalingType values of the descriptor's
        /// PrintScaling.
        /// </summary>
        private static List<PrintScalingType> GetScalingTypes(IEnumerable<global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType> scalingTypes)
        {
            List<PrintScalingType> scalingTypeList = new List<PrintScalingType>();
            if (scalingTypes != null)
            {
                foreach (Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType scalingType in scalingTypes)
                {
                    Norvirex.AppDevKit.Print.PrintScalingType thisValue = ScalingElementConverter.Convert(scalingType);
                    scalingTypeList.Add(thisValue);
                }
            }

            return scalingTypeList;
        }

        private static List<PrintInputTray> GetTrays(IEnumerable<Elravo.Common.Descriptor.Element.PrintInputTray> inputTrays)
        {
            List<PrintInputTray> printInputTrays = new List<PrintInputTray>();
            if (inputTrays != null)
            {
                foreach (Elravo.Common.Descriptor.Element.PrintInputTray tray in inputTrays)
                {
                    Norvirex.AppDevKit.Print.PrintInputTray thisValue = PrintInputTrayElementConverter.Convert(tray);
                    printInputTrays.Add(thisValue);
                };
            }

            return printInputTrays;
        }

        /// <summary>
        /// Builds a map from ADK media type to the page qualities supported for that media. For
        /// each source entry, the media type is converted, and its quality list is mapped element
        /// by element in order.
        /// </summary>
        private static Dictionary<PrintMediaType, List<PrintPageOutputQuality>> GetDeviceOutputQualities(
            IEnumerable<PrintCapability.Types.PrintDeviceOutputQuality> deviceOutputQualities)
        {
            if (deviceOutputQualities == null)
            {
                return null;
            }

            Dictionary<PrintMediaType, List<PrintPageOutputQuality>> deviceOutputQuality = new Dictionary<PrintMediaType, List<PrintPageOutputQuality>>();
            foreach (PrintCapability.Types.PrintDeviceOutputQuality printDeviceOutputQuality in deviceOutputQualities)
            {
                Norvirex.AppDevKit.Print.PrintMediaType mediaType =
                    MediaTypeElementConverter.Convert(printDeviceOutputQuality.MediaType);
                List<PrintPageOutputQuality> pageOutputQualities = printDeviceOutputQuality.PageOutputQualitiesList.Select(PrintQualityTypeElementConverter.Convert).ToList();
                // Indexer assignment rather than Add: if two entries convert to the same media
                // type, the later list replaces the earlier one instead of throwing. For example,
                // entries (plain, [A]) and then (plain, [B, C]) leave plain mapped to [B, C].
                deviceOutputQuality[mediaType] = pageOutputQualities;
            }

            return deviceOutputQuality;
        }
    }
}
