using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Represents a scan command
    /// </summary>
    [DataContract]
    public class ScanTicket
    {
        /// <summary>
        /// Set only by the constructors and carried over unchanged by the copy constructor. It has
        /// no [DataMember], so a serialized ticket does not include it and it is null after
        /// deserialization.
        /// </summary>
        internal DirectoryInfo CacheDir { get; private set; }

        // Named by Elravo.ADK (037): the requesting application, the pages already scanned and whether barcode/OCR metadata is read.
        [DataMember]
        public string ApplicationName { get; set; }
        [DataMember]
        public int ScannedCount { get; set; }
        [DataMember]
        public bool UseMetadata { get; set; }

        /// <summary>
        /// [Normal Setting] Scan resolution(Unit: DPI)
        /// </summary>
        [DataMember]
        public Resolution ScanResolution { get; set; }
        /// <summary>
        /// [Normal Setting] Scan color type
        /// </summary>
        [DataMember]
        public ScanColor ColorType { get; set; }
        /// <summary>
        /// [Normal Setting] Scan document size/type
        /// </summary>
        [DataMember]
        public ScanDocument DocumentSize { get; set; }

        /// <summary>
        /// [Normal Setting] Scan area setting
        /// if you setting this property, it will override parameter "DocumentSize"
        /// </summary>
        [DataMember]
        public ScanArea Area { get; set; }
        /// <summary>
        /// [Normal Setting] ADF Duplex(Simplex/Duplex)
        /// </summary>
        [DataMember] 
        public Duplex ScanDuplex { get; set; }
        /// <summary>
        /// [Normal Setting] Scan numbers
        /// </summary>
        [DataMember]
        public int ScanPages { get; set; }
        /// <summary>
        /// [Normal Setting]Paper source
        /// </summary>
        [DataMember]
        public ScanPaperSource PaperSource { get; set; }
        /// <summary>
        /// [Advanced Setting]Image Quality adjust
        /// </summary>
        [DataMember]
        public ImageQualityOption ImageQualitySetting { get; set; }
        /// <summary>
        /// [Advanced Setting] Advanced scan settings
        /// </summary>
        [DataMember]
        public AdvancedOption AdvancedSetting { get; set; }
        /// <summary>
        /// The image data transfer mode
        /// </summary>
        [DataMember]
        public DataTransferMode TransferMode { get; set; }
        /// <summary>
        /// File transfer seetings
        /// </summary>
        [DataMember]
        public FileTransfer FileTransferSetting { get; set; }
        /// <summary>
        /// Whether the scan ticket is trigger by scan exec
        /// </summary>
        [DataMember]
        public bool IsPushScan { get; set; }

        /// <summary>
        /// User name and password for a device that asks for them
        /// </summary>
        public UserAuthenticationInfo UserAuthenticationInfo { get; set; }

        /// <summary>
        /// Builds a ticket with the defaults: 300x300 DPI, 24-bit color, A4, simplex, automatic
        /// paper source and file transfer. The optional blocks stay null until the caller fills
        /// them.
        /// </summary>
        public ScanTicket(DirectoryInfo cacheDir)
        {
            // Stored as given and not checked; a null directory is accepted here.
            CacheDir = cacheDir;
            
            // X and Y are set separately, so asymmetric resolutions such as 300x600 can be
            // expressed.
            ScanResolution = new Resolution()
            {
                XDpi = 300,
                YDpi = 300
            };
            ColorType = ScanColor.Color24bit;
            DocumentSize = new ScanDocument()
            {
                SizeType = Common.DocumentSize.A4,
                CustomSize = null
            };
            // Null means no explicit area, so DocumentSize decides the scan size. A non-null Area
            // overrides DocumentSize.
            Area = null;
            ScanDuplex = Duplex.Simplex;
            // Zero is the default page count. Nothing here stops negative values.
            ScanPages = 0;
            PaperSource = ScanPaperSource.Auto;
            // Null means no image-quality block is set. Code that reads this property must allow
            // for null.
            ImageQualitySetting = null;
            // Null means no advanced block is set. Code that reads this property must also allow
            // for null here.
            AdvancedSetting = null;
            TransferMode = DataTransferMode.File;
            // This is the only optional block the default constructor creates. ImageQualitySetting
            // and AdvancedSetting start as null.
            FileTransferSetting = new FileTransfer();
            IsPushScan = false;
        }

        /// <summary>
        /// Copies a ticket so that edits to the copy do not reach the source's nested objects. Each
        /// reference member is rebuilt, and a null member stays null. A null ticket throws
        /// NullReferenceException.
        /// </summary>
        public ScanTicket(ScanTicket ticket)
        {
            // The DirectoryInfo reference is shared with the source ticket, not duplicated.
            CacheDir = ticket.CacheDir;
            ApplicationName = ticket.ApplicationName;
            ScannedCount = ticket.ScannedCount;
            UseMetadata = ticket.UseMetadata;
            // Rebuilt field by field so the copy has its own Resolution instance.
            ScanResolution = ticket.ScanResolution == null ? null :
                new Resolution()
                {
                    XDpi = ticket.ScanResolution.XDpi,
                    YDpi = ticket.ScanResolution.YDpi
                };
            ColorType = ticket.ColorType;
            // CustomSize is copied one level deeper, so the two tickets never share a RectSize.
            DocumentSize = ticket.DocumentSize == null ? null :
                new ScanDocument()
                {
                    SizeType = ticket.DocumentSize.SizeType,
                    CustomSize = ticket.DocumentSize.CustomSize == null ? null :
                    new RectSize()
                    {
                        Width = ticket.DocumentSize.CustomSize.Width,
                        Height = ticket.DocumentSize.CustomSize.Height,
                        Unit = ticket.DocumentSize.CustomSize.Unit
                    }
                };
            // Depends on the ScanArea copy constructor to copy the area's contents.
            Area = ticket.Area == null ? null : new ScanArea(ticket.Area);
            ScanDuplex = ticket.ScanDuplex;
            ScanPages = ticket.ScanPages;
            PaperSource = ticket.PaperSource;
            // A null block stays null, so the copy does not gain a default option block the source
            // lacked.
            ImageQualitySetting = ticket.ImageQualitySetting == null ? null : new ImageQualityOption(ticket.ImageQualitySetting);
            AdvancedSetting = ticket.AdvancedSetting == null ? null : new AdvancedOption(ticket.AdvancedSetting);
            TransferMode = ticket.TransferMode;
            // Unlike the default constructor, this can leave FileTransferSetting null when the
            // source's is null.
            FileTransferSetting = ticket.FileTransferSetting == null ? null : new FileTransfer(ticket.FileTransferSetting);
            IsPushScan = ticket.IsPushScan;
        }

        /// <summary>
        /// Image adjustment values sent with a ticket. The default constructor sets neutral values,
        /// and the copy constructor copies every member.
        /// </summary>
        [DataContract]
        public class ImageQualityOption
        {
            [DataMember]
            public int Brightness { get; set; }
            [DataMember]
            public int Contrast { get; set; }
            [DataMember]
            public bool AutoBrightness { get; set; }
            [DataMember]
            public bool AutoColorTone { get; set; }
            /// <summary>
            /// Unsigned, so a negative threshold cannot be stored. The default of 128 is the
            /// midpoint of 0 to 255.
            /// </summary>
            [DataMember]
            public uint BWThreashold { get; set; }
            [DataMember]
            public int Shadow { get; set; }
            [DataMember]
            public int Highlight { get; set; }
            [DataMember]
            public float Gamma { get; set; }
            [DataMember]
            public int AutoColor_MonoColorDetectLevel { get; set; }
            [DataMember]
            public int AutoColor_MonoGrayDetectLevel { get; set; }
            [DataMember]
            public bool ColorProfile { get; set; }

            /// <summary>
            /// Defaults that leave the image unchanged: brightness and contrast 0, shadow 0,
            /// highlight 255 (the full 0 to 255 range), gamma 1.
            /// </summary>
            public ImageQualityOption()
            {
                Brightness = 0;
                Contrast = 0;
                AutoBrightness = false;
                AutoColorTone = false;
                BWThreashold = 128;
                Shadow = 0;
                // Together with Shadow = 0, this keeps the full input range, so no tones are
                // clipped by default.
                Highlight = 255;
                // A gamma of 1 is the identity curve.
                Gamma = 1;
                // 5 is the default for both mono-detection levels; the native parameter block
                // gives their range as 0 to 9.
                AutoColor_MonoColorDetectLevel = 5;
                AutoColor_MonoGrayDetectLevel = 5;
                ColorProfile = false;
            }

            /// <summary>
            /// All members are value types, so copying each one fully separates the copy from the
            /// source. A null option throws NullReferenceException.
            /// </summary>
            public ImageQualityOption(ImageQualityOption option)
            {
                Brightness = option.Brightness;
                Contrast = option.Contrast;
                AutoBrightness = option.AutoBrightness;
                AutoColorTone = option.AutoColorTone;
                BWThreashold = option.BWThreashold;
                Shadow = option.Shadow;
                Highlight = option.Highlight;
                Gamma = option.Gamma;
                AutoColor_MonoColorDetectLevel = option.AutoColor_MonoColorDetectLevel;
                AutoColor_MonoGrayDetectLevel = option.AutoColor_MonoGrayDetectLevel;
                ColorProfile = option.ColorProfile;
            }
        }

        /// <summary>
        /// Scanner-side processing options. Each execute/level struct pairs an on/off flag with its
        /// setting, and the setting is used only when execute is true.
        /// </summary>
        [DataContract]
        public class AdvancedOption
        {
            /// <summary>
            /// A mutable struct held in properties. Reading a property returns a copy, so to change
            /// a field you must assign the whole struct back.
            /// </summary>
            public struct ExecuteAndLevel
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public int level { get; set; }
            }

            /// <summary>
            /// Barcode and zonal OCR areas read from the scanned pages (ReadMetadataInfoCallback).
            /// </summary>
            public class ScanMetadataSetting
            {
                public bool ShouldUseMetadata { get; set; }
                public bool IsAutoDiscovery { get; set; }
                public string OcrLanguage { get; set; }
                public System.Collections.Generic.List<ZenroTix.Shared.ScanMetadataAreaSetting> BarcodeAreaSettingList { get; set; }
                public System.Collections.Generic.List<ZenroTix.Shared.ScanMetadataAreaSetting> ZonalOcrAreaSettingList { get; set; }
            }

            public struct SmoothingSetting
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public ScanSmoothingType type { get; set; }
                [DataMember]
                public int level { get; set; }
            }
            public struct LineRemovalSetting
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public ScanRemovalLine setting { get; set; }
            }
            public struct PunchHoleRemovalSetting
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public PunchHoleFillColor color { get; set; }
            }
            public struct EdgeAdjustmentSetting
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public ScanEdge edge { get; set; }
            }
            public struct EdgeFillSetting
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public ScanEdge edge { get; set; }
                [DataMember]
                public ScanFillColor color { get; set; }
            }
            public struct LowSpeedModeSetting
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public uint delayTime { get; set; }
            }
            public struct CardModeSetting
            {
                [DataMember]
                public bool execute { get; set; }
                [DataMember]
                public bool invertBack { get; set; }
            }

            /// <summary>
            /// Detect double feed.
            /// This value is ignored at scanning from FlatBed.
            /// </summary>
            [DataMember]
            public ScanDoubleFeedDetection DoubleFeedDetection { get; set; }

            /// <summary>
            /// Auto page size
            /// This value is ignored at scanning from FlatBed.
            /// </summary>
            [DataMember]
            public bool AutoSize { get; set; }

            /// <summary>
            /// Skew correction parameter setting.
            /// If the parameter value is true, the skew correction will execute.
            /// </summary>
            [DataMember]
            public bool AutoDeskew { get; set; }

            /// <summary>
            /// Auto Discard Blank Page parameter setting.
            /// If the parameter value is true, blank page image data will not send from
            /// the scanner.
            /// </summary>
            [DataMember]
            public bool AutoDiscardBlank { get; set; }

            /// <summary>
            /// Blank page detect level parameter setting.
            /// If the parameter value is 0, blank page detection is executed
            /// but blank page image data will send from the scanner.
            /// "level" can be set from 1 to the maximum value.
            /// </summary>
            [DataMember]
            public int AutoDiscardBlankLevel { get; set; }

            /// <summary>
            /// Drop off color
            /// </summary>
            [DataMember]
            public ScanDropColor DropOutColor { get; set; }

            /// <summary>
            /// Drop off color(RGB custom) - see DropOutColor property
            /// </summary>
            [DataMember]
            public ScanCustomColor DropOutCustomColor { get; set; }

            /// <summary>
            /// Auto rotate
            /// If the value is true for the parameter "execute", this function is executed.
            /// If the value is flase for the parameter "execute", this function is not executed
            /// In case of "flase", picture data is not rotated though the value of "degree" is
            /// set in this function setting structure.
            /// </summary>
            [DataMember]
            public bool AutoRotate { get; set; }

            /// <summary>
            /// Stored next to AutoRotate. The code shown does not use it.
            /// </summary>
            [DataMember]
            public int AutoRotateId { get; set; }

            /// <summary>
            /// End of sheets detection
            /// If timing when user want application to detect this event
            /// is not setting scan, the applicatio require this property as true.
            /// This timming is depends on software specification
            /// , so application usually be set this value as false.
            /// When scanning and detecting sheets end,"parameter error"
            /// is not occured by parameter of this event that value is "DETECT_PAGE_END".
            /// </summary>
            [DataMember]
            public bool DetectPageEnd { get; set; }

            /// <summary>
            /// Rotate degree
            /// </summary>
            [DataMember]
            public RotateDegree Degree { get; set; }

            /// <summary>
            /// Smoothing.type chooses which filter the level applies to. The default type is
            /// BleedThroughRemoval with execute false.
            /// </summary>
            [DataMember]
            public SmoothingSetting Smoothing { get; set; }

            /// <summary>
            /// Remove the background of the original being scanned
            /// </summary>
            [DataMember]
            public ExecuteAndLevel DeviceBackGroundRemoval { get; set; }

            /// <summary>
            /// Fix the light letter and thin text in order to
            /// make the light letter and thin text easier to read.
            /// </summary>
            [DataMember]
            public ExecuteAndLevel ThickText { get; set; }

            /// <summary>
            /// Combine grey colored small dots
            /// when this filter is executed.
            /// </summary>
            [DataMember]
            public bool DotTextCombine { get; set; }

            /// <summary>
            /// Edge enhancement
            /// </summary>
            [DataMember]
            public ExecuteAndLevel EdgeEnhance { get; set; }

            /// <summary>
            /// Image smoothing function based on level
            /// </summary>
            [DataMember]
            public ExecuteAndLevel ReduceNoise { get; set; }

            [DataMember]
            public LineRemovalSetting LineRemoval { get; set; }

            /// <summary>
            /// Remove a shadow(noise) around punched hole of an original being scanned
            /// </summary>
            [DataMember]
            public PunchHoleRemovalSetting PunchHoleRemoval { get; set; }

            [DataMember]
            public EdgeAdjustmentSetting EdgeCut { get; set; }

            [DataMember]
            public EdgeFillSetting EdgeFill { get; set; }

            [DataMember]
            public bool CarrierSheetMode { get; set; }

            /// <summary>
            /// [PRO920] PAN Card mode(Not support on BP-50M31 and BP-70M31)
            /// </summary>
            [DataMember]
            public CardModeSetting PlasticCardMode { get; set; }

            /// <summary>
            /// Trim ADF auto crop
            /// </summary>
            [DataMember]
            public bool AutoCrop { get; set; }

            [DataMember]
            public Scan2in1Method Completion2in1 { get; set; }

            [DataMember]
            public bool Completion1To2 { get; set; }

            [DataMember]
            public bool CopyColorScan { get; set; }

            [DataMember]
            public bool LabelCopyColorScan { get; set; }

            [DataMember]
            public bool MoireRemoval { get; set; }

            [DataMember]
            public ExecuteAndLevel MoireFilter { get; set; }

            [DataMember]
            public bool AutoContinuousScanExecute { get; set; }

            [DataMember]
            public byte AutoContinuousScanFeedDelay { get; set; }

            [DataMember]
            public byte AutoContinuousScanTimeOut { get; set; }

            [DataMember]
            public bool LetterLegalMixMode { get; set; }

            [DataMember]
            public LowSpeedModeSetting LowSpeedMode { get; set; }

            public ScanMetadataSetting MetadataSetting { get; set; }

            /// <summary>
            /// Every feature is off by default. The blank-discard level defaults to 5, so turning
            /// on AutoDiscardBlank alone uses a mid-range level.
            /// </summary>
            public AdvancedOption()
            {
                DoubleFeedDetection = ScanDoubleFeedDetection.None;
                AutoSize = false;
                AutoDeskew = false;
                AutoDiscardBlank = false;
                // 5 is only used once AutoDiscardBlank is true. A level of 0 means pages are
                // detected but still sent.
                AutoDiscardBlankLevel = 5;
                DropOutColor = ScanDropColor.None;
                // default(ScanCustomColor) is the zero value. It only matters when DropOutColor
                // selects the custom color.
                DropOutCustomColor = default(ScanCustomColor);
                AutoRotate = false;
                AutoRotateId = 0;
                DetectPageEnd = false;
                // DegreeNull means no fixed rotation is requested.
                Degree = RotateDegree.DegreeNull;
                Smoothing = new SmoothingSetting() { execute = false, type = ScanSmoothingType.BleedThroughRemoval, level = 0 };
                DeviceBackGroundRemoval = new ExecuteAndLevel() { execute = false, level = 0 };
                ThickText = new ExecuteAndLevel() { execute = false, level = 0 };
                DotTextCombine = false;
                EdgeEnhance = new ExecuteAndLevel() { execute = false, level = 0 };
                ReduceNoise = new ExecuteAndLevel() { execute = false, level = 0 };
                LineRemoval = new LineRemovalSetting() { execute = false, setting = default(ScanRemovalLine) };
                // White fill is set ahead of time, so enabling hole removal alone gives a defined
                // fill color.
                PunchHoleRemoval = new PunchHoleRemovalSetting() { execute = false, color = PunchHoleFillColor.White };
                EdgeCut = new EdgeAdjustmentSetting() { execute = false, edge = default(ScanEdge) };
                EdgeFill = new EdgeFillSetting() { execute = false, edge = default(ScanEdge), color = ScanFillColor.White };
                CarrierSheetMode = false;
                PlasticCardMode = new CardModeSetting() { execute = false, invertBack = false };
                AutoCrop = false;
                Completion2in1 = Scan2in1Method.None;
                Completion1To2 = false;
                CopyColorScan = false;
                LabelCopyColorScan = false;
            }

            /// <summary>
            /// The structs are copied by value, so the copy's nested settings are independent of
            /// the source. A null option throws NullReferenceException.
            /// </summary>
            public AdvancedOption(AdvancedOption option)
            {
                DoubleFeedDetection = option.DoubleFeedDetection;
                AutoSize = option.AutoSize;
                AutoDeskew = option.AutoDeskew;
                AutoDiscardBlank = option.AutoDiscardBlank;
                AutoDiscardBlankLevel = option.AutoDiscardBlankLevel;
                DropOutColor = option.DropOutColor;
                DropOutCustomColor = option.DropOutCustomColor;
                AutoRotate = option.AutoRotate;
                DetectPageEnd = option.DetectPageEnd;
                Degree = option.Degree;
                Smoothing = option.Smoothing;
                DeviceBackGroundRemoval = option.DeviceBackGroundRemoval;
                ThickText = option.ThickText;
                DotTextCombine = option.DotTextCombine;
                EdgeEnhance = option.EdgeEnhance;
                ReduceNoise = option.ReduceNoise;
                LineRemoval = option.LineRemoval;
                PunchHoleRemoval = option.PunchHoleRemoval;
                EdgeCut = option.EdgeCut;
                EdgeFill = option.EdgeFill;
                CarrierSheetMode = option.CarrierSheetMode;
                PlasticCardMode = option.PlasticCardMode;
                AutoCrop = option.AutoCrop;
                Completion2in1 = option.Completion2in1;
                Completion1To2 = option.Completion1To2;
                CopyColorScan = option.CopyColorScan;
                LabelCopyColorScan = option.LabelCopyColorScan;
                MoireRemoval = option.MoireRemoval;
                MoireFilter = option.MoireFilter;
                AutoContinuousScanExecute = option.AutoContinuousScanExecute;
                AutoContinuousScanFeedDelay = option.AutoContinuousScanFeedDelay;
                AutoContinuousScanTimeOut = option.AutoContinuousScanTimeOut;
                LetterLegalMixMode = option.LetterLegalMixMode;
                LowSpeedMode = option.LowSpeedMode;
                MetadataSetting = option.MetadataSetting;
            }
        }
    }
}
