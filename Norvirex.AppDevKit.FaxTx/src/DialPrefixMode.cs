namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// The order sets each value's number; reordering changes what is serialized.
    /// </summary>
    public enum FaxTxPageScaling { NoScalingAtOrigin, FitToPage, FitToPageWithAutoRotation, FitToPageRotate,
    // Named by Elravo.ADK (037/048) and not held above
    LargeOnly = 4,
    NotScaled = NoScalingAtOrigin,
    Scaled = FitToPage,
 };

    public enum FaxTxResolution { Standard, Fine };

    public enum DialPrefixMode { NoPrefix, Auto,
    // Named by Elravo.ADK (037/048) and not held above
    DialPrefix1 = NoPrefix,
    DialPrefix2 = Auto,
 };

    public enum FaxImageBinarizationPattern { Simple, Halftone,
    // Named by Elravo.ADK (037/048) and not held above
    Auto = Halftone,
    TextPriority = Simple,
 };
}
