// The finish page's view model (missing from 027), written from its callers (MainWindowViewModel.CreatePages, MainWindow); its view binds nothing.
namespace MainInst.ViewModel
{
    class CompleteInstallViewModel : BasePageViewModel
    {
        public CompleteInstallViewModel(StepViewModel step)
            : base(step)
        {
        }
    }
}
