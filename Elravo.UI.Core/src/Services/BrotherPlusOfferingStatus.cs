/*
 * Plus-service enrollment state of an offering; NoSet is the Offering default.
 */
namespace Elravo.UI.Core.Services
{
    public enum BrotherPlusOfferingStatus
    {
        NotEnrolled = 0,
        Enrolled = 1,
        NoSet = 2
    }
}
