using System;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Button and its action
    /// </summary>
    public class WebViewDialogButton
    {
        /// <summary>
        /// Flag to determine whether this button should be displayed in the dialog
        /// </summary>
        public bool ShouldShow { get; set; }

        /// <summary>
        /// Button's displayed text
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Action that will be executed when the button is pressed
        /// </summary>
        public Action PressedAction { get; set; }
    }
}
