namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Values count up from zero in declared order, so inserting a member renumbers every later
    /// one.
    /// </summary>
    public enum COLORTYPE
    {
        AUTOCOLOR,                  // Automatically determines the color type for each document
        BLACKWHITE,                 // White and black two colors
        ERRDIFFUSION,               // Error Diffusion dithering
        TRUEGRAY,                   // Gray scale
        COLOR256,                   // 256-color table
        COLOR24BIT,                 // Full-color
        /// <summary>
        /// This is the count of colour types, not a selectable mode.
        /// </summary>
        COLORTYPENUM,
    };
}
