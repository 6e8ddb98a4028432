/*
 * Mutable pair of a validity flag and the error information that goes with it.
 */
namespace Elravo.UI.Core.Services
{
    public struct ExclusiveSettingValidity
    {
        public bool IsValid;
        public ErrorInfo Error;
    }
}
