namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// benefit type
    /// </summary>
    public enum BenefitType
    {
        /// <summary>
        /// Explicit values are fixed because they are written to analytics log records.
        /// </summary>
        Single = 0,
        Multiple = 1,
        None = 2,
    }
}
