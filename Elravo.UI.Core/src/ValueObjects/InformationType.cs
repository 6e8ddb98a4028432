namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// The text information type.
    /// </summary>
    public enum InformationType
    {
        /// <summary>
        /// Version information.
        /// </summary>
        Version,

        /// <summary>
        /// License agreement.
        /// </summary>
        License,

        /// <summary>
        /// Privacy policy.
        /// </summary>
        PrivacyPolicy,

        /// <summary>
        /// Offering permission description information.
        /// </summary>
        OfferingPermissionDescription,
        PRIVACY = 4,
    }
}
