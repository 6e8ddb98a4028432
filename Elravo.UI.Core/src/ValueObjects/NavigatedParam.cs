namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Printer information used when transitioning after scan to the print menu or status screen.
    /// </summary>
    public partial class NavigatedParam
    {
        /// <summary>
        /// <see cref="PushFunctionSetting"/>
        /// </summary>
        public PushFunctionSetting PushFucntionSetting { get; set; }

        /// <summary>
        /// Unique ID of printer information
        /// </summary>
        public string DeviceUniqueId { get; set; }

        /// <summary>
        /// Initialize with default values: <see cref="PushFucntionSetting"/> <see cref="PushFunctionSetting.None"/>.
        /// </summary>
        public NavigatedParam()
        {
        }

        #region Enum

        /// <summary>
        /// Specification to push home (specification to keep home to existing card display screen as much as possible)
        /// </summary>
        public enum PushFunctionSetting
        {
            /// <summary>
            /// Do not push
            /// </summary>
            None,

            /// <summary>
            /// Push only depending on situation
            /// </summary>
            ShowIfNeed,
            Off = 2,
            On = 3,
        }
        #endregion
    }
}
