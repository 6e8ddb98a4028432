// Written from its caller (the metadata detail of the advanced scan settings): the dialog that specifies a metadata
// area on a scanned page.
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.AdvancedScanSettingDialog.OptionDialog;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Shows the given MetadataAreaSpecifyingDialogViewModel modally and keeps the listener it reports to.
    /// </summary>
    public class MetadataAreaSpecifyingDialogService : IMetadataAreaSpecifyingDialogService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();
        private static IMetadataAreaSpecifyingDialogListener listener;

        public void Show(IMetadataAreaSpecifyingDialogListener listener, MetadataAreaSpecifyingDialogViewModel contentViewModel)
        {
            MetadataAreaSpecifyingDialogService.listener = listener;
            host.ShowDialog(contentViewModel);
        }

        public IMetadataAreaSpecifyingDialogListener GetListener()
        {
            return listener;
        }

        public void Dismiss()
        {
            host.Close();
        }
    }
}
