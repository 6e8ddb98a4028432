namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Offering display order type.
    /// 
    /// Offeringのタイプ列挙型
    /// </summary>
    public enum OfferingDisplayType
    {
        /// <summary>
        /// Display banner.
        /// </summary>
        Banner = 0,

        /// <summary>
        /// Display modal web window.
        /// </summary>
        Modal_web,
        NORMAL = 2,
    }
}
