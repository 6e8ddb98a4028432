// Written from its callers (both front ends' PrintSourceDialogService create it with the print-source service and
// themselves; the dialogs bind its list and title and run ItemSelectedCommand with the chosen source): the dialog in
// which the print job picks photos or documents.
using System.Collections.ObjectModel;
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>Lists the print sources; choosing one closes the dialog and hands the source on through the dialog service.</summary>
    public class PrintSourceDialogViewModel : MvxViewModel
    {
        private readonly IPrintSourceDialogService dialogService;

        public PrintSourceDialogViewModel(IPrintSourceService printSourceService, IPrintSourceDialogService dialogService)
        {
            this.dialogService = dialogService;
            this.PrintSourceDisplayInfoCollection = new ObservableCollection<PrintSourceDisplayInfo>(printSourceService.GetPrintSourceDisplayInfoList());
            this.Title = Mvx.Resolve<IDisplayStringService>().GetString("PRT_SELECT_PRINT_SOURCE_WINDOWTITLE");
            this.ItemSelectedCommand = new ElravoMvxCommand<PrintSource>(source =>
            {
                this.dialogService.Dismiss();
                this.dialogService.ItemSelected(source);
            });
        }

        public string Title { get; }

        public ObservableCollection<PrintSourceDisplayInfo> PrintSourceDisplayInfoCollection { get; }

        public ElravoMvxCommand<PrintSource> ItemSelectedCommand { get; }
    }
}
