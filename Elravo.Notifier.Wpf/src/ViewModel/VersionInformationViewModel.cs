using MvvmCross.Platform;
using Elravo.Notifier.Wpf.Service;
using Elravo.UI.Core;
using Elravo.UI.Core.ViewModels;

namespace Elravo.Notifier.Wpf.ViewModel
{
    public class VersionInformationViewModel : MvvmCross.Core.ViewModels.MvxViewModel
    {
        private readonly IVersionDialogService _versionDialogService;
        private readonly IApplicationInformationService _applicationInformationService;

        public string VersionInformation { get; private set; }
        public string Copyright { get; private set; }
        /// <summary>
        /// Always false, so bindings on it never see true.
        /// </summary>
        public bool IsOEM => false;

        public VersionInformationViewModel(IVersionDialogService versionDialogService)
        {
            _versionDialogService = versionDialogService;
            // Resolved through Mvx, so the service must be registered first. Both text properties
            // are set only here and never change afterwards.
            _applicationInformationService = Mvx.Resolve<IApplicationInformationService>();
            VersionInformation = GetVersionInformation();
            Copyright = _applicationInformationService.GetCopyright();
        }

        private string GetVersionInformation()
        {
            // Example: product name "A" and version "1.0" give "A 1.0".
            return _applicationInformationService.GetProductName() + " " + _applicationInformationService.GetVersion();
        }

        private ElravoMvxCommand _closeWindowCommand;
        /// <summary>
        /// The command is created on first access and then reused, so every binding gets the same
        /// instance.
        /// </summary>
        public ElravoMvxCommand CloseWindowCommand => _closeWindowCommand ?? (_closeWindowCommand = new ElravoMvxCommand(() =>
        {
            // Trace
            Elravo.Common.Log.LogOutput.GetInstance().WriteAsync(
                Elravo.Common.Log.LogOutput.Event.TraceMessageOutput,
                "TraceCommand",
                Elravo.Common.Log.LogOutput.TypeMethodTrace,
                null,
                null
            );

            CloseWindow();
        }));

        private void CloseWindow()
        {
            _versionDialogService.Dismiss();
        }
    }
}
