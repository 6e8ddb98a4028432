/*
 * Describes what a scanning device can do, as a data contract. Its members list paper sources,
 * sizes, resolutions, colours, file types and advanced functions, together with the combinations
 * that are not allowed. The constructor fills in a small default set and leaves several optional
 * parameter containers null. RestoreCapabilities rebuilds an instance from a SerializableObject in
 * two stages and keeps the outer wrapper, which GetSerializableObject then returns unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    [DataContract]
    public class ScanCapabilities
    {
        [DataMember]
        public CommandVersion CommandVersion { get; set; }
        [DataMember]
        public String ModelName { get; set; }
        [DataMember]
        public DeviceCategory DeviceCategory { get; set; }
        [DataMember]
        public List<PowerSource> PowerSource { get; set; }
        [DataMember]
        public List<ScanSKeyType> SKeyType { get; set; }
        [DataMember]
        public Dictionary<ScanPaperSource, List<DocumentSize>> DocumentSizes { get; set; }
        [DataMember]
        public Dictionary<DocumentSize, List<Resolution>> UnavailableResolutionsForEachDocumentSize { get; set; }
        [DataMember]
        public RectSize MaxCustomDocumentSize { get; set; }
        [DataMember]
        public Resolution OpticalResolution { get; set; }
        [DataMember]
        public List<Resolution> Resolutions { get; set; }
        [DataMember]
        public List<ScanColor> Colors { get; set; }
        [DataMember]
        public bool DuplexSupport { get; set; }
        [DataMember]
        public List<DocumentSize> DocumentSizesNotSupportedDuplex { get; set; }
        [DataMember]
        public bool ScanPagesSpecifySupport { get; set; }
        [DataMember]
        public List<DataTransferMode> DataTransferModes { get; set; }
        [DataMember]
        public List<ScanPaperSource> AvailableCheckDocumentPaperSources { get; set; }
        [DataMember]
        public List<FileType> SaveFileTypes { get; set; }
        [DataMember]
        public List<AdvancedFunction> AdvancedFunctions { get; set; }
        [DataMember]
        public Dictionary<AdvancedFunction, List<Resolution>> UnavailableResolutionsForEachFunction { get; set; }
        [DataMember]
        public Dictionary<AdvancedFunction, List<DocumentSize>> UnavailableDocumentSizesForEachFunction { get; set; }
        [DataMember]
        public Dictionary<AdvancedFunction, List<AdvancedFunction>> UnavailableFunctionsForEachFunction { get; set; }
        [DataMember]
        public List<AdvancedFunction> FunctionsNotSupportedDuplex { get; set; }
        [DataMember]
        public ScanPaperSettingPosition PaperSettingPosition { get; set; }
        [DataMember]
        public Dictionary<ScanColorToneMode, ColorToneParameter> ColorToneContainer
             = new Dictionary<ScanColorToneMode, ColorToneParameter>();
        [DataMember]
        public Dictionary<ScanColorToneMode, ColorToneParameter> TrueGrayColorToneContainer
            = new Dictionary<ScanColorToneMode, ColorToneParameter>();
        /// <summary>
        /// This field and the parameter fields below are public fields rather than properties. The
        /// constructor sets them to null, so callers must null-check them before use.
        /// </summary>
        [DataMember]
        public ParameterRange MonoThresholdContainer;
        [DataMember]
        public ParameterRange ErrorDiffusionBrightnessContainer;
        [DataMember]
        public ParameterRange ErrorDiffusionContrastContainer;
        [DataMember]
        public EdgeCutParameter EdgeCutParameter;
        [DataMember]
        public LowSpeedModeParameter LowSpeedModeParameter;
        [DataMember]
        public ParameterRange MoireFilterContainer;
        [DataMember]
        public bool UserAuthenticationSupport { get; set; }
        [DataMember]
        public bool IsFixedUserName { get; set; }
        [DataMember]
        public string FixedUserName { get; set; } = string.Empty;

        /// <summary>
        /// Not marked [DataMember], so it stays outside the data contract. It remains null on a new
        /// instance until something assigns it, as RestoreCapabilities does.
        /// </summary>
        internal ScanSerializableObject SerializedData { get; set; }

        public ScanCapabilities()
        {
            this.CommandVersion = CommandVersion.Unknown;
            this.ModelName = null;
            this.DeviceCategory = DeviceCategory.Undefined;
            // Qualified as Scan.PowerSource.AC because inside this class the bare name PowerSource
            // refers to the list property, which has no AC member.
            this.PowerSource = new List<PowerSource>() { Scan.PowerSource.AC };
            this.SKeyType = new List<ScanSKeyType>()
            {
                ScanSKeyType.ScanToImage,
                ScanSKeyType.ScanToOcr,
                ScanSKeyType.ScanToEmail,
                ScanSKeyType.ScanToFile
            };

            // Each paper source gets its own list instance, so adding a size to one source does
            // not change the others.
            this.DocumentSizes = new Dictionary<ScanPaperSource, List<DocumentSize>>()
            {
                { ScanPaperSource.FB, new List<DocumentSize>() { DocumentSize.A4, DocumentSize.A4_JC } },
                { ScanPaperSource.ADF, new List<DocumentSize>() { DocumentSize.A4, DocumentSize.A4_JC } },
                { ScanPaperSource.Auto, new List<DocumentSize>() { DocumentSize.A4, DocumentSize.A4_JC } },
            };

            this.UnavailableResolutionsForEachDocumentSize = new Dictionary<DocumentSize, List<Resolution>>();

            this.MaxCustomDocumentSize = null;
            // The default optical resolution is 1200×1200 dpi, while only 300×300 is listed as
            // selectable.
            this.OpticalResolution = new Resolution() { XDpi = 1200, YDpi = 1200 };
            this.Resolutions = new List<Resolution>() { new Resolution() { XDpi = 300, YDpi = 300 } };
            // By default only 24-bit colour and black-and-white are offered, and only PNG is
            // listed as a save type.
            this.Colors = new List<ScanColor>() { ScanColor.Color24bit, ScanColor.BlackAndWhite };
            this.DuplexSupport = false;
            this.DocumentSizesNotSupportedDuplex = new List<DocumentSize>();
            this.SaveFileTypes = new List<FileType>() { FileType.Png };
            this.ScanPagesSpecifySupport = false;
            this.AvailableCheckDocumentPaperSources = new List<ScanPaperSource>() { ScanPaperSource.ADF, ScanPaperSource.Auto };
            this.AdvancedFunctions = new List<AdvancedFunction>();
            this.UnavailableResolutionsForEachFunction = new Dictionary<AdvancedFunction, List<Resolution>>();
            this.UnavailableDocumentSizesForEachFunction = new Dictionary<AdvancedFunction, List<DocumentSize>>();
            this.UnavailableFunctionsForEachFunction = new Dictionary<AdvancedFunction, List<AdvancedFunction>>();
            this.FunctionsNotSupportedDuplex = new List<AdvancedFunction>();
            this.PaperSettingPosition = null;
            this.MonoThresholdContainer = null;
            this.ErrorDiffusionBrightnessContainer = null;
            this.ErrorDiffusionContrastContainer = null;
            this.EdgeCutParameter = null;
            this.LowSpeedModeParameter = null;
            this.MoireFilterContainer = null;
        }

        /// <summary>
        /// Returns whatever SerializedData holds; on a freshly constructed instance where nothing
        /// has assigned it, this is null.
        /// </summary>
        public SerializableObject GetSerializableObject()
        {
            return SerializedData;
        }

        public static ScanCapabilities RestoreCapabilities(SerializableObject obj)
        {
            // First unwraps the outer ScanSerializableObject, then deserializes its Capabilities
            // payload into the capability object itself.
            ScanSerializableObject serializedData = SerializableObject.DeserializeFrom<ScanSerializableObject>(obj);
            ScanCapabilities ret = SerializableObject.DeserializeFrom<ScanCapabilities>(serializedData.Capabilities);
            // Keeping the outer wrapper lets GetSerializableObject hand back the same object that
            // was restored, so a save and restore cycle round-trips without rebuilding it.
            ret.SerializedData = serializedData;
            return ret;
        }
    }
}
