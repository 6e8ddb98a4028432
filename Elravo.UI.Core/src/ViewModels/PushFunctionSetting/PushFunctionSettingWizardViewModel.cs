/*
 * Holds the current page of the push-function setup wizard and decides whether closing it needs
 * confirmation. Callers switch pages through UpdateCurrentViewModel, which stores each page's
 * close-check flag before raising the page change. CanClose returns true when the current page
 * needs no check. Otherwise it shows the cancel-confirmation dialog and returns its answer.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;

namespace Elravo.UI.Core.ViewModels.PushFunctionSetting
{
    public class PushFunctionSettingWizardViewModel : MvxViewModel
    {
        private IDisplayStringService displayStringService;
        public string Title { get; private set; }

        private PushFunctionWizardPageBase currentViewModel;
        public PushFunctionWizardPageBase CurrentViewModel
        {
            get
            {
                return this.currentViewModel;
            }

            set
            {
                if (this.currentViewModel != value)
                {
                    this.currentViewModel = value;
                    this.RaisePropertyChanged(() => this.CurrentViewModel);
                }
            }
        }

        public PushFunctionSettingWizardViewModel()
        {
            this.displayStringService = Mvx.Resolve<IDisplayStringService>();
        }

        /// <summary>
        /// Starts as true, so closing asks for confirmation until a page turns the check off.
        /// </summary>
        private bool needCloseCheck = true;

        public void UpdateCurrentViewModel(PushFunctionWizardPageBase page, bool needCloseCheck)
        {
            // The flag is stored before the page is assigned, so any handler reacting to the
            // CurrentViewModel change already sees the new page's setting.
            this.needCloseCheck = needCloseCheck;
            this.CurrentViewModel = page;
        }

        public bool CanClose()
        {
            if (!this.needCloseCheck)
            {
                return true;
            }
            return Mvx.Resolve<IPushFunctionSettingCancelDialogService>().Show();
        }
    }
}
