namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Section display result
    /// </summary>
    public enum SectionResult
    {
        /// <summary>
        /// no result
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// executing
        /// </summary>
        Execute = 1
    }
}
