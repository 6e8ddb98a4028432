using System;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Offering List Data
    /// </summary>
    public struct CheckedOffering
    {
        /// <summary>
        /// No.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Offer ID <br />
        /// </summary>
        public string OfferId { get; set; }


        /// <summary>
        /// Offer kind.
        /// </summary>
        /// <remarks> Used in B+ Offering </remarks>
        public OfferKind OfferKind { get; set; }

        /// <summary>
        /// Trigger Event
        /// </summary>
        public string TriggerEvent { get; set; }

        /// <summary>
        /// Model Name.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Title.
        /// </summary>
        /// <remarks> Used in B+ Offering </remarks>
        public string Title { get; set; }

        /// <summary>
        /// Message.
        /// </summary>
        /// <remarks> Used in B+ Offering </remarks>
        public string Message { get; set; }

        /// <summary>
        /// Access Url.
        /// </summary>
        public string AccessUrl { get; set; }

        /// <summary>
        /// Offer From.
        /// </summary>
        public string StartDate { get; set; }

        /// <summary>
        /// Offer To.
        /// </summary>
        public string EndDate { get; set; }

        /// <summary>
        /// Time Registrated.
        /// </summary>
        public string ShowTime { get; set; }

        /// <summary>
        /// Printer's Serial Number.
        /// </summary>
        public string SerialNo { get; set; }

        /// <summary>
        /// Models count.
        /// </summary>
        /// <remarks> Used in B+ Offering </remarks>
        public int ModelCount { get; set; }

        /// <summary>
        /// Not read flag. <br />
        /// True: Not read <br />
        /// False: Read
        /// </summary>
        public bool UnRead { get; set; }

        /// <summary>
        /// Show flag of Message Box. <br />
        /// True: Show <br />
        /// False: Hidden
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// Popup flag of Message Body.<br />
        /// True: To Popup <br />
        /// False: No popup
        /// </summary>
        public bool PopUp { get; set; }

        /// <summary>
        /// Send Log.
        /// </summary>
        public bool SendLog { get; set; }

        /// <summary>
        /// Corresponding Model.
        /// </summary>
        public string ShowModel { get; set; }

        /// <summary>
        /// Display URL.
        /// </summary>
        public string ShowUrl { get; set; }

        /// <summary>
        /// Flag displayed in the offer list.<br />
        /// True: Display on the offer list.<br />
        /// False: Hide from the offer list.
        /// </summary>
        public bool isShowList { get; set; }
        public int MonthlyAvgCntUpper { get; set; }
        public int MonthlyAvgCntLower { get; set; }
        public int TotalUpTimeUpper { get; set; }
        public int TotalUpTimeLower { get; set; }

        /// <summary>
        /// Behavior of when you push detailed button.
        /// </summary>
        public BehaviorWhenInduce BehaviorWhenClicked { get; set; }
        
        /// <summary>
        /// Subscription information.
        /// </summary>
        public SubscriptionStatus SubscriptionStatus { get; set; }
        
        /// <summary>
        /// Message Display UI Control.
        /// </summary>
        public string Display { get; set; }
        
        /// <summary>
        /// Contents URL
        /// </summary>
        public string ContentUrl { get; set; }
        
        /// <summary>
        /// Action Title.
        /// </summary>
        public string ActionTitle { get; set; }
        
        /// <summary>
        /// Message ID
        /// </summary>
        public string MessageId { get; set; }
        
        /// <summary>
        /// Intent ID
        /// </summary>
        public string IntentId { get; set; }
        
        /// <summary>
        /// Send Date.
        /// </summary>
        public string SendDate { get; set; }

        /// <summary>
        /// Hashed serialno.
        /// </summary>
        public string HashedSerialNo { get; set; }        

        /// <summary>
        /// Determines whether this message was read or not
        /// </summary>
        public bool IsRead { get; set; }

        /// <summary>
        /// TRUE if this message was already merged.
        /// </summary>
        public bool IsMerged { get; set; }

        /// <summary>
        /// B+ Offer Status US
        /// </summary>
        public BrotherPlusOfferingStatus BrotherPlusUSStatus { get; set; }

        /// <summary>
        /// B+ Offer Status EU
        /// </summary>
        public BrotherPlusOfferingStatus BrotherPlusEUStatus { get; set; }

        #region Operators
        /// <summary>
        /// For equality comparisons of CheckedOffering
        /// </summary>
        /// <param name="obj"> Any object</param>
        /// <returns> True if the given object is a CheckedOffering with the same attributes </returns>
        public override bool Equals(object obj)
        {
            // Comparing the runtime type means a boxed CheckedOffering only equals another boxed
            // CheckedOffering, never a value of any other type.
            if(obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            CheckedOffering otherObj = (CheckedOffering)obj;

            // Only the displayable fields are compared. These are the same fields
            // ComposeShowOffering copies, plus BehaviorWhenClicked. Title, Message, dates,
            // MessageId and the status fields are all ignored, so two offerings that differ only
            // in those fields count as equal.
            if(String.Compare(Id, otherObj.Id) != 0)
            {
                return false;
            }

            if(String.Compare(OfferId, otherObj.OfferId) != 0)
            {
                return false;
            }

            if(String.Compare(ShowModel, otherObj.ShowModel) != 0)
            {
                return false;
            }

            if(String.Compare(SerialNo, otherObj.SerialNo) != 0)
            {
                return false;
            }

            if(String.Compare(ShowUrl, otherObj.ShowUrl) != 0)
            {
                return false;
            }

            if(String.Compare(AccessUrl, otherObj.AccessUrl) != 0)
            {
                return false;
            }

            if(String.Compare(ShowTime, otherObj.ShowTime) != 0)
            {
                return false;
            }

            if(UnRead != otherObj.UnRead)
            {
                return false;
            }

            if(IsShow != otherObj.IsShow)
            {
                return false;
            }

            if(PopUp != otherObj.PopUp)
            {
                return false;
            }

            if(SendLog != otherObj.SendLog)
            {
                return false;
            }

            if(isShowList != otherObj.isShowList)
            {
                return false;
            }

            // This comparison uses BehaviorWhenInduce's own Equals.
            if(!BehaviorWhenClicked.Equals(otherObj.BehaviorWhenClicked))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For use with GetHashCode()
        /// </summary>
        /// <returns> the hash code of this object </returns>
        public override int GetHashCode()
        {
            // Equals compares only a subset of the fields, but this hash comes from the base
            // value-type implementation.
            return base.GetHashCode();
        }

        /// <summary>
        /// For use with ToString
        /// </summary>
        /// <returns> a string representation of this object </returns>
        public override string ToString()
        {
            // This returns the base representation, which shows the type name rather than any
            // field values.
            return base.ToString();
        }
        #endregion

        /// <summary>
        ///  Copy the only Offer information that can be displayed.
        /// </summary>
        /// <param name="obj"> Original Offer</param>
        public void ComposeShowOffering(CheckedOffering obj)
        {
            // Only the fields that Equals compares, minus BehaviorWhenClicked, are copied here.
            // After the call, this value is Equal to obj exactly when their BehaviorWhenClicked
            // values already match.
            Id = obj.Id;
            OfferId = obj.OfferId;
            UnRead = obj.UnRead;
            IsShow = obj.IsShow;
            PopUp = obj.PopUp;
            ShowModel = obj.ShowModel;
            ShowUrl = obj.ShowUrl;
            ShowTime = obj.ShowTime;
            AccessUrl = obj.AccessUrl;
            SendLog = obj.SendLog;
            isShowList = obj.isShowList;
        }

        /// <summary>
        /// Offering made with web view
        /// </summary>
        /// <returns> True if this offering is made in web view </returns>
        public bool IsWebviewOffering()
        {
            // A web view offering is recognised solely by Display matching the modal-web constant.
            // A null Display never matches, since the comparison is by string value.
            return Display == OfferingString.DISPLAY_MODAL_WEB;
        }
    }
}
