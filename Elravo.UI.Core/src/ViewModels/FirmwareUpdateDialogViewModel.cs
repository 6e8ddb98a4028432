/*
 * A view model for a dialog with a title, three message lines and a password box. The constructor
 * takes the dialog service, device info and the four display strings, and each property raises a
 * change notification only when its value actually changes. OK logs a trace, writes the entered
 * password to the dialog service and then dismisses the dialog. Cancel logs and dismisses without
 * writing a password. A third command builds a FAQ page address from the localize service and the
 * device's short name, and opens it in a browser if an address is found.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Log;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
    public class FirmwareUpdateDialogViewModel : MvxViewModel
    {
        #region Private Member Variable

        /// <summary>
        /// This one service both receives the entered password and closes the dialog, so the OK and
        /// Cancel commands depend on it.
        /// </summary>
        private readonly IFirmwareUpdateDialogService _firmwareUpdateDialogService;
        private readonly DeviceInfoDisplayObject _deviceInfo;

        #endregion

        #region Property member variable

        private string _title;
        private string _message;
        private string _message2;
        private string _message3;
        private string _passwordValue;

        #endregion

        #region Public Property

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    RaisePropertyChanged(() => Title);
                }
            }
        }
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    RaisePropertyChanged(() => Message);
                }
            }
        }
        public string Message2
        {
            get { return _message2; }
            set
            {
                if (_message2 != value)
                {
                    _message2 = value;
                    RaisePropertyChanged(() => Message2);
                }
            }
        }
        public string Message3
        {
            get { return _message3; }
            set
            {
                if (_message3 != value)
                {
                    _message3 = value;
                    RaisePropertyChanged(() => Message3);
                }
            }
        }
        /// <summary>
        /// Property for binding value of password box of this view.
        /// </summary>
        public string PasswordValue
        {
            get { return _passwordValue; }
            set
            {
                if (_passwordValue != value)
                {
                    _passwordValue = value;
                    RaisePropertyChanged(() => PasswordValue);
                    // CanExecute is computed from PasswordValue, so it needs its own notification.
                    // Without it, bindings would keep the old value. For example, typing the first
                    // character changes CanExecute from false to true.
                    RaisePropertyChanged(() => CanExecute);
                }
            }
        }

        #endregion

        #region Binding Command Property

        private ElravoMvxCommand _okCommand;
        /// <summary>
        /// These services are resolved from the Mvx container when the instance is created, not
        /// passed to the constructor. They must therefore be registered before this view model is
        /// built.
        /// </summary>
        private readonly ILocalizeService _localizeService = Mvx.Resolve<ILocalizeService>();
        private readonly IWebBrowserService _webBrowserService = Mvx.Resolve<IWebBrowserService>();

        /// <summary>
        /// True only when some text is entered. Both null and an empty string give false.
        /// </summary>
        public bool CanExecute => !string.IsNullOrEmpty(PasswordValue);

        #endregion

        #region Constructor

        public FirmwareUpdateDialogViewModel(IFirmwareUpdateDialogService firmwareUpdateDialogService, DeviceInfoDisplayObject deviceInfo,
                                             string title, string message1, string message2, string message3)
        {
            _firmwareUpdateDialogService = firmwareUpdateDialogService;
            _deviceInfo = deviceInfo;
            // The fields are set directly rather than through the properties, so no change
            // notifications are raised during construction.
            _title = title;
            _message = message1;
            _message2 = message2;
            _message3 = message3;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// The command is created on first access and then cached, so every binding gets the same
        /// instance. The password is stored before the dialog is dismissed, so the service already
        /// holds it when the dismissal happens.
        /// </summary>
        public ElravoMvxCommand OkCommand => _okCommand ?? (_okCommand = new ElravoMvxCommand(
             async () =>
             {
                 await LogOutput.GetInstance().WriteAsync(
                     LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null).ConfigureAwait(false);

                 _firmwareUpdateDialogService.Password = PasswordValue;
                 CloseWindow();
             }));

        private ElravoMvxCommand showFirmwareUpdateFaqPageOpenCommand;
        public ElravoMvxCommand ShowFirmwareUpdateFaqPageOpen => showFirmwareUpdateFaqPageOpenCommand ?? (showFirmwareUpdateFaqPageOpenCommand = new ElravoMvxCommand(
             () =>
             {
                 // If _deviceInfo is null, a null short name is passed to the URL service.
                 var firmwareUpdatePageUrlService = new FirmwareUpdatePageURLService(_localizeService, _deviceInfo?.ShortDeviceName);
                 var url = firmwareUpdatePageUrlService.Url;
                 // If no address can be built, the command does nothing and shows no message.
                 if (String.IsNullOrEmpty(url))
                 {
                     return;
                 }

                 _webBrowserService.Open(url);
             }));

        private ElravoMvxCommand closeWindowCommand;
        public ElravoMvxCommand CancelCommand => closeWindowCommand ?? (closeWindowCommand = new ElravoMvxCommand(
             async () =>
             {
                 await LogOutput.GetInstance().WriteAsync(
                     LogOutput.Event.TraceCommand, "TraceCommand", LogOutput.TypeMethodTrace, null).ConfigureAwait(false);

                 // Cancel never writes Password, so the service keeps whatever value it held
                 // before.
                 CloseWindow();
             }));

        /// <summary>
        /// Close firmware update dialog.
        /// </summary>
        private void CloseWindow()
        {
            _firmwareUpdateDialogService.Dismiss();
        }
        #endregion
    }
}
