/*
 * Converts a print-capabilities object from the Norvirex app dev kit into the Elravo
 * protocol-buffer PrintCapability message. GetElravoPrintCapability fills one builder field by
 * field, in a fixed order. Scalar flags are copied directly. Most list fields come from private
 * iterators that pass each source element to a static element converter; resolutions are built in
 * place instead. Static helpers build the constraint tree, where one media-constraint helper
 * serves tray, duplex and borderless constraints alike. The only shared state is the source
 * object, which is fixed at construction and read on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Elravo.Common.Error;
using Google.ProtocolBuffers;

namespace Elravo.ADK.Connector
{
    using Elravo.Common.Descriptor.BaseFunc;
    using Elravo.Common.Descriptor.Element;

    public class ADKPrintCapabilitiesToElravoPrintCapability
    {
        /// <summary>
        /// Assigned once in the constructor and never null afterwards. Every getter reads it, so
        /// the result reflects the source's contents when GetElravoPrintCapability runs, not when
        /// the converter was created.
        /// </summary>
        private readonly PrintCapabilities adkPrintCapabilities;

        /// <summary>
        /// Rejects null at construction so GetElravoPrintCapability can read the source without
        /// checking it again.
        /// </summary>
        public ADKPrintCapabilitiesToElravoPrintCapability(PrintCapabilities printCapabilities)
        {
            if (printCapabilities != null)
            {
                adkPrintCapabilities = printCapabilities;
            }
            else
            {
                throw new ElravoCoreException($"{nameof(ADKPrintCapabilitiesToElravoPrintCapability)} is called with null", ElravoCoreErrorCode.ArgIsNull);
            }
        }

        /// <summary>
        /// Creates a new builder on each call, so repeated calls give independent messages. The
        /// Get* iterators are lazy and run only when the foreach below enumerates them, so a
        /// converter exception surfaces partway through the build and nothing is returned.
        /// MediaSizes, Trays, MediaTypes, PrintableFileTypes, Colors, LayoutDirections, Layouts,
        /// PageOutputQualities, Resolutions, ScalingTypes and Encodings are enumerated without a
        /// null check, so a null one raises NullReferenceException here.
        /// </summary>
        public PrintCapability GetElravoPrintCapability()
        {
            var elravoPrintCapabilityBuilder = PrintCapability.CreateBuilder();

            // MediaSize
            foreach (var elravoMediaSize in GetMediaSizes())
            {
                elravoPrintCapabilityBuilder.AddMediaSizes(elravoMediaSize);
            }

            // Maximum Custom Media Size
            elravoPrintCapabilityBuilder.SetMaxCustomMediaSize(GetMaxCustomMediaSize());

            // Minimum Custom Media Size
            elravoPrintCapabilityBuilder.SetMinCustomMediaSize(GetMinCustomMediaSize());

            // PrintInputTray
            foreach (var elravoPrintInputTray in GetTrays())
            {
                elravoPrintCapabilityBuilder.AddTrays(elravoPrintInputTray);
            }

            // PrintOutput
            foreach (var elravoPrintOutputBin in GetOutputBins())
            {
                elravoPrintCapabilityBuilder.AddOutputBins(elravoPrintOutputBin);
            }

            // MediaType
            foreach (var elravoPrintMediaType in GetMediaTypes())
            {
                elravoPrintCapabilityBuilder.AddMediaTypes(elravoPrintMediaType);
            }

            // DuplexSupport
            elravoPrintCapabilityBuilder.SetDuplexSupport(adkPrintCapabilities.DuplexSupport);

            // BorderlessSupport
            elravoPrintCapabilityBuilder.SetBorderlessSupport(adkPrintCapabilities.BorderlessSupport);

            // PrintableFileType
            foreach (var printableFileType in GetPrintableFileType())
            {
                elravoPrintCapabilityBuilder.AddPrintableFileTypes(printableFileType);
            }

            // MaxCopyCount
            elravoPrintCapabilityBuilder.SetMaxCopyCount(adkPrintCapabilities.MaxCopyCount);

            // SecurePrintSupport
            elravoPrintCapabilityBuilder.SetSecurePrintSupport(adkPrintCapabilities.SecurePrintSupport);

            // EconoModeSupport
            elravoPrintCapabilityBuilder.SetEconoModeSupport(adkPrintCapabilities.EconoModeSupport);

            // PrintColor
            foreach (var elravoPrintColor in GetPrintColors())
            {
                elravoPrintCapabilityBuilder.AddColors(elravoPrintColor);
            }

            // LayoutDirection
            foreach (var elravoLayoutDirection in GetLayoutDirections())
            {
                elravoPrintCapabilityBuilder.AddLayoutDirections(elravoLayoutDirection);
            }

            // Layout
            foreach (var elravoLayout in GetLayouts())
            {
                elravoPrintCapabilityBuilder.AddLayouts(elravoLayout);
            }

            // PrintPageOutputQuality
            foreach (var elravoPageOutputQuality in GetPageOutQualities())
            {
                elravoPrintCapabilityBuilder.AddPageOutputQualities(elravoPageOutputQuality);
            }

            // Null and empty mean different things here. A null source map returns null, nothing
            // is added, and the disable flag becomes true. An empty map returns an empty list,
            // nothing is added, and the flag stays false.
            var printDeviceOutputQualities = GetPrintDeviceOutputQualities();
            if (printDeviceOutputQualities != null)
            {
                elravoPrintCapabilityBuilder.AddRangeDeviceOutputQualities(printDeviceOutputQualities);
            }

            // PrintDeviceOutputQualities
            elravoPrintCapabilityBuilder.SetIsDeviceOutputQualitiesDisable(printDeviceOutputQualities == null);

            // Resolution
            foreach (var elravoResolutionBuilder in GetResolutions())
            {
                elravoPrintCapabilityBuilder.AddResolutions(elravoResolutionBuilder);
            }

            // ScalingType
            foreach (var elravoScalingType in GetScalingTyps())
            {
                elravoPrintCapabilityBuilder.AddScalingTypes(elravoScalingType);
            }

            // PrintEncodingType
            foreach (var elravoPrintEncodingType in GetPrintEncodingTypes())
            {
                elravoPrintCapabilityBuilder.AddEncodings(elravoPrintEncodingType);
            }

            // SerializableObject
            var serializableObject = adkPrintCapabilities.GetSerializableObject();
            // When present, the object is serialized into memory and stored as Base64 text; three
            // bytes become four characters. When it is null, SerializableData stays unset.
            if (serializableObject != null)
            {
                using (var stream = new MemoryStream())
                {
                    serializableObject.SerializeTo(stream);

                    byte[] serializableData = stream.ToArray();
                    elravoPrintCapabilityBuilder.SetSerializableData(Convert.ToBase64String(serializableData));
                }
            }

            // CopyPrintSupport
            elravoPrintCapabilityBuilder.SetCopyPrintSupport(adkPrintCapabilities.CopyPrintSupport);

            // LabelPrintSupport
            elravoPrintCapabilityBuilder.SetLabelPrintSupport(adkPrintCapabilities.LabelPrintSupport);

            // The constraint field is set only when the source has a constraint; otherwise it is
            // absent from the message rather than empty.
            if (adkPrintCapabilities.Constraint != null)
            {
                elravoPrintCapabilityBuilder.SetConstraint(GetPrintConstraint(adkPrintCapabilities.Constraint));
            }

            // Supply type is copied without a null check. Queue, port and driver name start null in
            // the kit (no driver queue) and are copied as empty.
            elravoPrintCapabilityBuilder.SetSupplyType(PrintSupplyTypeElementConverter.Convert(adkPrintCapabilities.SupplyType));
                        
            // The ?? substitutes an empty string, so the message always carries these three names,
            // and an empty value stands for a null one.
            elravoPrintCapabilityBuilder.SetQueueName(adkPrintCapabilities.QueueName ?? string.Empty);
            elravoPrintCapabilityBuilder.SetPortName(adkPrintCapabilities.PortName ?? string.Empty);
            elravoPrintCapabilityBuilder.SetDriverName(adkPrintCapabilities.DriverName ?? string.Empty);

            // Freezes the builder into the immutable message. The builder is local, so it is not
            // reused after this.
            return elravoPrintCapabilityBuilder.Build();
        }

        /// <summary>
        /// Yields one converted size per source size, in source order. Because it uses yield, a
        /// null MediaSizes throws only when enumeration starts, not when the method is called.
        /// </summary>
        private IEnumerable<MediaSize> GetMediaSizes()
        {
            foreach (var mediaSize in adkPrintCapabilities.MediaSizes)
            {
                yield return MediaSizeElementConverter.Convert(mediaSize);
            }
        }

        /// <summary>
        /// Returns the builder rather than a built message; the setter in GetElravoPrintCapability
        /// takes it in that form. Width and height are copied unchanged and only the unit is
        /// converted, so the numbers keep their meaning only together with that unit.
        /// </summary>
        private RectSize.Builder GetMaxCustomMediaSize()
        {
            var maxCustomMediaSize = RectSize.CreateBuilder();
            if (adkPrintCapabilities.MaxCustomMediaSize != null)
            {
                maxCustomMediaSize.SetWidth(adkPrintCapabilities.MaxCustomMediaSize.Width);
                maxCustomMediaSize.SetHeight(adkPrintCapabilities.MaxCustomMediaSize.Height);
                maxCustomMediaSize.SetUnit(UnitElementConverter.Convert(adkPrintCapabilities.MaxCustomMediaSize.Unit));
            }
            return maxCustomMediaSize;
        }

        /// <summary>
        /// Mirrors GetMaxCustomMediaSize for the minimum bound. A null source gives an empty
        /// builder, not a skipped field.
        /// </summary>
        private RectSize.Builder GetMinCustomMediaSize()
        {
            var minCustomMediaSize = RectSize.CreateBuilder();
            if (adkPrintCapabilities.MinCustomMediaSize != null)
            {
                minCustomMediaSize.SetWidth(adkPrintCapabilities.MinCustomMediaSize.Width);
                minCustomMediaSize.SetHeight(adkPrintCapabilities.MinCustomMediaSize.Height);
                minCustomMediaSize.SetUnit(UnitElementConverter.Convert(adkPrintCapabilities.MinCustomMediaSize.Unit));
            }
            return minCustomMediaSize;
        }

        /// <summary>
        /// Trays go through the same converter that GetTrayConstraint uses, so a tray named in a
        /// constraint converts to the same value as in the top-level list.
        /// </summary>
        private IEnumerable<PrintInputTray> GetTrays()
        {
            foreach (var elravoPrintInputTray in adkPrintCapabilities.Trays)
            {
                yield return PrintInputTrayElementConverter.Convert(elravoPrintInputTray);
            }
        }

        /// <summary>
        /// Among the list iterators, only this one guards against a null collection. A null
        /// OutputBins yields an empty sequence, so no bins are added and no exception is raised.
        /// </summary>
        private IEnumerable<PrintOutputBin> GetOutputBins()
        {
            if (adkPrintCapabilities.OutputBins != null)
            {
                foreach (var elravoPrintOutputBin in adkPrintCapabilities.OutputBins)
                {
                    yield return PrintOutputBinElementConverter.Convert(elravoPrintOutputBin);
                }
            }
        }

        /// <summary>
        /// Uses the same media-type converter as the device-output-quality keys and the media
        /// constraints, so media types match across all three places.
        /// </summary>
        private IEnumerable<PrintMediaType> GetMediaTypes()
        {
            foreach (var elravoPrintMediaType in adkPrintCapabilities.MediaTypes)
            {
                yield return MediaTypeElementConverter.Convert(elravoPrintMediaType);
            }
        }

        private IEnumerable<FileType> GetPrintableFileType()
        {
            foreach (var elravoPrintableFileType in adkPrintCapabilities.PrintableFileTypes)
            {
                yield return FileTypeElementConverter.Convert(elravoPrintableFileType);
            }
        }

        private IEnumerable<PrintColor> GetPrintColors()
        {
            foreach (var elravoPrintColor in adkPrintCapabilities.Colors)
            {
                yield return PrintColorElementConverter.Convert(elravoPrintColor);
            }
        }

        private IEnumerable<LayoutType> GetLayouts()
        {
            foreach (var elravoLayout in adkPrintCapabilities.Layouts)
            {
                yield return LayoutTypeElementConverter.Convert(elravoLayout);
            }
        }

        private IEnumerable<LayoutDirection> GetLayoutDirections()
        {
            foreach (var elravoLayoutDirection in adkPrintCapabilities.LayoutDirections)
            {
                yield return LayoutDirectionElementConverter.Convert(elravoLayoutDirection);
            }
        }

        /// <summary>
        /// Page output qualities use the same converter as the per-media-type quality lists in
        /// GetPrintDeviceOutputQualities.
        /// </summary>
        private IEnumerable<PrintQualityType> GetPageOutQualities()
        {
            foreach (var printQuality in adkPrintCapabilities.PageOutputQualities)
            {
                yield return PrintQualityTypeElementConverter.Convert(printQuality);
            }
        }
        /// <summary>
        /// Builds each Resolution directly instead of through a converter, copying the
        /// dots-per-inch values one to one. For example, a source of 600 by 1200 gives Xdpi 600 and
        /// Ydpi 1200. A new builder is made for every resolution, so the yielded builders share no
        /// state.
        /// </summary>
        private IEnumerable<Resolution.Builder> GetResolutions()
        {
            foreach (var resolution in adkPrintCapabilities.Resolutions)
            {
                var resolutionBuilder = Resolution.CreateBuilder();
                resolutionBuilder.SetXdpi(resolution.XDpi);
                resolutionBuilder.SetYdpi(resolution.YDpi);
                yield return resolutionBuilder;
            }
        }

        private IEnumerable<PrintScaling.Types.ScalingType> GetScalingTyps()
        {
            foreach (var printScalingType in adkPrintCapabilities.ScalingTypes)
            {
                yield return ScalingElementConverter.Convert(printScalingType);
            }
        }

        private IEnumerable<PrintEncodingType> GetPrintEncodingTypes()
        {
            foreach (var encoding in adkPrintCapabilities.Encodings)
            {
                yield return PrintEncodingElementConverter.Convert(encoding);
            }
        }

        /// <summary>
        /// Unlike the iterators, this method materialises a list so it can return null for an
        /// absent map. Each map entry becomes one message that pairs the converted media type with
        /// its converted qualities, in the map's enumeration order. For example, an entry whose key
        /// is one media type and whose value holds two qualities yields one message with that media
        /// type and two page output qualities.
        /// </summary>
        private IEnumerable<PrintCapability.Types.PrintDeviceOutputQuality> GetPrintDeviceOutputQualities()
        {
            if (adkPrintCapabilities.DeviceOutputQualities == null)
            {
                return null;
            }

            var printDeviceOutputQualities =
                new List<PrintCapability.Types.PrintDeviceOutputQuality>();

            foreach (var deviceOutputQuality in adkPrintCapabilities.DeviceOutputQualities)
            {
                var mediaType = MediaTypeElementConverter.Convert(deviceOutputQuality.Key);
                // Select is lazy. AddRangePageOutputQualities enumerates it before Build, so the
                // conversion happens inside the builder chain below.
                var printQualities = deviceOutputQuality.Value.Select(PrintQualityTypeElementConverter.Convert);
                
                printDeviceOutputQualities.Add(
                    PrintCapability.Types.PrintDeviceOutputQuality
                    .CreateBuilder()
                    .SetMediaType(mediaType)
                    .AddRangePageOutputQualities(printQualities).Build());
            }

            return printDeviceOutputQualities;
        }

        /// <summary>
        /// Tray and duplex constraints are enumerated as key/value pairs, and each entry becomes
        /// one repeated item. The borderless constraint is a single media constraint. A null part
        /// is skipped, which leaves its repeated field empty or, for borderless, unset.
        /// </summary>
        private static PrintConstraint GetPrintConstraint(Norvirex.AppDevKit.Print.PrintConstraint constraint)
        {
            var printConstraintBuilder = PrintConstraint.CreateBuilder();

            if (constraint.TrayConstraint != null)
            {
                foreach (var trayConstraint in constraint.TrayConstraint)
                {
                    printConstraintBuilder.AddTrayConstraint(
                        GetTrayConstraint(trayConstraint));
                }
            }

            if (constraint.DuplexConstraint != null)
            {
                foreach (var duplexConstraint in constraint.DuplexConstraint)
                {
                    printConstraintBuilder.AddDuplexConstraint(
                        GetDuplexConstraint(duplexConstraint));
                }
            }

            if (constraint.BorderlessConstraint != null)
            {
                printConstraintBuilder.SetBorderlessConstraint(GetMediaConstraint(constraint.BorderlessConstraint));
            }
            
            return printConstraintBuilder.Build();
        }

        /// <summary>
        /// Only the key is converted by a converter. The value goes through GetMediaConstraint, the
        /// same path as tray and borderless constraints.
        /// </summary>
        private static DuplexConstraint GetDuplexConstraint(KeyValuePair<Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType, Norvirex.AppDevKit.Print.PrintConstraint.MediaConstraint> constraint)
        {
            var duplexConstraintBuilder = DuplexConstraint.CreateBuilder();
            duplexConstraintBuilder.SetDuplexConstraintType(DuplexConstraintConverter.Convert(constraint.Key));
            duplexConstraintBuilder.SetMediaConstraint(GetMediaConstraint(constraint.Value));            

            return duplexConstraintBuilder.Build();
        }

        /// <summary>
        /// Pairs one converted input tray with the media sizes and types allowed in it. The tray
        /// converter is the one used for the top-level Trays list.
        /// </summary>
        private static TrayConstraint GetTrayConstraint(KeyValuePair<Norvirex.AppDevKit.Print.PrintInputTray, Norvirex.AppDevKit.Print.PrintConstraint.MediaConstraint> constraint)
        {
            var trayConstraintBuilder = TrayConstraint.CreateBuilder();
            trayConstraintBuilder.SetInputTray(PrintInputTrayElementConverter.Convert(constraint.Key));
            trayConstraintBuilder.SetMediaConstraint(GetMediaConstraint(constraint.Value));

            return trayConstraintBuilder.Build();
        }       

        /// <summary>
        /// SupportMediaSizes and SupportMediaTypes are enumerated without a null check, so a media
        /// constraint with a null list throws. Empty lists give an empty MediaConstraint. Sizes and
        /// types use the same converters as the top-level lists, so entries compare equal to them.
        /// </summary>
        private static MediaConstraint GetMediaConstraint(Norvirex.AppDevKit.Print.PrintConstraint.MediaConstraint constraint)
        {
            var mediaConstraint = MediaConstraint.CreateBuilder();
            foreach (var mediaSize in constraint.SupportMediaSizes)
            {
                mediaConstraint.AddMediaSize(MediaSizeElementConverter.Convert(mediaSize));
            }

            foreach (var mediaType in constraint.SupportMediaTypes)
            {
                mediaConstraint.AddMediaType(MediaTypeElementConverter.Convert(mediaType));
            }

            return mediaConstraint.Build();           
        }
    }
}
