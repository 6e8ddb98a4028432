/*
 * Contract that shows a metadata area dialog with a listener and a view model, exposes a listener
 * and dismisses the dialog.
 */
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;

namespace Elravo.UI.Core.Services
{
    public interface IMetadataAreaSpecifyingDialogService
    {
        void Show(IMetadataAreaSpecifyingDialogListener listener, MetadataAreaSpecifyingDialogViewModel contentViewModel);
        IMetadataAreaSpecifyingDialogListener GetListener();
        void Dismiss ();
    }
}
