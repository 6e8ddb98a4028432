namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// Document open error.
    /// </summary>
    public enum DocumentError
    {
        /// <summary>
        /// No error.
        /// </summary>
        None,

        /// <summary>
        /// Not supported the file format.
        /// </summary>
        NotSupportedDocument,

        /// <summary>
        /// Cannot print PDF file.
        /// </summary>
        PrintRestricted,

        /// <summary>
        /// Too large file size.
        /// </summary>
        TooLargeFileSize,

        /// <summary>
        /// Pdf password is invalid.
        /// </summary>
        PasswordIsInvalid,

        /// <summary>
        /// File is locked by a password.
        /// </summary>
        PasswordLockedFile,

        /// <summary>
        /// Generic error of file.
        /// </summary>
        OtherError,
        // named by the Mac front end (006 NavigationService)
        PageExceedError
    }
}
