// Norvirex.AppDevKit.Print (written from the calls in 007, 037 and 038): the values of print tickets and capabilities.
// Where 037's connectors spell a value another way the spelling is an alias of the kit's member.
namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// Outcome of a print service call; the InProcessing values are progress reports.
    /// </summary>
    public enum PrintState
    {
        Success,
        InProcessing,
        InProcessingImageConverted,
        InProcessingPageSent,
        ErrorCancel,
        ErrorConnectionFailure,
        ErrorDeviceIsNotFound,
        ErrorImageProcessingFailed,
        ErrorInvalidParam,
        ErrorOthers,
        ErrorPrinterBusy,
        ErrorSystemInterfaceAccessFailure,
        // Named by Elravo.ADK (037) and not held above
        CANCELED_BY_OPERATOR,
        DEVICE_UNSUPPORTED,
        NOT_STARTED,
        UNKNOWN,
        UNSUPPORTED,
        FREE_DISK_ERROR,
        CANCELING,
        // Named by Elravo.ADK.Windows (038) and not held above
        Timeout,
        Internal,
        ServicePending,
    }

    public enum PrintMediaType
    {
        PlainPaper,
        InkjetPaper,
        GlossyPaper,
        BrPhotoPaper,
        Envelope,
        PrintableLabel,
        AutoSelect,
        AutoRegular,
        AutoLight,
        AutoHeavy,
        AutoCoated,
        // the ADK (037) names plain paper so
        AutoPlain = PlainPaper,
    }

    public enum PrintPageOutputQuality
    {
        Normal,
        High,
        Draft,
        Document,
        Photo,
        Eco,
        Default,
        Text,
        PresentationPhoto,
    }

    public enum PrintScalingType
    {
        NoScalingAtOrigin,
        FitToImageableArea,
        UniformFitToImageableArea,
        UniformFitToImageableAreaWithAutoRotation,
        UniformFillImageableArea,
        UniformFillImageableAreaWithAutoRotation,
        UniformFitToPhysicalArea,
        UniformFitToPhysicalAreaWithAutoRotation,
        CustomScaling,
        CUSTOM = CustomScaling,
        // Named by Elravo.ADK (037/048) and not held above
        Custom = CUSTOM,
        Fifty = 9,
        Fit = FitToImageableArea,
        Max = 11,
        OneHundred = NoScalingAtOrigin,
        OneHundredFifteen = 13,
        OneHundredFifty = 14,
        OneHundredTwentyFive = 15,
        SeventyFive = 16,
        TwoHundred = 17,

    }

    public enum PrintInputTray
    {
        DefaultTray,
        AutoTray,
        MPTray,
        ManualTray,
        Tray1,
        Tray2,
        Tray3,
        Tray4,
        Tray5,
        LCC,
        LCC1,
        LCC2,
        Auto = AutoTray,
        MultiPurpose = MPTray,
    }

    public enum PrintEncoding
    {
        Auto,
        BrGeneric,
        PCLBaseMonochromeLaserSpecific,
        PWGRaster,
        PostScript,
        InkjetModelSpecific,
        MultiPage,
        SinglePageUnification,
        MultiPageUnification,
        MultiPageCollect,
        MultiPageCollectUnification,
        // the ADK (037) names the kit's automatic choice of page description so
        SinglePage = Auto,
    }

    public enum PrintColor
    {
        Default,
        FullColor,
        BlackAndWhite,
        Grayscale,
        AutoSelect,
        ColorOn = FullColor,
        ColorOff = BlackAndWhite,
        GrayScale = Grayscale,
    }

    public enum PrintOutputBin
    {
        AutoSelect,
        StandardBin,
        Bin1,
        Bin2,
        Bin3,
        Bin4,
        Bin5,
        Bin6,
        Bin7,
        Lcc,
    }

    public enum PrintLayoutDirection
    {
        RightThenBottom,
        BottomThenRight,
        LeftThenBottom,
        BottomThenLeft,
        RightDown = RightThenBottom,
        DownRight = BottomThenRight,
        LeftDown = LeftThenBottom,
        DownLeft = BottomThenLeft,
    }

    /// <summary>
    /// Images per sheet; the value is the count.
    /// </summary>
    public enum PrintLayout
    {
        Layout_1in1 = 1,
        Layout_2in1 = 2,
        Layout_4in1 = 4,
        Layout_9in1 = 9,
        Layout_16in1 = 16,
        Type1 = Layout_1in1,
        Type2 = Layout_2in1,
        Type4 = Layout_4in1,
        Type9 = Layout_9in1,
        Type16 = Layout_16in1,
        Type2X1 = 17,
        Type2X2 = 18,
    }

    public enum PrintSupplyType
    {
        Unknown,
        Cartridge,
        SimpleCartridge,
        Tank,
        None,
        OneSided,
        Stapling,
    }

    public enum PrintPageOrientation
    {
        Portrait,
        Landscape,
        ReversePortrait,
        ReverseLandscape,
    }

}

namespace Norvirex.AppDevKit.Common
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
    }
}
