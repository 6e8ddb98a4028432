namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Dialog for native Service Interface.
    /// </summary>
    public interface ICopyContinueDialogService
    {
        /// <summary>
        /// Show dialog Copy continue Service.
        /// </summary>
        /// <param name="listener">dialog listener</param>
        /// <param name="title">title of dialog</param>
        /// <param name="warningMessageTitle">warning message title</param>
        /// <param name="warningMessage">warning message</param>
        void Show(ICopyContinueDialogListener listener, string title, 
            string warningMessageTitle, string warningMessage);

        /// <summary>
        /// Copy continue dialog Listener.
        /// </summary>
        /// <returns>listener instance</returns>
        ICopyContinueDialogListener GetCopyContinueListener();

        /// <summary>
        /// Gets or sets a value indicating whether alive flag.
        /// </summary>
        bool DialogAlive { get; set; }

        /// <summary>
        /// Dismiss copy continue dialog
        /// </summary>
        void Dismiss();

        /// <summary>
        /// Update dialog title message 
        /// </summary>
        /// <param name="title">title string</param>
        void UpdateTitle(string title);

        /// <summary>
        /// Update dialog warning message 
        /// </summary>
        /// <param name="message">warning message string</param>
        void UpdateMessage(string message);
    }
}
