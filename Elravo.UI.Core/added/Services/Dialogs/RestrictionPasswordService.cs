// Written from its callers (administrator settings, and the screens the administrator can restrict: workflows, mail
// settings, information): the administrator's restriction password.
using MvvmCross.Platform;
using Elravo.Common.DI;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels.RestrictionPassword;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Set, change and delete the password, and confirm it before a restricted screen opens. The password is kept
    /// encrypted (IEncryptionService) in the application setting's AdministratorSetting.EncryptedPassword, which the
    /// screens read back. Each call shows its dialog modally and is true only when the dialog's OK was accepted
    /// (the view models check the entered passwords); Confirm with no password set has nothing to confirm.
    /// </summary>
    public class RestrictionPasswordService : IRestrictionPasswordService
    {
        private static readonly IViewModelDialogHost host = Mvx.Resolve<IViewModelDialogHost>();

        public bool Set()
        {
            var viewModel = new SetViewModel(this);
            if (host.ShowDialog(viewModel) != true)
            {
                return false;
            }
            return Store(viewModel.NewPassword);
        }

        public bool Confirm()
        {
            var current = CurrentPassword(out _);
            return current == null || host.ShowDialog(new ConfirmViewModel(this, current)) == true;
        }

        public bool Change()
        {
            var current = CurrentPassword(out _);
            if (current == null)
            {
                return false;
            }
            var viewModel = new ChangeViewModel(this, current);
            if (host.ShowDialog(viewModel) != true)
            {
                return false;
            }
            return Store(viewModel.NewPassword);
        }

        public bool Delete()
        {
            var current = CurrentPassword(out var settingService);
            if (current == null || host.ShowDialog(new DeleteViewModel(this, current)) != true)
            {
                return false;
            }
            settingService.AppSetting.AdministratorSetting.EncryptedPassword = null;
            return settingService.Save();
        }

        public void Dismiss(bool? dialogResult)
        {
            host.Close(dialogResult ?? false);
        }

        private static string CurrentPassword(out ApplicationSettingService settingService)
        {
            settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            var encrypted = settingService.AppSetting.AdministratorSetting.EncryptedPassword;
            return encrypted == null ? null : RDI.Resolve<IEncryptionService>().Decrypt(encrypted);
        }

        private static bool Store(string password)
        {
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            settingService.AppSetting.AdministratorSetting.EncryptedPassword = RDI.Resolve<IEncryptionService>().Encrypt(password);
            return settingService.Save();
        }
    }
}
