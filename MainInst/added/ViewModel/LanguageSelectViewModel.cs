// The language page's view model (missing from 027), written from its caller (MainWindowViewModel.CreatePages); its view binds nothing.
namespace MainInst.ViewModel
{
    class LanguageSelectViewModel : BasePageViewModel
    {
        public LanguageSelectViewModel(StepViewModel step)
            : base(step)
        {
        }
    }
}
