namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// NOT_SUPPORTED is 2 and sits outside the unread/read pair.
    /// </summary>
    public enum DataControlFaxIsRead
    {
        UNREAD,
        READ,
        NOT_SUPPORTED,
        // Named by Elravo.ADK (037/048) and not held above
        DataControlFaxIsReadRead = 5,
        DataControlFaxIsReadUnknown = 3,
        DataControlFaxIsReadUnread = 4,

    }
}
