/*
 * Converts one kit print-capabilities object into a PrintCapability by copying it field by field
 * into a single builder. The constructor rejects null, and GetElravoPrintCapability then visits
 * the fields in a fixed order. Each list field goes through a lazy private iterator that maps its
 * items with an element converter class; the iterator only runs when the builder loop reads it.
 * Flags, counts and names are copied directly. The serializable object is stored as Base64, and
 * the constraint tree is rebuilt by static helpers that share GetMediaConstraint. The only state
 * is the wrapped capabilities, which every call reads afresh.
 */
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.ADK.Windows.Connector
{
    /// <summary>
    /// The wrapped kit instance is fixed at construction, and it is the only input any conversion
    /// reads.
    /// </summary>
    public class ADKPrintCapabilitiesToElravoPrintCapability
    {
        //Adk printCapabilities
        private Norvirex.AppDevKit.Print.PrintCapabilities adkPrintCapabilities;
        
        /// <summary>
        /// Rejecting null here means later reads only need to guard individual properties, not the
        /// wrapped object itself. A null argument raises ElravoCoreException with
        /// CoreNullReference.
        /// </summary>
        public ADKPrintCapabilitiesToElravoPrintCapability(Norvirex.AppDevKit.Print.PrintCapabilities printCapabilities)
        {
            if (printCapabilities != null)
            {
                adkPrintCapabilities = printCapabilities;
            }
            else
            {
                throw new ElravoCoreException("ADKPrintCapabilitiesToElravoPrintCapability is called with null", ElravoCoreErrorCode.CoreNullReference);
            }
        }

        public PrintCapability GetElravoPrintCapability()
        {
            // A new builder is created on every call, so repeated calls produce independent
            // PrintCapability objects and nothing accumulates between them.
            PrintCapability.Builder elravoPrintCapabilityBuilder = PrintCapability.CreateBuilder();

            //PrintMediaSize
            foreach(var printMediaSize in GetMediaSizes())
            {
                // GetMediaSizes is lazy, so a converter exception for one media size surfaces
                // inside this loop, after the earlier items have already been added.
                elravoPrintCapabilityBuilder.AddMediaSizes(printMediaSize);
            }

            //MaxCustomMediaSize
            elravoPrintCapabilityBuilder.SetMaxCustomMediaSize(GetMaxCustomMediaSize());
            //MinCustomMediaSize
            elravoPrintCapabilityBuilder.SetMinCustomMediaSize(GetMinCustomMediaSize());

            //Trays
            foreach (var tray in GetTrays())
            {
                // Trays are converted with the same converter that GetTrayConstraint uses for tray
                // keys.
                elravoPrintCapabilityBuilder.AddTrays(tray);
            }

            //OutputBins
            foreach (var outputBin in GetOutputBins())
            {
                // This loop adds nothing when the kit has no OutputBins collection, because
                // GetOutputBins guards against null.
                elravoPrintCapabilityBuilder.AddOutputBins(outputBin);
            }

            //MediaTypes
            foreach (var mediaType in GetMediaTypes())
            {
                // The media types use the same converter that GetMediaConstraint applies to
                // constraint media types.
                elravoPrintCapabilityBuilder.AddMediaTypes(mediaType);
            }

            //DuplexSupport
            elravoPrintCapabilityBuilder.SetDuplexSupport(adkPrintCapabilities.DuplexSupport);

            //BorderlessSupport
            elravoPrintCapabilityBuilder.SetBorderlessSupport(adkPrintCapabilities.BorderlessSupport);

            //SecurePrintSupport
            elravoPrintCapabilityBuilder.SetSecurePrintSupport(adkPrintCapabilities.SecurePrintSupport);

            //PrintableFileTypes
            foreach (var fileType in GetPrintableFileType())
            {
                // Items are added in the kit collection's enumeration order, which holds for every
                // list in this method.
                elravoPrintCapabilityBuilder.AddPrintableFileTypes(fileType);
            }

            //MaxCopyCount
            elravoPrintCapabilityBuilder.SetMaxCopyCount(adkPrintCapabilities.MaxCopyCount);

            //EconoModeSupport
            elravoPrintCapabilityBuilder.SetEconoModeSupport(adkPrintCapabilities.EconoModeSupport);

            //Colors
            foreach (var color in GetPrintColors())
            {
                // Each kit color becomes exactly one PrintColor, so duplicate kit entries stay
                // duplicated.
                elravoPrintCapabilityBuilder.AddColors(color);
            }

            //LayoutDirections
            foreach (var item in GetLayoutDirections())
            {
                // Layout directions and layouts are separate kit collections and are added
                // independently of each other.
                elravoPrintCapabilityBuilder.AddLayoutDirections(item);
            }

            //Layouts
            foreach (var item in GetLayouts())
            {
                elravoPrintCapabilityBuilder.AddLayouts(item);
            }

            //PageOutputQualities
            foreach (var item in GetPageOutQualities())
            {
                // The page output qualities come from GetPageOutQualities, which maps them to
                // PrintQualityType values.
                elravoPrintCapabilityBuilder.AddPageOutputQualities(item);
            }

            //Resolutions
            foreach (var item in GetResolutions())
            {
                // These items are unbuilt Resolution builders, and AddResolutions receives them as
                // builders.
                elravoPrintCapabilityBuilder.AddResolutions(item);
            }

            //ScalingTypes
            foreach (var item in GetScalingTyps())
            {
                // The scaling types map to PrintScaling.Types.ScalingType values.
                elravoPrintCapabilityBuilder.AddScalingTypes(item);
            }

            //Encodings
            foreach (var encoding in GetPrintEncodingTypes())
            {
                // This is the last list field. The serialized blob, constraint, supply type and
                // names follow it.
                elravoPrintCapabilityBuilder.AddEncodings(encoding);
            }

            //SerializableObject Base64
            var serializableObject = adkPrintCapabilities.GetSerializableObject();
            // When the kit returns no serializable object, SetSerializableData is skipped and the
            // field stays unset on the builder.
            if (serializableObject != null)
            {
                // The stream only lives for this conversion, and the using block disposes it once
                // the bytes are copied out.
                using (var ms = new System.IO.MemoryStream())
                {
                    serializableObject.SerializeTo(ms);
                    // ToArray copies the whole written buffer whatever the stream position is, so
                    // there is no need to rewind after SerializeTo.
                    var bytes = ms.ToArray();
                    // Base64 turns every 3 bytes into 4 characters. For example, a 6-byte
                    // serialization becomes an 8-character string.
                    elravoPrintCapabilityBuilder.SetSerializableData(Convert.ToBase64String(bytes));
                }
            }

            //Constraint
            if (adkPrintCapabilities.Constraint != null)
            {
                // A null constraint leaves the field unset rather than producing an empty
                // PrintConstraint.
                elravoPrintCapabilityBuilder.SetConstraint(GetPrintConstraint(adkPrintCapabilities.Constraint));
            }

            //SupplyType
            elravoPrintCapabilityBuilder.SetSupplyType(PrintSupplyTypeElementConverter.Convert(adkPrintCapabilities.SupplyType));

            //QueueName
            elravoPrintCapabilityBuilder.SetQueueName(adkPrintCapabilities.QueueName);

            //PortName
            elravoPrintCapabilityBuilder.SetPortName(adkPrintCapabilities.PortName);

            //DriverName
            elravoPrintCapabilityBuilder.SetDriverName(adkPrintCapabilities.DriverName);

            // Build runs only after every field above has been set or skipped.
            return elravoPrintCapabilityBuilder.Build();
        }

        /// <summary>
        /// Lazy sequence that is read only while GetElravoPrintCapability runs. A null MediaSizes
        /// collection throws at that point, because only OutputBins is guarded against null.
        /// </summary>
        private IEnumerable<MediaSize> GetMediaSizes()
        {
            foreach (var adkMediaSize in adkPrintCapabilities.MediaSizes)
            {
                yield return MediaSizeElementConverter.Convert(adkMediaSize);
            }
        }

        /// <summary>
        /// This returns a builder rather than a built RectSize. When MaxCustomMediaSize is null,
        /// the builder is returned with no width, height or unit set.
        /// </summary>
        private RectSize.Builder GetMaxCustomMediaSize()
        {
            RectSize.Builder elravoMaxCustomMediaSizeBuilder = RectSize.CreateBuilder();

            if (adkPrintCapabilities.MaxCustomMediaSize != null)
            {
                elravoMaxCustomMediaSizeBuilder.SetWidth(adkPrintCapabilities.MaxCustomMediaSize.Width);
                elravoMaxCustomMediaSizeBuilder.SetHeight(adkPrintCapabilities.MaxCustomMediaSize.Height);
                // Width and height pass through unchanged, and only the unit enum is translated.
                // For example, 297 by 420 in millimetres stays 297 by 420 with the converted unit.
                elravoMaxCustomMediaSizeBuilder.SetUnit(UnitElementConverter.Convert(adkPrintCapabilities.MaxCustomMediaSize.Unit));
            }

            return elravoMaxCustomMediaSizeBuilder;
        }

        /// <summary>
        /// This mirrors GetMaxCustomMediaSize for the minimum size, with the same empty-builder
        /// result when the kit value is null.
        /// </summary>
        private RectSize.Builder GetMinCustomMediaSize()
        {
            RectSize.Builder elravoMinCustomMediaSizeBuilder = RectSize.CreateBuilder();

            if (adkPrintCapabilities.MinCustomMediaSize != null)
            {
                elravoMinCustomMediaSizeBuilder.SetWidth(adkPrintCapabilities.MinCustomMediaSize.Width);
                elravoMinCustomMediaSizeBuilder.SetHeight(adkPrintCapabilities.MinCustomMediaSize.Height);
                elravoMinCustomMediaSizeBuilder.SetUnit(UnitElementConverter.Convert(adkPrintCapabilities.MinCustomMediaSize.Unit));
            }
            return elravoMinCustomMediaSizeBuilder;
        }

        private IEnumerable<PrintInputTray> GetTrays()
        {
            foreach (var adkTray in adkPrintCapabilities.Trays)
            {
                yield return PrintInputTrayElementConverter.Convert(adkTray);
            }
        }

        /// <summary>
        /// This is the only list iterator that checks its collection for null; a null OutputBins
        /// yields an empty sequence.
        /// </summary>
        private IEnumerable<PrintOutputBin> GetOutputBins()
        {
            if (adkPrintCapabilities.OutputBins != null)
            {
                foreach (var adkOutputBin in adkPrintCapabilities.OutputBins)
                {
                    yield return PrintOutputBinElementConverter.Convert(adkOutputBin);
                }
            }            
        }

        private IEnumerable<PrintMediaType> GetMediaTypes()
        {
            foreach (var adkMediaType in adkPrintCapabilities.MediaTypes)
            {
                yield return MediaTypeElementConverter.Convert(adkMediaType);
            }
        }

        private IEnumerable<FileType> GetPrintableFileType()
        {
            foreach (var adkPrintableFileType in adkPrintCapabilities.PrintableFileTypes)
            {
                yield return FileTypeElementConverter.Convert(adkPrintableFileType);
            }
        }
        
        private IEnumerable<PrintColor> GetPrintColors()
        {
            foreach (var adkPrintColor in adkPrintCapabilities.Colors)
            {
                yield return PrintColorElementConverter.Convert(adkPrintColor);
            }
        }

        private IEnumerable<LayoutType> GetLayouts()
        {
            foreach (var item in adkPrintCapabilities.Layouts)
            {
                yield return LayoutTypeElementConverter.Convert(item);
            }
        }

        private IEnumerable<LayoutDirection> GetLayoutDirections()
        {
            foreach (var item in adkPrintCapabilities.LayoutDirections)
            {
                yield return LayoutDirectionElementConverter.Convert(item);
            }
        }

        private IEnumerable<PrintQualityType> GetPageOutQualities()
        {
            foreach (var item in adkPrintCapabilities.PageOutputQualities)
            {
                yield return PrintQualityTypeElementConverter.Convert(item);
            }
        }

        /// <summary>
        /// Each kit resolution becomes a new builder with the horizontal and vertical dpi copied
        /// separately. For example, XDpi 600 and YDpi 1200 give Xdpi 600 and Ydpi 1200.
        /// </summary>
        private IEnumerable<Resolution.Builder> GetResolutions()
        {
            foreach (var item in adkPrintCapabilities.Resolutions)
            {
                Resolution.Builder resolutionBuilder = Resolution.CreateBuilder();
                resolutionBuilder.SetXdpi(item.XDpi);
                resolutionBuilder.SetYdpi(item.YDpi);
                yield return resolutionBuilder;
            }
        }

        private IEnumerable<PrintScaling.Types.ScalingType> GetScalingTyps()
        {
            foreach (var item in adkPrintCapabilities.ScalingTypes)
            {
                yield return ScalingElementConverter.Convert(item);
            }
        }

        private IEnumerable<PrintEncodingType> GetPrintEncodingTypes()
        {
            foreach (var adkPrintEncoding in adkPrintCapabilities.Encodings)
            {
                yield return PrintEncodingElementConverter.Convert(adkPrintEncoding);
            }
        }

        /// <summary>
        /// Each of the three parts is optional; a null part is skipped, and an empty
        /// PrintConstraint is built when all are null. Tray and duplex entries are key/value pairs
        /// added in enumeration order.
        /// </summary>
        private static PrintConstraint GetPrintConstraint(Norvirex.AppDevKit.Print.PrintConstraint constraint)
        {
            PrintConstraint.Builder builder = PrintConstraint.CreateBuilder();
            if (constraint.TrayConstraint != null)
            {
                foreach (var tConstraint in constraint.TrayConstraint)
                {
                    builder.AddTrayConstraint(GetTrayConstraint(tConstraint));
                }
            }

            if (constraint.DuplexConstraint != null)
            {
                foreach (var dConstraint in constraint.DuplexConstraint)
                {
                    builder.AddDuplexConstraint(GetDuplexConstraint(dConstraint));
                }
            }

            if (constraint.BorderlessConstraint != null)
            {
                // The borderless part is a single media constraint, not a keyed collection like
                // the tray and duplex parts.
                builder.SetBorderlessConstraint(GetMediaConstraint(constraint.BorderlessConstraint));
            }

            return builder.Build();
        }

        /// <summary>
        /// The duplex key is translated by DuplexConstraintConverter, and its media constraint goes
        /// through the shared GetMediaConstraint.
        /// </summary>
        private static DuplexConstraint GetDuplexConstraint(KeyValuePair<Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType, Norvirex.AppDevKit.Print.PrintConstraint.MediaConstraint> constraint)
        {
            DuplexConstraint.Builder duplexConstraintBuilder = DuplexConstraint.CreateBuilder();
            duplexConstraintBuilder.SetDuplexConstraintType(DuplexConstraintConverter.Convert(constraint.Key));
            duplexConstraintBuilder.SetMediaConstraint(GetMediaConstraint(constraint.Value));
            return duplexConstraintBuilder.Build();
        }

        /// <summary>
        /// The tray key uses the same PrintInputTrayElementConverter as the top-level tray list, so
        /// tray constraints and trays are described alike.
        /// </summary>
        private static TrayConstraint GetTrayConstraint(KeyValuePair<Norvirex.AppDevKit.Print.PrintInputTray, Norvirex.AppDevKit.Print.PrintConstraint.MediaConstraint> constraint)
        {
            TrayConstraint.Builder trayBuilder = TrayConstraint.CreateBuilder();
            trayBuilder.SetInputTray(PrintInputTrayElementConverter.Convert(constraint.Key));
            trayBuilder.SetMediaConstraint(GetMediaConstraint(constraint.Value));
            return trayBuilder.Build();
        }

        /// <summary>
        /// Tray, duplex and borderless constraints all reach this method. It reuses the converters
        /// for top-level media sizes and media types, adding sizes first and then types.
        /// </summary>
        private static MediaConstraint GetMediaConstraint(Norvirex.AppDevKit.Print.PrintConstraint.MediaConstraint constraint)
        {
            MediaConstraint.Builder mediaConstraintBuilder = MediaConstraint.CreateBuilder();

            foreach (var item in constraint.SupportMediaSizes)
            {
                mediaConstraintBuilder.AddMediaSize(MediaSizeElementConverter.Convert(item));
            }

            foreach (var item in constraint.SupportMediaTypes)
            {
                mediaConstraintBuilder.AddMediaType(MediaTypeElementConverter.Convert(item));
            }

            return mediaConstraintBuilder.Build();
        }
    }
}
