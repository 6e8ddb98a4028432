// Norvirex.DataControl: the device's MFP capabilities as the Phoenix service reports them (fax, phone books, platform version).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// BR_PHONE_BOOK_TYPE_SPEED is the zero value, so a BrGeneralPhoneBookCaps whose type element
    /// is missing counts as a speed-dial book.
    /// </summary>
    public enum BrPhoneBookType
    {
        BR_PHONE_BOOK_TYPE_SPEED,
        BR_PHONE_BOOK_TYPE_ONETOUCH,
        PersonalGroup,
    }

    public interface IBrCapabilities
    {
        /// <summary>
        /// Null when the device has no fax.
        /// </summary>
        IBrFaxCaps getFax();
        /// <summary>
        /// BrCapabilities returns defaultValue only when platformVersion is null, which is the case
        /// when the element is absent.
        /// </summary>
        string getPlatformVersion(string defaultValue);
        /// <summary>
        /// Null when the device has no such book.
        /// </summary>
        IBrPhoneBookCaps getPhoneBook(BrPhoneBookType type);
    }

    public interface IBrFaxCaps
    {
        int getReceivedFaxMaxCount(int defaultValue);
    }

    public interface IBrPhoneBookCaps
    {
        BrPhoneBookType getPhoneBookType();
    }

    public interface IBrGeneralPhoneBookCaps : IBrPhoneBookCaps
    {
        IBrPhoneNumberCaps getPhoneNumberCaps(IBrPhoneNumberCaps defaultValue);
    }

    public interface IBrPhoneNumberCaps
    {
        string getPBXSymbol(string defaultValue);
        string getPauseSymbol(string defaultValue);
    }

    /// <summary>
    /// XmlSerializer maps the public fields to child elements of the root element named
    /// "Capabilities".
    /// </summary>
    [XmlRoot("Capabilities")]
    public class BrCapabilities : IBrCapabilities
    {
        public string platformVersion;
        public BrFaxCaps fax;
        /// <summary>
        /// Each book is a repeated "phoneBook" element directly under the root, with no wrapper
        /// element. The initializer leaves an empty list when no such element is present.
        /// </summary>
        [XmlElement("phoneBook")]
        public List<BrGeneralPhoneBookCaps> phoneBooks = new List<BrGeneralPhoneBookCaps>();

        public IBrFaxCaps getFax() { return fax; }
        public string getPlatformVersion(string defaultValue) { return platformVersion ?? defaultValue; }
        /// <summary>
        /// Returns the first book whose type matches, so a later duplicate of the same type is
        /// never returned. The result is null when there is no match or when phoneBooks was set to
        /// null. The object returned is a BrGeneralPhoneBookCaps, so it also implements
        /// IBrGeneralPhoneBookCaps.
        /// </summary>
        public IBrPhoneBookCaps getPhoneBook(BrPhoneBookType type) { return phoneBooks?.FirstOrDefault(p => p.phoneBookType == type); }
    }

    public class BrFaxCaps : IBrFaxCaps
    {
        /// <summary>
        /// The field is nullable so that "absent" differs from 0. The getter falls back to the
        /// default only when the field is null, so an explicit 0 is returned as 0.
        /// </summary>
        public int? receivedFaxMaxCount;

        public int getReceivedFaxMaxCount(int defaultValue) { return receivedFaxMaxCount ?? defaultValue; }
    }

    public class BrGeneralPhoneBookCaps : IBrGeneralPhoneBookCaps
    {
        public BrPhoneBookType phoneBookType;
        public BrPhoneNumberCaps phoneNumber;

        public BrPhoneBookType getPhoneBookType() { return phoneBookType; }
        /// <summary>
        /// The cast gives both sides of ?? the same interface type. The fallback is used only when
        /// phoneNumber is null.
        /// </summary>
        public IBrPhoneNumberCaps getPhoneNumberCaps(IBrPhoneNumberCaps defaultValue) { return (IBrPhoneNumberCaps)phoneNumber ?? defaultValue; }
    }

    public class BrPhoneNumberCaps : IBrPhoneNumberCaps
    {
        public string pbxSymbol;
        public string pauseSymbol;

        /// <summary>
        /// Each symbol falls back to its default only when the field is null.
        /// </summary>
        public string getPBXSymbol(string defaultValue) { return pbxSymbol ?? defaultValue; }
        public string getPauseSymbol(string defaultValue) { return pauseSymbol ?? defaultValue; }
    }
}
