namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// DIAL_NUMBER is 0, so it is the default value.
    /// </summary>
    public enum DataControlDialAddressType
    {
        DIAL_NUMBER,
        MAIL_ADDRESS,
        // Named by Elravo.ADK (037/048) and not held above
        InternetFaxAddress = 3,
        Notset = 2,

    }
}
