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
        FileInfoNotSupportedError = 7,
        FileInvalidError = 8,
        FileNotFoundError = 9,
        FileOpenError = 10,
        InvalidPasswordError = 11,
        PrintPasswordError = 12,
        // named by the Mac front end (006 NavigationService)
        PageExceedError,
        // named by the Mac front end's document check (006 DocumentCheckService.Mac)
        WARN_DRM = 14,
        CONTENT = 15,
        CERTIFICATE = 16,
        CERTIFICATE_DATE = 17,
    }
}
