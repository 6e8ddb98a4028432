/*
 * Defines a phone book entry holding up to two dial numbers and a mail address. It also defines
 * the enums that tag which address kind an entry holds and which address field a caller wants.
 * GetAddress maps an AddressReference to the matching field.
 */
namespace Norvirex.AppDevKit.DataControl
{
	public enum DialAddressType
	{
		DialNumber = 0,
		MailAddress = 1,
		// Named by Elravo.ADK (037/048) and not held above
		InternetFaxAddress = 2,
		Notset = 3,

	}

    public enum AddressReference
    {
        DialNumber1 = 0,
        DialNumber2 = 1,
        MailAddress = 2,
        // Named by Elravo.ADK (037/048) and not held above
        All = 3,
        Fax = 4,
        Ifax = 5,

    }

    public class Dial
	{
		public string Name { get; internal set; }
		public string PhonicName { get; internal set; }
		public string DialNumber1 { get; internal set; }
		public string DialNumber2 { get; internal set; }
		public string MailAddress { get; internal set; }
		public DialAddressType AddressType { get; internal set; }
        public PhoneBookType PhoneBook { get; internal set; }

        /// <summary>
        /// Defaults: every text field is null, the address type is DialNumber and the book is
        /// OneTouch.
        /// </summary>
        public Dial()
        {
            Name = null;
            PhonicName = null;
            DialNumber1 = null;
            DialNumber2 = null;
            MailAddress = null;
            AddressType = DialAddressType.DialNumber;
            PhoneBook = PhoneBookType.OneTouch;
        }

        /// <summary>
        /// All, Fax, Ifax and any unnamed value fall to default and return null. The chosen field
        /// can itself be null, for example DialNumber2 on a mail entry.
        /// </summary>
        public string GetAddress(AddressReference addressReference)
        {
            switch (addressReference) 
            {
                case AddressReference.DialNumber1:
                    return DialNumber1;

                case AddressReference.DialNumber2:
                    return DialNumber2;

                case AddressReference.MailAddress:
                    return MailAddress;

                default:
                    return null;
            }
        }
    }
}
