/*
 * Contract that shows and dismisses the application settings dialog.
 */
namespace Elravo.UI.Core.Services
{
    public interface IApplicationSettingDialogService
    {
        void Show ();
        void Dismiss ();
    }
}
