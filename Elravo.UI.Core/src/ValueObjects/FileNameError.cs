namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>
    /// FILE name error.
    /// </summary>
    public enum FileNameError
    {
        /// <summary>
        /// No error.
        /// </summary>
        None,

        /// <summary>
        /// File name can not be empty.
        /// </summary>
        EmptyFileName,

        /// <summary>
        /// Includes the invalid letter in file.
        /// </summary>
        InvalidFileName,

        /// <summary>
        /// Over size file name.
        /// </summary>
        OverSizeFileName,
        EMPTY = EmptyFileName,
        INCLUDES_INVALID_CHARS = InvalidFileName,
        SaveAsFileHowDoneInWorkflowGuideMessage = EmptyFileName,
        SpecifiedUnusableCharacter = InvalidFileName,
    }
}
