using System;
using System.Collections.Generic;
using System.Globalization;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Class for holding the Offering/Offering Ignition Messages
    /// </summary>
    public class OfferMessage : MvvmCross.Core.ViewModels.MvxNotifyPropertyChanged
    {
        private bool isAlreadyRead = false;

        public string Id { get; set; }

        /// <summary>
        /// Printer, Content and Time are read-only aliases of ShowModel, Message and ShowTime, so
        /// they change whenever those do.
        /// </summary>
        public string Printer { get => ShowModel; }

        public string Content { get => Message; }

        public string Time { get => ShowTime; }

        /// <summary>
        /// Offering Start Date
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("StartDate")]
        public string StartDate { get; set; }

        /// <summary>
        /// Offering End Date
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EndData")]
        public string EndDate { get; set; }

        /// <summary>
        /// Offering Message ID
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MessageId")]
        public string MessageId { get; set; }

        /// <summary>
        /// Offering/OfferingInducement ID
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OfferId")]
        public string OfferId { get; set; }

        /// <summary>
        /// Offering Inducement Intent Token
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IntentId")]
        public string IntentId { get; set; }

        /// <summary>
        /// <see cref="OfferingTrigger.Applicable"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("AccessUrl")]
        public string AccessUrl { get; set; }

        /// <summary>
        /// Offering Type
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OfferKind")]
        public OfferKind OfferKind { get; set; }

        /// <summary>
        /// Title to be displayed in Offering Inducement
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Title")]
        public string Title { get; set; }

        /// <summary>
        /// Message to be displayed in Offering Inducement
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Message")]
        public string Message { get; set; }

        /// <summary>
        /// Offering Trigger Event
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("TriggerEvent")]
        public string TriggerEvent { get; set; }

        /// <summary>
        /// <see cref="OfferingTrigger.Model"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Model")]
        public string Model { get; set; }

        /// <summary>
        /// Read time string for display
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ShowTime")]
        public string ShowTime { get; set; }

        /// <summary>
        /// Model string for display
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ShowModel")]
        public string ShowModel { get; set; }

        /// <summary>
        /// <see cref="OfferingTrigger.AccessUrl"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ShowUrl")]
        public string ShowUrl { get; set; }

        /// <summary>
        /// Whether Offering is unread
        /// In case of "isShowList" being TRUE, If read, it is FALSE
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IsUnread")]
        public bool IsUnread { get; set; }

        /// <summary>
        /// Whether Offering inducement is possible
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IsShow")]
        public bool IsShow { get; set; }

        /// <summary>
        /// Whether to display Offering induce POPUP
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IsPopup")]
        public bool IsPopup { get; set; }

        /// <summary>
        /// Whether to send writing log at inducement click
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IsSendLog")]
        public bool IsSendLog { get; set; }

        /// <summary>
        /// <see cref="OfferingDeviceQuery.ModelCount"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ModelCount")]
        public int ModelCount { get; set; }

        /// <summary>
        /// Whether the offering is displayed on the offering new arrival screen
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IsShowList")]
        public bool IsShowList { get; set; }

        /// <summary>
        /// <see cref="OfferingDeviceQuery.MonthlyAvgCntUpper"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MonthlyAvgCntUpper")]
        public int MonthlyAvgCntUpper { get; set; }

        /// <summary>
        /// <see cref="OfferingDeviceQuery.MonthlyAvgCntLower"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MonthlyAvgCntLower")]
        public int MonthlyAvgCntLower { get; set; }

        /// <summary>
        /// <see cref="OfferingDeviceQuery.TotalUpTimeUpper"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("TotalUpTimeUpper")]
        public int TotalUpTimeUpper { get; set; }

        /// <summary>
        /// <see cref="OfferingDeviceQuery.TotalUpTimeLower"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("TotalUpTimeLower")]
        public int TotalUpTimeLower { get; set; }

        /// <summary>
        /// <see cref="OfferingDeviceQuery.SubscriptionStatus"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SubscriptionStatus")]
        public int SubscriptionStatus { get; set; }

        /// <summary>
        /// <see cref="OfferingTrigger.Target"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Target")]
        public string Target { get; set; }

        /// <summary>
        /// Date of dispatch
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SendDate")]
        public string SendDate { get; set; }

        /// <summary>
        /// Offering serial number
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SerialNo")]
        public string SerialNo { get; set; }

        /// <summary>
        /// <see cref="Services.OfferingDisplay"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Display")]
        public OfferingDisplayType Display { get; private set; }

        /// <summary>
        /// <see cref="OfferingTrigger.ContentUrl"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ContentUrl")]
        public string ContentUrl { get; private set; }

        /// <summary>
        /// <see cref="OfferingTrigger.ActionTitle"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ActionTitle")]
        public string ActionTitle { get; private set; }

        /// <summary>
        /// Return whether this message applies to my PC as a destination.
        /// </summary>
        public bool IsMyMessage { get => !string.IsNullOrEmpty(MessageId); }

        /// <summary>
        /// Whether offerings are merged
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("IsMerged")]
        public bool IsMerged { get; set; }

        /// <summary>
        /// <see cref="SubscriptionStatus"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("BrotherPlusUSStatus")]
        public SubscriptionStatus BrotherPlusUSStatus { get; set; }

        /// <summary>
        /// <see cref="SubscriptionStatus"/>
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("BrotherPlusEUStatus")]
        public SubscriptionStatus BrotherPlusEUStatus { get; set; }

        public BehaviorWhenInduce BehaviorWhenClicked { get; set; }

        /// <summary>
        /// Whether offering has already been read
        /// </summary>
        public bool IsAlreadyRead {
            // A message counts as read if it is marked locally or is not unread. Setting false
            // cannot make an already-read message unread.
            get => isAlreadyRead || !IsUnread;
            set
            {
                isAlreadyRead = value;
                RaisePropertyChanged(() => IsAlreadyRead);
            }
        }

        public OfferMessage(CheckedOffering checkedOffering)
        {
            Id = checkedOffering.Id;
            OfferId = checkedOffering.OfferId;
            OfferKind = checkedOffering.OfferKind;
            MessageId = checkedOffering.MessageId;
            IntentId = checkedOffering.IntentId;
            TriggerEvent = checkedOffering.TriggerEvent;
            Model = checkedOffering.Model;
            Title = checkedOffering.Title;
            Message = checkedOffering.Message;
            // AccessUrl is filled from the ShowUrl field, the same source as ShowUrl further down.
            AccessUrl = checkedOffering.ShowUrl;
            StartDate = checkedOffering.StartDate;
            EndDate = checkedOffering.EndDate;

            // The format must match exactly, for example "2023-03-07T14:05:00". Any other shape
            // throws FormatException, and a null value throws ArgumentNullException.
            DateTime showTime = DateTime.ParseExact(checkedOffering.ShowTime, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            // Month abbreviations are fixed English text, whatever the current culture.
            List<string> monthList = new List<string> { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
            // Local time is compared with the parsed value as written, with no time-zone
            // conversion.
            DateTime nowTime = DateTime.Now;
            // Same calendar day: only the time of day is shown.
            if (nowTime.Year == showTime.Year && nowTime.Month == showTime.Month && nowTime.Day == showTime.Day)
            {
                // The culture's short time pattern, for example "14:05" or "2:05 PM".
                ShowTime = showTime.ToString("t", CultureInfo.CurrentCulture);
            }
            else if (nowTime.Year == showTime.Year)
            {
                // Same year: an English month plus a two-digit day, for example "Mar-07".
                ShowTime = string.Format("{0}-{1:00}", monthList[showTime.Month - 1], showTime.Day);
            }
            else
            {
                // Earlier or later years use the culture's short date pattern.
                ShowTime = showTime.ToString("d", CultureInfo.CurrentCulture);
            }

            SerialNo = checkedOffering.SerialNo;
            ModelCount = checkedOffering.ModelCount;
            IsUnread = checkedOffering.UnRead;
            IsShow = checkedOffering.IsShow;
            IsPopup = checkedOffering.PopUp;
            IsSendLog = checkedOffering.SendLog;
            IsShowList = checkedOffering.isShowList;
            MonthlyAvgCntUpper = checkedOffering.MonthlyAvgCntUpper;
            MonthlyAvgCntLower = checkedOffering.MonthlyAvgCntLower;
            TotalUpTimeUpper = checkedOffering.TotalUpTimeUpper;
            TotalUpTimeLower = checkedOffering.TotalUpTimeLower;
            ShowModel = checkedOffering.ShowModel;
            ShowUrl = checkedOffering.ShowUrl;
            // Any Display value other than the modal-web constant, including null, becomes NORMAL.
            Display = checkedOffering.Display == OfferingString.DISPLAY_MODAL_WEB ? OfferingDisplayType.Modal_web : OfferingDisplayType.NORMAL;
            ContentUrl = checkedOffering.ContentUrl;
            ActionTitle = checkedOffering.ActionTitle;
            // SendDate keeps the raw, unformatted show-time string, while ShowTime holds the
            // display form.
            SendDate = checkedOffering.ShowTime;
            IsMerged = checkedOffering.IsMerged;
            BehaviorWhenClicked = checkedOffering.BehaviorWhenClicked;
        }
    }
}
