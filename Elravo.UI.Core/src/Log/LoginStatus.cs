namespace Elravo.UI.Core.Log
{
    /// <summary>
    /// Login status at Logout timing in initial analysis log
    /// </summary>
    public enum LoginStatus
    {
        /// <summary>
        /// No explicit values, so these numbers follow declaration order; inserting a member shifts
        /// every later value.
        /// </summary>
        None,
        ExistUnknown, // Exists but unknown validity != setting completed (account setting during offer handling due to network un-connect)
        ExistInvalid, // Setting completed, invalid account
        ExistValid, // Setting completed, valid account
        NewIssued = 4,
        NotExist = 5,
    }
}
