namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// ALL is 2 and is not a bit combination of the other two members.
    /// </summary>
    public enum DataControlPhoneBookType
    {
        ONE_TOUCH,
        SPEED,
        ALL,
        // Named by Elravo.ADK (037/048) and not held above
        DataControlPhoneBookTypeAbbreviated,
        DataControlPhoneBookTypeOneTouch = ONE_TOUCH,
        DataControlPhoneBookTypeUnknown,

    }
}
