/*
 * Declares how a version dialog window is created and later dismissed.
 */
using System.Windows;

namespace Elravo.Notifier.Wpf.Service
{
    public interface IVersionDialogService
    {
        void Dismiss();

        Window CreateWindow();
    }
}
