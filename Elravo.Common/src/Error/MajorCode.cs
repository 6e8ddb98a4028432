/*
 * Major error categories, each a multiple of 2^32 with factors 1 to 17, so they stay in bits 32 to
 * 47, clear of function and platform codes. Undefined and BaseFunc both equal 0.
 */
namespace Elravo.Common.Error
{
    /// <summary>
    /// MajorCode.
    /// </summary>
    public enum MajorCode : ulong
    {
        /// <summary>
        /// 未設定
        /// </summary>
        Undefined = 0,
        /// <summary>
        /// 基本機能
        /// </summary>
        BaseFunc = 0,
        /// <summary>
        /// ワークフロー
        /// </summary>
        WorkFlow = 0x100000000L,
        /// <summary>
        /// Factors rise by one up to 0x11; a new entry needs an unused factor below 0x10000 so it
        /// stays under 2^48.
        /// </summary>
        Common = 0x200000000L,
        CONNECTOR_ADK_CORE_FUNCTION = 0x300000000L,
        ELRAVO_MAJ_NONE = 0x400000000L,
        Generic = 0x500000000L,
        Initialize = 0x600000000L,
        Internal = 0x700000000L,
        Invalid = 0x800000000L,
        IO = 0x900000000L,
        NoError = 0xA00000000L,
        None = 0xB00000000L,
        Nothing = 0xC00000000L,
        PrcsError = 0xD00000000L,
        Resource = 0xE00000000L,
        SharePointConnect = 0xF00000000L,
        SYSTEM = 0x1000000000L,
        Unknown = 0x1100000000L,
        /// <summary>
        /// Aliases reuse their target's number, so either name parses to the same value.
        /// </summary>
        NONE = None,
        WF = WorkFlow,
    }
}
