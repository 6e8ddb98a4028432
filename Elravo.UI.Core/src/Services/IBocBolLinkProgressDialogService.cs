using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// BOC BOL link progress dialog service interface
    /// </summary>
    public interface IBocBolLinkProgressDialogService
    {
        /// <summary>
        /// Show dialog for progress
        /// </summary>
        void ShowDialog();

        /// <summary>
        /// Close dialog
        /// </summary>
        void Dismiss();

        /// <summary>
        /// OnNext method
        /// </summary>
        void OnNext();

        /// <summary>
        /// OnFailed method
        /// </summary>
        void OnFailed();

        /// <summary>
        /// OnCompleted method
        /// </summary>
        void OnCompleted();
    }
}
