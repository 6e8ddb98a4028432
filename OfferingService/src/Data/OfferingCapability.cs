/*
 * Defines the JSON shapes exchanged with the offering server: the in-app offer list with its
 * targeting conditions, account token replies, plain success replies, message history and merge
 * results. OfferingService.SendRequest turns each response body into one of these types with
 * Newtonsoft.Json, which honours the DataContract and DataMember attributes. Only marked members
 * are filled, and the Name values, not the field names, must match the JSON keys. Keys absent from
 * a reply leave members at their defaults: null for strings, lists and nested objects, 0 for ints
 * and false for bools.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OfferingService.Data
{
    /// <summary>
    /// Data Contract class defines about Offering Capability from the server.
    /// </summary>
    [DataContract]
    public class OfferingCapability
    {
        // HTTP success code 200
        [DataMember(Name = "success")]
        public bool Success;
        /// <summary>
        /// The code and message strings are passed through as received, and nothing shown here
        /// interprets them.
        /// </summary>
        [DataMember(Name = "code")]
        public string Code;
        [DataMember(Name = "message")]
        public string Message;
        [DataMember(Name = "offers")]
        public List<InAppOfferingCapability> Offers;
    }

    /// <summary>
    /// One entry of the offers list. Date and time members stay as raw strings, so any parsing or
    /// comparison is up to the caller.
    /// </summary>
    [DataContract]
    public class InAppOfferingCapability {
        [DataMember(Name = "offer_id")]
        public string OfferId;
        [DataMember(Name = "offer_kind")]
        public string OfferKind;
        [DataMember(Name = "start_date")]
        public string StartDate;
        [DataMember(Name = "end_date")]
        public string EndDate;
        [DataMember(Name = "send_timing")]
        public string SendTiming;
        [DataMember(Name = "scheduled_time")]
        public string ScheduledTime;
        [DataMember(Name = "trigger_event")]
        public string TriggerEvent;
        /// <summary>
        /// A missing execute_max_num deserializes as 0, the same as an explicit zero, so the two
        /// cannot be told apart here.
        /// </summary>
        [DataMember(Name = "execute_max_num")]
        public int ExecuteMaxNum;
        [DataMember(Name = "json_content")]
        public string JsonContent;
        [DataMember(Name = "title")]
        public string Title;
        [DataMember(Name = "message")]
        public string Message;
        [DataMember(Name = "access_url")]
        public string AccessUrl;
        [DataMember(Name = "image_url")]
        public string ImageUrl;
        [DataMember(Name = "status")]
        public string Status;
        [DataMember(Name = "format_version")]
        public int FormatVersion;
        /// <summary>
        /// Nested targeting rules. This is null when the offer carries no condition object.
        /// </summary>
        [DataMember(Name = "condition")]
        public NotificationCondition Condition;
        [DataMember(Name = "display")]
        public string Display;
        [DataMember(Name = "content_url")]
        public string ContentUrl;
        [DataMember(Name = "action_title")]
        public string ActionTitle;
    }  

    /// <summary>
    /// Targeting rules of an offer. Each list holds the allowed values for one dimension and is
    /// null, not empty, when its key is absent.
    /// </summary>
    [DataContract]
    public class NotificationCondition
    {
        [DataMember(Name = "app")]
        public List<string> App;
        [DataMember(Name = "os")]
        public List<string> OS;
        [DataMember(Name = "country")]
        public List<string> Country;
        [DataMember(Name = "model")]
        public List<string> Model;
        /// <summary>
        /// The JSON key is connect_advance although the field is named ConnectAdvanced. Renaming
        /// the field is harmless, but changing Name breaks the mapping.
        /// </summary>
        [DataMember(Name = "connect_advance")]
        public int ConnectAdvanced;
        [DataMember(Name = "offer_agree")]
        public int OfferAgree;
        [DataMember(Name = "app_version")]
        public List<string> AppVersion;
        [DataMember(Name = "consumables_status")]
        public string ConsumableStatus;
        [DataMember(Name = "supply_service_status")]
        public int SupplyServiceStatus;
        [DataMember(Name = "monthly_avg_page_count")]
        public RangeValues MonthlyAveragePageCountRange;
                [DataMember(Name = "total_uptime")]
        public RangeValues TotalUptimeRange;
        [DataMember(Name = "service_info")]
        public ServiceInfo ServiceInfo;
    }
    
    /// <summary>
    /// Lower and upper bounds are kept as strings exactly as sent, and either may be null if its
    /// key is missing.
    /// </summary>
    [DataContract]
    public class RangeValues
    {
        [DataMember(Name = "lower")]
        public string Lower;
        [DataMember(Name = "upper")]
        public string Upper;
    }

    /// <summary>
    /// Integer flags read from service_info; absent keys give 0.
    /// </summary>
    [DataContract]
    public class ServiceInfo
    {
        [DataMember(Name = "brother_plus_eu")]
        public int BrotherPlusEU;
        [DataMember(Name = "brother_plus_us")]
        public int BrotherPlusUS;
    }

    /// <summary>
    /// Reply of the register and token refresh calls. Token is null when the reply carries no token
    /// object.
    /// </summary>
    [DataContract]
    public class AccountAPIResponse
    {
        [DataMember(Name = "success")]
        public bool Success;
        [DataMember(Name = "code")]
        public string Code;
        [DataMember(Name = "message")]
        public string Message;
        [DataMember(Name = "token")]
        public PotosToken Token;
    }

    [DataContract]
    public class PotosToken {
        [DataMember(Name = "access_token")]
        public string AccessToken;
        [DataMember(Name = "refresh_token")]
        public string RefreshToken;
        // Seconds until expiration
        [DataMember(Name = "expires_in")]
        public int ExpiresIn;
    }

    /// <summary>
    /// Reply shape for calls that only report success, such as update, logout and message open.
    /// </summary>
    [DataContract]
    public class PotosAPIResponse {
        [DataMember(Name = "success")]
        public bool Success;
        [DataMember(Name = "code")]
        public string Code;
        [DataMember(Name = "message")]
        public string Message;
    }

    #region History
    /// <summary>
    /// Reply of the history list call. MyMessages maps the JSON key messages, while Message maps
    /// message.
    /// </summary>
    [DataContract]
    public class HistoryAPIResponse {
        [DataMember(Name = "success")]
        public bool Success;
        [DataMember(Name = "code")]
        public string Code;
        [DataMember(Name = "message")]
        public string Message;
        [DataMember(Name = "messages")]
        public List<MyMessage> MyMessages;
    }
    [DataContract]
    public class MyMessage {
        [DataMember(Name = "message_id")]
        public string MessageId;
        [DataMember(Name = "offer_id")]
        public string OfferID;
        [DataMember(Name = "intent_id")]
        public string IntentID;
        [DataMember(Name = "offer_kind")]
        public string OfferKind;
        [DataMember(Name = "send_date")]
        public string SendDate;
        [DataMember(Name = "start_date")]
        public string StartDate;
        [DataMember(Name = "end_date")]
        public string EndDate;
        [DataMember(Name = "target")]
        public string HashedSNofTargetDevice;
        [DataMember(Name = "title")]
        public string Title;
        [DataMember(Name = "message")]
        public string Message;
        [DataMember(Name = "display")]
        public string Display;
        [DataMember(Name = "content_url")]
        public string ContentURL;
        [DataMember(Name = "action_title")]
        public string ActionTitle;
        [DataMember(Name = "access_url")]
        public string AccessURL;
        /// <summary>
        /// is_shown and is_read default to false when missing from the reply.
        /// </summary>
        [DataMember(Name = "is_shown")]
        public bool IsShown;
        [DataMember(Name = "is_read")]
        public bool IsRead;
    }

    /// <summary>
    /// Reply of the history upload. Each MergeResult reports success for one uploaded entry, keyed
    /// by merge_id and the server's message_id.
    /// </summary>
    [DataContract]
    public class MergeAPIResponse {
        [DataMember(Name = "success")]
        public bool Success;
        [DataMember(Name = "code")]
        public string Code;
        [DataMember(Name = "message")]
        public string Message;
        [DataMember(Name = "results")]
        public List<MergeResult> MergeResults;
    }
    [DataContract]
    public class MergeResult {
        [DataMember(Name = "merge_id")]
        public string MergeID;
        [DataMember(Name = "message_id")]
        public string MessageID;
        [DataMember(Name = "success")]
        public bool Success;
        [DataMember(Name = "code")]
        public string Code;
        [DataMember(Name = "message")]
        public string Message;
    }

    /// <summary>
    /// One locally stored history entry. UploadAndMergeHistoryAsync copies these members into a
    /// dictionary by hand using the same five keys, so a new member here is not uploaded unless it
    /// is added there too.
    /// </summary>
    [DataContract]
    public class LocalHistory {
        [DataMember(Name = "merge_id")]
        public string MergeID;
        [DataMember(Name = "offer_id")]
        public string OfferID;
        [DataMember(Name = "target")]
        public string HashedSNofTargetDevice;
        [DataMember(Name = "is_open")]
        public bool IsOpen;
        [DataMember(Name = "send_date")]
        public string SendDate;
    }
    #endregion
}
