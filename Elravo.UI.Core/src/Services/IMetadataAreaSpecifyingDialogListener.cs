/*
 * Callbacks through which a metadata area dialog reports new scan display settings or a cancel;
 * closeService defaults to true.
 */
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.Services
{
    public interface IMetadataAreaSpecifyingDialogListener
    {
        void ActionFinished(IMetadataAreaSpecifyingDialogService service, UIScanDisplaySetting newSettings, bool closeService = true);
        void ActionCanceled(IMetadataAreaSpecifyingDialogService service);
    }
}
