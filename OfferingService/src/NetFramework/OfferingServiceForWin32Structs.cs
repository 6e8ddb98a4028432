/*
 * Native layouts for the offering result that GetInAppOfferingCapability marshals into caller
 * memory. C# structs default to sequential layout, so the field order here is the order the native
 * side reads, and reordering or resizing fields changes that layout. Variable-length lists become
 * fixed ByValArray blocks, each preceded by a count field giving how many leading slots are
 * filled.
 */
using System.Runtime.InteropServices;

namespace OfferingService.NetFramework
{
    /// <summary>
    /// 通知条件
    /// </summary>
    public struct Condition
    {
        public int AppCount;
        /// <summary>
        /// Each slot is marshaled as a BSTR pointer, and an unused null slot becomes a null
        /// pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.BStr)]
        public string[] App;
        public int OSCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.BStr)]
        public string[] OS;
        public int CountryCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.BStr)]
        public string[] Country;
        public int ModelCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.BStr)]
        public string[] Model;
        public int ConnectAdvanced;
        public int OfferAgree;
        public int AppVersionCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.BStr)]
        public string[] AppVersion;
        public string ConsumableStatus;
        public int SupplyServiceStatus;
        public RangeValues MonthlyAveragePageCountRange;
        public RangeValues TotalUptimeRange;
    }

    /// <summary>
    /// オファー情報
    /// </summary>
    public struct InAppOfferingCap
    {
        public string OfferId;
        public string OfferKind;
        public string StartDate;
        public string EndDate;
        public string SendTiming;
        public string ScheduledTime;
        public string TriggerEvent;
        public int ExecuteMaxNum;
        public string JsonContent;
        public string Title;
        public string Message;
        public string AccessUrl;
        public string ImageUrl;
        public string Status;
        public int FormatVersion;
        public Condition Condition;
    }

    /// <summary>
    /// オファー取得結果
    /// </summary>
    public struct OfferingCap
    {
        public bool Success;
        public string Code;
        public string Message;
        public int OfferCount;
        /// <summary>
        /// All 256 InAppOfferingCap structs are laid out inline, so this struct grows by 256 times
        /// any size added to InAppOfferingCap or its Condition.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public InAppOfferingCap[] Offers;
    }

    /// <summary>
    /// 範囲値
    /// </summary>
    public struct RangeValues
    {
        /// <summary>
        /// Both bounds are strings, and both are null when the source range is absent.
        /// </summary>
        public string Upper;
        public string Lower;
    }
}
