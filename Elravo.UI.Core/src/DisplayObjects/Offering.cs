using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>
    /// String display information of offering screen
    /// </summary>
    public class Offering : MvxNotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IsAlreadyRead; the getter also treats any offering that is not unread
        /// as read.
        /// </summary>
        private bool isAlreadyRead;
        public string Id { get; }
        public string OfferId { get; set; }
        public string Title { get; set; }
        public string Printer { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// PopUp show time and banner show.
        /// </summary>
        public string Time { get; set; }
        public string ShowTime { get; set; }
        /// <summary>
        /// BehaviorType for induce click. The enum type will let view know what view want go.
        /// Also will let me know who need handle this event.
        /// </summary>
        public BehaviorWhenInduce BehaviorWhenClicked { get; set; }
        /// <summary>
        /// Display type, it used to control which UI will popup.
        /// </summary>
        public OfferingDisplayType Display { get; private set; }
        /// <summary>
        /// Response by server, it means we should popup URL.
        /// </summary>
        public string ContentUrl { get; private set; }
        /// <summary>
        /// Action title is for subscript button or URL button string.
        /// </summary>
        public string ActionTitle { get; private set; }
        /// <summary>
        /// to determine which message it is.
        /// </summary>
        public string MessageId { get; }
        /// <summary>
        /// The intent id used to open some kind of window.
        /// </summary>
        public string IntentId { get; }
        /// <summary>
        /// Unread? for logging purpose.
        /// </summary>
        public bool IsUnread { get; set; }
        /// <summary>
        /// The message is my message
        /// </summary>
        public bool IsMyMessage => !string.IsNullOrEmpty(MessageId);
        /// <summary>
        /// Is this message merged?
        /// </summary>
        public bool IsMerged { get; set; }
        /// <summary>
        /// Is MessageRead flag
        /// </summary>
        public bool IsAlreadyRead
        {
            // True when explicitly marked read or when IsUnread is false, so setting this to false
            // has no visible effect while IsUnread is false.
            get { return isAlreadyRead || !IsUnread; }
            // Only this setter raises a change notification; changing IsUnread does not notify
            // bindings of IsAlreadyRead.
            set { isAlreadyRead = value; RaisePropertyChanged(() => IsAlreadyRead); }
        }
        public string AccessUrl { get; set; }
        public BrotherPlusOfferingStatus BrotherPlusUSStatus { get; set; } = BrotherPlusOfferingStatus.NoSet;
        public BrotherPlusOfferingStatus BrotherPlusEUStatus { get; set; } = BrotherPlusOfferingStatus.NoSet;

        /// <summary>
        /// Copies every field from the checked offering, which must not be null; Time and ShowTime
        /// both take its ShowTime.
        /// </summary>
        public Offering(CheckedOffering offering)
        {
            Id = offering.Id;
            OfferId = offering.OfferId;
            Title = offering.Title;
            Printer = offering.ShowModel;
            Content = offering.Message;
            Time = offering.ShowTime;
            AccessUrl = offering.ShowUrl;
            isAlreadyRead = !offering.UnRead;
            ShowTime = offering.ShowTime;
            BehaviorWhenClicked = offering.BehaviorWhenClicked;
            // Only the exact modal-web display string gives ModalWeb; any other value, including
            // null, falls back to Banner.
            Display = offering.Display == OfferingString.DISPLAY_MODAL_WEB
                ? OfferingDisplayType.Modal_web : OfferingDisplayType.Banner;
            ContentUrl = offering.ContentUrl;
            ActionTitle = offering.ActionTitle;
            MessageId = offering.MessageId;
            IntentId = offering.IntentId;
            IsUnread = offering.UnRead;
            IsMerged = offering.IsMerged;
            BrotherPlusUSStatus = offering.BrotherPlusUSStatus;
            BrotherPlusEUStatus = offering.BrotherPlusEUStatus;
        }

        /// <summary>
        /// Empty offering with blank strings, Banner display and OpenURL behavior, so bindings
        /// never see null text.
        /// </summary>
        public Offering()
        {
            Id = string.Empty;
            OfferId = string.Empty;
            Title = string.Empty;
            Printer = string.Empty;
            Content = string.Empty;
            Time = string.Empty;
            AccessUrl = string.Empty;
            isAlreadyRead = false;
            ShowTime = string.Empty;
            BehaviorWhenClicked = BehaviorWhenInduce.OpenURL;
            Display = OfferingDisplayType.Banner;
            ContentUrl = string.Empty;
            ActionTitle = string.Empty;
            MessageId = string.Empty;
            // IntentId is left null here, unlike the other strings, and IsAlreadyRead reads true
            // because IsUnread is false.
            IsUnread = false;
        }
    }
}
