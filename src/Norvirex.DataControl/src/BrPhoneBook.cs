// Norvirex.DataControl: phone book entries (vCards) as the Phoenix service sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Points at one address of one entry: the book, the entry id and the address index
    /// (1 and 2 the dial numbers, 3 the mail address).
    /// </summary>
    public class BrContactId
    {
        public BrPhoneBookType phoneBook;
        public string id;
        public int index;

        public int getIndex() { return index; }
    }

    public static class BrPhoneBook
    {
        public static BrPhoneBookType valueOf(BrContactId contactId) { return contactId.phoneBook; }

        /// <summary>
        /// A group's linked address names the book its members come from.
        /// </summary>
        public static BrPhoneBookType valueOf(string linkedAddress)
        {
            BrPhoneBookType type;
            return Enum.TryParse(linkedAddress, out type) ? type : BrPhoneBookType.PersonalGroup;
        }
    }

    public class BrTel
    {
        public int index;
        public string number;

        public int getIndex() { return index; }
        public string getNumber(string defaultValue) { return number ?? defaultValue; }
    }

    public class BrEmail
    {
        public int index;
        public string address;

        public int getIndex() { return index; }
        public string getAddress(string defaultValue) { return address ?? defaultValue; }
    }

    public class BrBaMember
    {
        public BrContactId contactId;

        public BrContactId getContactId() { return contactId; }
    }

    public class BrVcard
    {
        public string id;
        public BrPhoneBookType phoneBookType;
        public string name;
        public string sortString;
        [XmlElement("tel")]
        public List<BrTel> tel = new List<BrTel>();
        [XmlElement("email")]
        public List<BrEmail> email = new List<BrEmail>();
        public string groupLinkedAddress;
        [XmlElement("member")]
        public List<BrBaMember> groupMembers = new List<BrBaMember>();

        public BrPhoneBookType getPhoneBookType() { return phoneBookType; }
        public string getName(string defaultValue) { return name ?? defaultValue; }
        public string getSortString(string defaultValue) { return sortString ?? defaultValue; }
        public List<BrTel> getTel() { return tel; }
        public List<BrEmail> getEmail() { return email; }
        public string getGroupLinkedAddress(string defaultValue) { return groupLinkedAddress ?? defaultValue; }
        public List<BrBaMember> getGroupMembers(List<BrBaMember> defaultValue) { return groupMembers ?? defaultValue; }

        /// <summary>
        /// The dial number or mail address with the given index, or null.
        /// </summary>
        public object getContactInfo(int index)
        {
            return (object)tel?.FirstOrDefault(t => t.index == index) ?? email?.FirstOrDefault(e => e.index == index);
        }
    }

    [XmlRoot("Vcards")]
    public class BrVcards
    {
        [XmlElement("vcard")]
        public List<BrVcard> vcard = new List<BrVcard>();

        public BrVcard getVcard(BrContactId contactId, BrVcard defaultValue)
        {
            return vcard?.FirstOrDefault(v => v.id == contactId.id) ?? defaultValue;
        }
    }
}
