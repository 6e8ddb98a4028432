namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Scan 2-in-1 method.
    /// </summary>
    public enum Scan2in1Method
    {
        /// <summary>
        /// Not set.
        /// </summary>
        None = 0,

        /// <summary>
        /// Front Page on Left.
        /// </summary>
        FrontOnLeft = 1,

        /// <summary>
        /// Front Page on Top.
        /// </summary>
        FrontOnTop = 2,
    };
}
