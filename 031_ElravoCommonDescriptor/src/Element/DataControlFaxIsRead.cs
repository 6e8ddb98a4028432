namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// NOT_SUPPORTED is 2 and sits outside the unread/read pair.
    /// </summary>
    public enum DataControlFaxIsRead
    {
        UNREAD,
        READ,
        NOT_SUPPORTED
    }
}
