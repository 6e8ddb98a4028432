namespace Elravo.Common.Descriptor.Element
{
    /// <summary>
    /// The values 0 to 2 follow declaration order, so keep the order fixed.
    /// </summary>
    public enum DataControlAddressReference
    {
        DIAL_NUMBER1_REF,
        DIAL_NUBMER2_REF,
        MAIL_ADDRESS_REF,
        // Named by Elravo.ADK (037/048) and not held above
        DataControlAddressReferenceAll = 3,
        DataControlAddressReferenceFax = 4,
        DataControlAddressReferenceIFax = 5,

    }
}
