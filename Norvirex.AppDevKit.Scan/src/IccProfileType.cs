namespace Norvirex.AppDevKit.Scan
{
    public enum IccProfileType
    {
        /// <summary>
        /// The Gray and Color values are 8 and 24, set explicitly.
        /// </summary>
        Auto = 0,    /* Selecting automatically for one of kind [IccProfileTypeGray IccProfileTypeColor].  */
        Gray = 8,   /* Only Gray.  */
        Color = 24, /* Only color.  */
    }
}
