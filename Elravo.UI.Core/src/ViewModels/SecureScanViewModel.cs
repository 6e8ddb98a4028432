/*
 * Backs the secure-scan credential dialog. It shows either an information prompt or an
 * authentication-error prompt, holds the user name and password typed in, and on the scan command
 * stores or deletes those credentials for the current device before dismissing. The constructor
 * sets the model flag first, then picks the error text, image and title from the error code, and
 * then pre-fills the fields through SetAuthInfo. After dismissal, callers ask
 * IsCertificateCancelled how the dialog closed; it reports false only once the scan command has
 * run.
 */
using MvvmCross.ViewModels;
using Elravo.Common.Error;
using Elravo.UI.Core.Services;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System;

namespace Elravo.UI.Core.ViewModels
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
    public class SecureScanViewModel : MvxViewModel
    {
        /// <summary>
        /// Does the dismissal and the per-device storing and deleting of credentials; it is given
        /// once in the constructor.
        /// </summary>
        ISecureCertificationService secureCertificationService;

        private string errorMessage = string.Empty;
        /// <summary>
        /// Starts true so that any close other than the scan command, such as CancelCommand, counts
        /// as cancelled; only Certificate clears it.
        /// </summary>
        private bool _isCancelled = true;

        public SecureScanViewModel(
            ISecureCertificationService service,
            ElravoCoreErrorCode? errorCode,
            UserInfo userInfo,
            (bool, string) deviceFixedModelInfo,
            bool lastErrorIsUserInput)
        {
            secureCertificationService = service;
            // Set first because GetErrorMessage and SetAuthInfo both read IsFixedUserNameModel.
            // The tuple's second item is the fixed user name handed to SetAuthInfo.
            IsFixedUserNameModel = deviceFixedModelInfo.Item1;

            ErrorMessage = GetErrorMessage(errorCode);

            // A null code gives the information image and a title chosen by the model flag. Any
            // non-null code gets the alert image and the authentication-error title, even a code
            // that GetErrorMessage maps to empty text.
            if (errorCode == null)
            {
                DialogImage = "dialog_infomation";
                MessageTitle = IsFixedUserNameModel ? Resources.SCN_SECURESCAN_NOTSFL_TITLE : Resources.SCN_SECURESCAN_SFL_TITLE;
            }
            else
            {
                DialogImage = "dialog_alart";
                MessageTitle = Resources.APP_AUTHENTICATION_ERROR_TITLE;
            }
            SetAuthInfo(deviceFixedModelInfo.Item2, userInfo, lastErrorIsUserInput);
        }

        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set
            {
                this.errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }

        private bool needRememberUserInfo = false;

        public bool NeedRememberUserInfo
        {
            get { return this.needRememberUserInfo; }
            set
            {
                this.needRememberUserInfo = value;
                RaisePropertyChanged(() => NeedRememberUserInfo);
            }
        }

        private string userName;

        public string UserName
        {
            get { return this.userName; }
            set
            {
                // Longer input is cut rather than rejected: a 70-character name keeps its first 64
                // characters. The setter reads value.Length, so it expects a non-null string.
                if (value.Length > 64)
                {
                    value = value.Substring(0, 64);
                }
                this.userName = value;
                RaisePropertyChanged(() => UserName);
                // Re-evaluates ScanCommand, which needs both fields non-empty; the getter creates
                // the command on first use if needed.
                ScanCommand.RaiseCanExecuteChanged();
            }
        }

        private string password;

        public string Password
        {
            get { return this.password; }
            set
            {
                // Same rule as the user name, with a cap of 32 characters: a 40-character password
                // keeps its first 32.
                if (value.Length > 32)
                {
                    value = value.Substring(0, 32);
                }
                this.password = value;
                RaisePropertyChanged(() => Password);
                ScanCommand.RaiseCanExecuteChanged();
            }
        }

        private bool isFixedUserNameModel;

        public bool IsFixedUserNameModel
        {
            get { return this.isFixedUserNameModel; }
            set
            {
                this.isFixedUserNameModel = value;
                RaisePropertyChanged(() => IsFixedUserNameModel);
            }
        }

        private string dialogImage;

        public string DialogImage
        {
            get { return this.dialogImage; }
            set
            {
                this.dialogImage = value;
                RaisePropertyChanged(() => DialogImage);
            }
        }

        private string messageTitle;

        public string MessageTitle
        {
            get { return this.messageTitle; }
            set
            {
                this.messageTitle = value;
                RaisePropertyChanged(() => MessageTitle);
            }
        }

        ElravoMvxCommand cancelCommand;
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                // Created lazily on first access and reused afterwards.
                return cancelCommand
                    ?? (cancelCommand = new ElravoMvxCommand(Close));
            }
        }
        ElravoMvxCommand scanCommand;
        public ElravoMvxCommand ScanCommand
        {
            get
            {
                // Scan stays disabled until both the user name and the password are non-empty.
                return scanCommand
                    ?? (scanCommand = new ElravoMvxCommand(Certificate,
                        () => !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password)));
            }
        }

        /// <summary>
        /// Stores the current field values for whichever device the application's device manager
        /// holds as current.
        /// </summary>
        public void SaveUserInfo()
        {
            var device = ApplicationService.Instance.DeviceManager.CurrentDevice;
            secureCertificationService.SaveUserInfoToPlist(device, userName, password);
        }

        private void Close()
        {
            secureCertificationService.Dismiss();
        }

        /// <summary>
        /// Clears the cancelled flag before dismissing, so IsCertificateCancelled then reports
        /// false. The remember flag chooses between storing the typed credentials and deleting any
        /// stored ones for the current device.
        /// </summary>
        private void Certificate()
        {
            _isCancelled = false;

            if (!NeedRememberUserInfo)
            {
                secureCertificationService.DeleteUserInfoFromPlist(ApplicationService.Instance.DeviceManager.CurrentDevice);
            }
            else
            {
                SaveUserInfo();
            }

            secureCertificationService.Dismiss();
        }

        public bool IsCertificateCancelled()
        {
            return _isCancelled;
        }

        /// <summary>
        /// Only two error codes have their own text; null and every other code give an empty
        /// string. The invalid-user-info text depends on the fixed-user-name flag, which must
        /// already be set.
        /// </summary>
        private string GetErrorMessage(ElravoCoreErrorCode? errorCode)
        {
            if (errorCode == null)
            {
                return string.Empty;
            }

            switch (errorCode)
            {
                case ElravoCoreErrorCode.ERR_HID_INVALID_AUTHENTICATION_USERINFO:
                    return IsFixedUserNameModel ? Resources.SCN_SECURESCAN_NOTSFL_USERINFO_ERROR : Resources.SCN_SECURESCAN_USERINFO_ERROR;
                case ElravoCoreErrorCode.ERR_HID_INVALID_AUTHENTICATION_ANOTHERUSER:
                    return Resources.SCN_SECURESCAN_ANOTHERUSER_ERROR;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// With a fixed user name, the name is always the fixed one, and a saved password is reused
        /// only when it belongs to that same name and is non-empty; otherwise the password is
        /// blank. Without a fixed name, saved info is copied as is. With no saved info, the name
        /// becomes the logged-on OS user name only when lastErrorIsUserInput is true.
        /// </summary>
        public void SetAuthInfo(string fixedUserName, UserInfo userInfo, bool lastErrorIsUserInput)
        {
            if (IsFixedUserNameModel)
            {
                UserName = fixedUserName;
                if (userInfo != null)
                {
                    if ((userInfo.UserName == fixedUserName) && (!string.IsNullOrEmpty(userInfo.Password)))
                    {
                        Password = userInfo.Password;
                    }
                    else
                    {
                        Password = string.Empty;
                    }
                }
                else
                {
                    Password = string.Empty;
                }
            }
            else
            {
                if (userInfo != null)
                {
                    UserName = userInfo.UserName;
                    Password = userInfo.Password;
                }
                else
                {
                    UserName = lastErrorIsUserInput ? Environment.UserName : string.Empty;
                    Password = string.Empty;
                }
            }
        }
    }
}
