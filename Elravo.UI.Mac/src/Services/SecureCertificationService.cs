/*
 * Shows the secure-scan sign-in dialog and returns whether the user went ahead. GetUserInfo then
 * reads the entered name and password from the same view model. Stored credentials are split in
 * two. The user name goes through SecureScanPlistService under the device's unique id. The
 * password goes into a keychain item whose service name is built from the bundle id and the device
 * id, and whose account is the computer's user name. LoadUserInfoFromPlist joins the two halves.
 */
using AppKit;
using Foundation;
using Security;

using Google.ProtocolBuffers;

using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.ViewModel;
using Elravo.UI.Mac.Views;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;


namespace Elravo.UI.Mac.Services
{
    /// <summary>
    /// Shows the secure-scan sign-in dialog and keeps each computer user's credentials per device
    /// in a plist, the password in the keychain.
    /// </summary>
    public class SecureCertificationService : ElravoDialogServiceBase, ISecureCertificationService
    {
        private NSWindow secureWindow;

        private SecureScanViewModel secureScanViewModel;
        /// <summary>
        /// The view model is built from the last error, the prefilled user and the device model
        /// info. The result is read after the base Show returns, and is true unless the view model
        /// reports the sign-in as cancelled.
        /// </summary>
        public bool Show(ElravoCoreErrorCode? errorCode, UserInfo userInfo, (bool, string) deviceFixedModelInfo, bool lastErrorIsUserInput)
        {
            secureScanViewModel = new SecureScanViewModel(this, errorCode, userInfo, deviceFixedModelInfo, lastErrorIsUserInput);
            secureWindow = CreateWindow();
            Show(secureWindow, true);
            return !secureScanViewModel.IsCertificateCancelled();
        }
        private NSWindow CreateWindow()
        {
            var dialog = ViewUtil.CreateViewController<SecureScanViewModel, SecureScanViewController>();
            dialog.ViewModel = secureScanViewModel;

            var wc = new SecureScanDialogController(dialog, Strings.APP_APPLICATION_NAME);
            return wc.Window;
        }

        public override void Dismiss()
        {
            base.Dismiss();
        }

        /// <summary>
        /// Requires a prior Show, because secureScanViewModel stays null until then.
        /// </summary>
        public SecureScan GetUserInfo()
        {
            return SecureScan.CreateBuilder().SetUserName(secureScanViewModel.UserName).SetPassWord(secureScanViewModel.Password).Build();
        }

        /// <summary>
        /// ユーザーデータをPlistに保存する
        /// </summary>
        public void SaveUserInfoToPlist(DeviceContext devContext, string userName, string password)
        {
            // Stored under the device's unique id. An existing entry for the current computer user
            // is updated rather than duplicated. The plist keeps an empty password.
            SecKeyChain.Remove(new SecRecord(SecKind.GenericPassword) { Service = GetKeychainServiceName(devContext), Account = SecureScanPlistService.GetSystemUserName() });
            // The password is stored as UTF-8 bytes, and LoadUserInfoFromPlist decodes it the same
            // way. A null password makes GetBytes throw before the plist is touched.
            SecKeyChain.AddGenericPassword(GetKeychainServiceName(devContext), SecureScanPlistService.GetSystemUserName(), System.Text.Encoding.UTF8.GetBytes(password));
            SecureScanPlistService.GetInstance().SaveSecureScanCredential(devContext, new UserInfo() {UserName = userName, Password = string.Empty });
        }

        /// <summary>
        /// ユーザーデータをPlistから取得する
        /// </summary>
        public UserInfo LoadUserInfoFromPlist(DeviceContext devContext)
        {
            var userInfo = SecureScanPlistService.GetInstance().ReadSecureScanCredential(devContext);
            // The password is filled in only when a plist entry exists and the keychain lookup
            // succeeds. Otherwise the plist entry comes back with its stored empty password, or
            // null is returned when there is no entry.
            if (userInfo != null && SecKeyChain.FindGenericPassword(GetKeychainServiceName(devContext), SecureScanPlistService.GetSystemUserName(), out var password) == SecStatusCode.Success)
            {
                userInfo.Password = System.Text.Encoding.UTF8.GetString(password);
            }
            return userInfo;

        }

        public void DeleteUserInfoFromPlist(DeviceContext devContext)
        {
            SecureScanPlistService.GetInstance().DeleteSecureScanCredential(devContext);
            // The keychain status is not checked, so deleting when no item exists does not raise
            // an error here.
            SecKeyChain.Remove(new SecRecord(SecKind.GenericPassword) { Service = GetKeychainServiceName(devContext), Account = SecureScanPlistService.GetSystemUserName() });
        }

        /// <summary>
        /// One keychain item per device and computer user.
        /// </summary>
        private static string GetKeychainServiceName(DeviceContext devContext)
        {
            // Produces "<bundle id>.SecureScan.<device unique id>". Together with the computer
            // user name as the account, this gives one item per device and user.
            return $"{NSBundle.MainBundle.BundleIdentifier}.SecureScan.{devContext.DeviceInfoCapability.UniqueId}";
        }
    }
}
