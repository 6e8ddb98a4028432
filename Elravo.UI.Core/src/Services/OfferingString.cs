/*
 * Holds the fixed strings used by the offering feature: placeholder keywords written in
 * parentheses, tracking values, the supported country list, supply-to-model lists, and the file
 * names and record keys of stored offering data. All members are either const or static readonly,
 * so the class has no state. A const value is copied into every assembly that uses it at compile
 * time, so changing one needs those assemblies rebuilt, while a static readonly value is read at
 * run time.
 */
namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Static string used in Offerings
    /// </summary>
    public static class OfferingString
    {
        #region "Keyword"
        /// <summary>
        /// Each keyword is a literal token enclosed in parentheses; the parentheses are part of the
        /// value, so any match on these texts has to include them.
        /// </summary>
        public const string KEYWORD_MODEL_NAME = "(ModelName)";
        public const string KEYWORD_MODEL_NAME_SHORT = "(ModelNameShort)";
        public const string KEYWORD_SUPPLY_LOW = "(SupplyLow)";
        /// <summary>
        /// The token text here is "(SN)", not the member name, so searches should go by value.
        /// </summary>
        public const string KEYWORD_SERIAL_NUMBER = "(SN)";
        public const string KEYWORD_SUPPLY_GENUINE_BK = "(SupplyGenuineBK)";
        public const string KEYWORD_SUPPLY_GENUINE_C = "(SupplyGenuineC)";
        public const string KEYWORD_SUPPLY_GENUINE_M = "(SupplyGenuineM)";
        public const string KEYWORD_SUPPLY_GENUINE_Y = "(SupplyGenuineY)";
        public const string KEYWORD_SUPPLY_REMAINING_BK = "(SupplyRemainingBK)";
        public const string KEYWORD_SUPPLY_REMAINING_C = "(SupplyRemainingC)";
        public const string KEYWORD_SUPPLY_REMAINING_M = "(SupplyRemainingM)";
        public const string KEYWORD_SUPPLY_REMAINING_Y = "(SupplyRemainingY)";
        public const string KEYWORD_COUNTRY = "(Country)";
        public const string KEYWORD_LANGUAGE = "(Language)";
        public const string KEYWORD_SKU_BK = "(SKUBK)";
        public const string KEYWORD_SKU_C = "(SKUC)";
        public const string KEYWORD_SKU_M = "(SKUM)";
        public const string KEYWORD_SKU_Y = "(SKUY)";
        public const string KEYWORD_UTM_SOURCE = "(UTMSource)";
        public const string KEYWORD_UTM_MEDIUM = "(UTMMedium)";
        public const string KEYWORD_UTM_CAMPAIGN = "(UTMCampaign)";
        /// <summary>
        /// This member's token is "(OfferID)", not a UTM-style word, even though its name says UTM
        /// content.
        /// </summary>
        public const string KEYWORD_UTM_CONTENT = "(OfferID)";
        public const string KEYWORD_LOGIN_TOKEN = "(LoginToken)";
        /// <summary>
        /// These three are plain values without parentheses, unlike the keyword tokens around them.
        /// </summary>
        public const string OFFERING_UTM_SOURCE = "ips-desktop";
        public const string OFFERING_UTM_MEDIUM = "app";
        public const string OFFERING_UTM_CAMPAIGN = "ips-offer";
        /// <summary>
        /// The four per-color drum tokens come with a separate colorless "(DrumRemaining)" token.
        /// </summary>
        public const string KEYWORD_DRUM_REMAINING_BK = "(DrumRemainingBK)";
        public const string KEYWORD_DRUM_REMAINING_C = "(DrumRemainingC)";
        public const string KEYWORD_DRUM_REMAINING_M = "(DrumRemainingM)";
        public const string KEYWORD_DRUM_REMAINING_Y = "(DrumRemainingY)";
        public const string KEYWORD_DRUM_REMAINING = "(DrumRemaining)";
        #endregion

        #region "SKU Data"
        // Exist city
        public const string SKU_SUPPORT_CITY = "GB,DE,IT,ES,FR,IE,CH,NL,PT,BE,DK,FI,NO,SE,AT";

        // Supply
        public const string SupplyLC421 = "Brother MFC-J1010DW, Brother DCP-J1050DW, Brother DCP-J1140DW, Brother DCP-J1800DW";
        /// <summary>
        /// Each supply list holds model names separated by a comma and a space, so splitting on
        /// SEPARATOR leaves a leading space on every entry after the first; SupplyLC424 holds one
        /// model and has no comma.
        /// </summary>
        public const string SupplyLC426 = "Brother MFC-J4335DW, Brother MFC-J4340DW, Brother MFC-J4535DW, Brother MFC-J4540DW";
        public const string SupplyLC424 = "Brother DCP-J1200W";
        public const string SupplyLC422 = "Brother MFC-J5340DW, Brother MFC-J5345DW, Brother MFC-J5740DW, Brother MFC-J6540DW, Brother MFC-J6940DW";
        public const string SupplyLC427 = "Brother MFC-J5955DW, Brother MFC-J6955DW, Brother MFC-J6957DW, Brother MFC-J6959DW, Brother HL-J6010DW";
        /// <summary>
        /// Some entries end in " series" and others do not, so exact comparison against a single
        /// model name may not match.
        /// </summary>
        public const string SupplyTN2410 = "Brother MFC-L2750DW series, Brother MFC-L2730DW series, Brother MFC-L2710DW series, Brother MFC-L2710DN series, Brother DCP-L2550DN series, Brother DCP-L2530DW series, Brother HL-L2375DW series, Brother HL-L2370DN series, Brother HL-L2357DW, Brother HL-L2350DW series";
        public const string SupplyTN248 = "Brother HL-L8240CDW series, Brother HL-L8230CDW series, Brother HL-L3240CDW series, Brother HL-L3220CW series, Brother HL-L3215CW series, Brother MFC-L8390CDW series, Brother MFC-L8340CDW series, Brother MFC-L3760CDW series, Brother MFC-L3740CDW series, Brother DCP-L3560CDW series, Brother DCP-L3555CDW series, Brother DCP-L3520CDW series, Brother DCP-L3515CDW series";
        public const string SupplyTN2510 = "Brother HL-L2400DW, Brother HL-L2400DWE, Brother HL-L2445DW, Brother HL-L2447DW, Brother HL-L2865DW, Brother DCP-L2627DW, Brother DCP-L2627DWE, Brother DCP-L2627DWXL, Brother DCP-L2660DW, Brother DCP-L2665DW, Brother MFC-L2800DW, Brother MFC-L2827DW, Brother MFC-L2827DWXL, Brother MFC-L2835DW, Brother MFC-L2860DW, Brother MFC-L2860DWE, Brother MFC-L2960DW, Brother MFC-L2980DW";
        public const string SupplyTN3600 = "Brother HL-L5210DN series, Brother HL-L5210DW series, Brother HL-L6410DN series, Brother HL-L6210DW series, Brother MFC-L5710DN series, Brother MFC-L5710DW series, Brother DCP-L5510DW series, Brother MFC-L6710DW series, Brother MFC-L6910DN series";
        public const string SupplyTN1150 = "Brother HL-L1240W, Brother HL-L1242W, Brother HL-L1242WXL, Brother DCP-L1640W, Brother DCP-L1660W, Brother DCP-L1642W, Brother DCP-L1642WXL";
        public const string SupplyTN625 = "Brother HL-L8430CDW, Brother HL-L8570CDW, Brother DCP-L8630CDW, Brother MFC-L8730CDW, Brother MFC-L8970CDW";
        public const string SupplyLC521 = "Brother DCP-J1260W, Brother DCP-J1310DW, Brother DCP-J1313DW, Brother DCP-J1360DW, Brother DCP-J1460DW";
        public const string SupplyLC527 = "Brother MFC-J4350DW, Brother MFC-J4550DW, Brother MFC-J6760DW, Brother MFC-J6960DW, Brother MFC-J6975DW, Brother MFC-J6977DW, Brother MFC-J5010DW, Brother MFC-J5110DW, Brother MFC-J5013DW, Brother MFC-J5115DW, Brother HL-J5113DW, Brother MFC-J5117DW";
        public const string SupplyTN821XL = "Brother HL-L9430CDN series, Brother HL-L9470CDN series, Brother MFC-L9630CDN series, Brother MFC-L9670CDN series";
        /// <summary>
        /// Holds a single model name.
        /// </summary>
        public const string SupplyLC527BK = "Brother MFC-J5114MDW";
        #endregion

        #region "Status Monitor CSV Key"
        // Offering
        public static readonly string OfferingFileName = "OfferingInformation.dat";
        /// <summary>
        /// A separate literal equal to OfferingFileName plus ".temp"; it is not derived from it, so
        /// renaming one leaves the other unchanged.
        /// </summary>
        public static readonly string OfferingTempFileName = "OfferingInformation.dat.temp";
        /// <summary>
        /// The two token file names are independent literals with no shared prefix.
        /// </summary>
        public static readonly string AccessTokenFileName = "AccessToken.dat";
        public static readonly string RefreshTokenFileName = "RefreshToken.dat";
        /// <summary>
        /// Key values are case-sensitive texts, and their casing does not follow the member names,
        /// e.g. KEY_UNREAD is "UnRead".
        /// </summary>
        public static readonly string KEY_START_DATE = "StartDate";
        public static readonly string KEY_END_DATE = "EndDate";
        public static readonly string KEY_TITLE = "Title";
        public static readonly string KEY_MESSAGE = "Message";
        public static readonly string KEY_ACCESS_URL = "AccessUrl";
        public static readonly string KEY_UNREAD = "UnRead";
        public static readonly string KEY_SHOW = "Show";
        public static readonly string KEY_POPUP = "PopUp";
        /// <summary>
        /// Here the key text differs from the member name: KEY_KIND is "OfferKind" and KEY_TRIGGER
        /// is "TriggerEvent".
        /// </summary>
        public static readonly string KEY_KIND = "OfferKind";
        public static readonly string KEY_TRIGGER = "TriggerEvent";
        public static readonly string KEY_MODEL_COUNT = "ModelCount";
        public static readonly string KEY_MODEL = "Model";
        public static readonly string KEY_SHOW_TIME = "ShowTime";
        public static readonly string KEY_SEND_LOG = "SendLog";
        public static readonly string KEY_SHOW_MODEL = "ShowModel";
        public static readonly string KEY_SHOW_URL = "ShowUrl";
        /// <summary>
        /// This key starts with a lowercase letter, unlike the keys around it.
        /// </summary>
        public static readonly string KEY_SHOW_LIST = "isShowList";
        /// <summary>
        /// The page count and uptime keys come in Upper and Lower pairs.
        /// </summary>
        public static readonly string KEY_MONTHLY_AVG_PAGE_COUNT_UPPER = "MonthlyAvgPageCountUpper";
        public static readonly string KEY_MONTHLY_AVG_PAGE_COUNT_LOWER = "MonthlyAvgPageCountLower";
        public static readonly string KEY_TOTAL_UPTIME_UPPER = "TotalUpTimeUpper";
        public static readonly string KEY_TOTAL_UPTIME_LOWER = "TotalUpTimeLower";
        public static readonly string KEY_SUBSCRIPTION_STATUS = "SubscriptionStatus";
        public static readonly string KEY_BEHAVIOR_WHEN_CLICKED = "BehaviorWhenClicked";
        public static readonly string KEY_DISPLAY = "Display";
        public static readonly string KEY_CONTENT_URL = "ContentUrl";
        public static readonly string KEY_ACTION_TITLE = "ActionTitle";
        /// <summary>
        /// These message keys use the same capitalized style as the older keys above them.
        /// </summary>
        public static readonly string KEY_MESSAGE_ID = "MessageId";
        public static readonly string KEY_INTENT_ID = "IntentId";
        public static readonly string KEY_SEND_DATE = "SendDate";
        public static readonly string KEY_HASHED_SERIAL_NO = "HashedSerialNo";
        public static readonly string KEY_IS_READ = "IsRead";
        public static readonly string KEY_IS_MERGED = "IsMerged";
        public static readonly string KEY_OFFER_ID = "OfferId";
        public static readonly string KEY_BROTHER_PLUS_US = "BrotherPlusUS";
        public static readonly string KEY_BROTHER_PLUS_EU = "BrotherPlusEU";
        /// <summary>
        /// The two display values are lowercase texts, not keys; "modal_web" uses an underscore.
        /// </summary>
        public static readonly string DISPLAY_MODAL_WEB = "modal_web";
        public static readonly string DISPLAY_BANNER = "banner";

        /// <summary>
        /// A char const, not a string, so it can be passed directly where a single separator
        /// character is expected.
        /// </summary>
        public const char SEPARATOR = ',';
        /// <summary>
        /// Lowercase with an underscore, like the display values above.
        /// </summary>
        public const string CONSUMABLES_LOW = "consumables_low";
        public const string TargetAppName = "iPS_Win";
        /// <summary>
        /// The highest format version held as an int; like other const members, its value is copied
        /// into the assemblies that use it.
        /// </summary>
        public const int MaxFormatVersion = 5;
        #endregion
    }
}
