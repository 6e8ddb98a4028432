/*
 * A dialog form of the cloud save settings view model. It is built from an existing view model's
 * setting container and file save view model, and it wraps selection, login and logout so that the
 * OK command's enabled state is re-checked after each one. OK is enabled only while the selected
 * service is logged in. Pressing it notifies the cloud type service that a service was chosen.
 */
using MvvmCross.Platform;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.Cloud;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;

namespace Elravo.UI.Core.ViewModels
{
    public class CloudServiceSelectionDialogViewModel : SaveCloudActionSettingViewModel
    {
        public CloudServiceSelectionDialogViewModel(
            ICloudTypeService service,
            SaveCloudActionSettingViewModel vm)
            : base(vm.SettingContainer, vm.FileSaveSettingViewModel)
        {
            this.service = service;
        }

        private ICloudTypeService service;

        public override CloudServiceDisplayObject SelectedService
        {
            get
            {
                return base.SelectedService;
            }
            set
            {
                base.SelectedService = value;
                // Selecting another service can change whether OK is allowed, so its state is
                // re-checked after the base setter runs.
                this.OkCommand.RaiseCanExecuteChanged();
            }
        }

        private ElravoMvxCommand<CloudServiceDisplayObject> loginCommand;
        public override ElravoMvxCommand<CloudServiceDisplayObject> LoginCommand
        {
            get
            {
                return this.loginCommand
                    ?? (this.loginCommand = new ElravoMvxCommand<CloudServiceDisplayObject>(
                    d =>
                    {
                        // Runs the base command, then re-checks OK, because logging in changes
                        // IsLoggedIn on the selected service.
                        base.LoginCommand.Execute(d);
                        this.OkCommand.RaiseCanExecuteChanged();
                    }));
            }
        }

        private ElravoMvxCommand<CloudServiceDisplayObject> logoutCommand;
        public override ElravoMvxCommand<CloudServiceDisplayObject> LogoutCommand
        {
            get
            {
                return this.logoutCommand
                    ?? (this.logoutCommand = new ElravoMvxCommand<CloudServiceDisplayObject>(
                    d =>
                    {
                        // Logging out can disable OK, so it is re-checked after the base command.
                        base.LogoutCommand.Execute(d);
                        this.OkCommand.RaiseCanExecuteChanged();
                    }));
            }
        }

        private ElravoMvxCommand okCommand;
        public ElravoMvxCommand OkCommand
        {
            get
            {
                return this.okCommand
                    ?? (this.okCommand = new ElravoMvxCommand(
                        () =>
                        {
                            this.service.OnCloudServiceSelected();
                        },
                        () => this.SelectedService?.IsLoggedIn == true));
            }
        }
    }
}
