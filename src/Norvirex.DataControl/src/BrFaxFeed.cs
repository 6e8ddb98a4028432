// Norvirex.DataControl: the received-fax feed of the device (entries, read state, update answers).
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// BR_FAX_IS_READ_NOT_SUPPORTED is the zero value, so an entry without a read element reports
    /// that read state is not supported.
    /// </summary>
    public enum BrFaxIsRead
    {
        BR_FAX_IS_READ_NOT_SUPPORTED,
        BR_FAX_IS_READ_UNREAD,
        BR_FAX_IS_READ_READ,
    }

    public class BrFaxEntry
    {
        public string imageId;
        public string callerId;
        /// <summary>
        /// updatedTime is nullable, so an entry without a time gives null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? updatedTime;
        public int totalPages;
        public BrFaxIsRead read;

        /// <summary>
        /// Only imageId and read have setters. The other fields change only by direct assignment or
        /// deserialization.
        /// </summary>
        public void setImageId(string imageId) { this.imageId = imageId; }
        public string getImageId() { return imageId; }
        public string getCallerId() { return callerId; }
        public DateTime? getUpdatedTime() { return updatedTime; }
        public int getTotalPages() { return totalPages; }
        public BrFaxIsRead getRead() { return read; }
        public void setRead(BrFaxIsRead read) { this.read = read; }
    }

    [XmlRoot("FaxFeed")]
    public class BrFaxFeed
    {
        public string id;
        /// <summary>
        /// Entries are repeated "entry" elements directly under the root, with no wrapper element.
        /// </summary>
        [XmlElement("entry")]
        public List<BrFaxEntry> entry = new List<BrFaxEntry>();

        public void setId(string id) { this.id = id; }
        public string getId() { return id; }
        public List<BrFaxEntry> getFaxEntryList() { return entry; }
        /// <summary>
        /// Replaces the list reference itself. Passing null makes getFaxEntryList return null.
        /// </summary>
        public void setFaxEntryList(List<BrFaxEntry> entry) { this.entry = entry; }
    }

    /// <summary>
    /// The device's answer to an updated feed: one item per entry it was sent.
    /// </summary>
    [XmlRoot("FaxFeedResponse")]
    public class BrFaxFeedResponse
    {
        /// <summary>
        /// Each response is a repeated "response" element with no wrapper. The id ties it to the
        /// entry that was sent.
        /// </summary>
        [XmlElement("response")]
        public List<Item> response = new List<Item>();

        public List<Item> getResponse() { return response; }

        public class Item
        {
            public string id;
            /// <summary>
            /// success starts false, so a response item without this element reads as a failure.
            /// </summary>
            public bool success;

            public string getId() { return id; }
            public bool isSuccess() { return success; }
        }
    }
}
