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
        DataControlPhoneBookTypeAbbreviated = 3,
        DataControlPhoneBookTypeOneTouch = 5,
        DataControlPhoneBookTypeUnknown = 4,

    }
}
