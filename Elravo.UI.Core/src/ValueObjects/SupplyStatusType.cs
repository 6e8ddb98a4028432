namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Supply item status type.
    /// </summary>
    public enum SupplyStatusType
    {
        /// <summary>
        /// None.
        /// </summary>
        None,

        /// <summary>
        /// No error.
        /// </summary>
        NoError,

        /// <summary>
        /// Near empty or warning.
        /// </summary>
        NearEmptyOrWarning,

        /// <summary>
        /// Empty or error.
        /// </summary>
        EmptyOrError,

        /// <summary>
        /// No cartridge.
        /// </summary>
        NoCartridge,

        /// <summary>
        /// Cartridge error.
        /// </summary>
        CartridgeError,
        NearEnd = 6,
        NoConsumable = 7,
        Warning = 8,
        VeryLow = 9,
        NeedSupply = 10,
        IS_EMPTY = 11,
    }
}
