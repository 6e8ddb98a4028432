namespace Norvirex.AppDevKit.FaxTx
{
    /// <summary>
    /// The order sets each value's number; reordering changes what is serialized.
    /// </summary>
    public enum FaxTxPageScaling { NoScalingAtOrigin, FitToPage, FitToPageWithAutoRotation, FitToPageRotate };

    public enum FaxTxResolution { Standard, Fine };

    public enum DialPrefixMode { NoPrefix, Auto };

    public enum FaxImageBinarizationPattern { Simple, Halftone };
}
