namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Copy and continue dialog listener interface
    /// </summary>
    public interface ICopyContinueDialogListener
    {
        /// <summary>
        /// Cancel handling for Copy
        /// </summary>
        void CopyContinueDialogCancelSelected();

        /// <summary>
        /// Complete handling for Copy
        /// </summary>
        void CompleteSelected();
        
        /// <summary>
        /// Continue handling for Copy
        /// </summary>
        void ContinueSelected();
    }
}
