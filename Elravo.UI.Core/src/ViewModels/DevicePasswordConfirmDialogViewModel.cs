/*
 * Backs a dialog where the user types a device password and confirms or cancels. The OK and Cancel
 * commands each write a trace log entry and then pass the outcome to the injected confirm service,
 * OK with the current password. A third command opens a firmware-update help page in the browser,
 * built from the device's model name. CanExecute is recomputed whenever the password changes, and
 * each command is created on first access and then reused.
 */
using System;
using Elravo.UI.Core.Services;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using Elravo.UI.Core.Util;
using Elravo.Common.Device;
using Elravo.Common.Log;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core.ViewModels
{
    public class DevicePasswordConfirmDialogViewModel : MvxViewModel
    {
        private readonly ILocalizeService _localizeService = Mvx.Resolve<ILocalizeService>();
        private readonly IWebBrowserService _webBrowserService = Mvx.Resolve<IWebBrowserService>();
        private readonly IDevicePasswordConfirmService _devicePasswordConfirmService;
        private readonly DeviceInfoCapability _devInfo;

        public string Title { get; }

        private string _passwordValue;
        /// <summary>
        /// Assigning the value the property already holds raises nothing; any real change also
        /// raises CanExecute, because that property is computed from the password.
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
                    RaisePropertyChanged(() => CanExecute);
                }
            }
        }

        public bool CanExecute
        {
            get
            {
                // Only emptiness is checked: null or "" gives false, while a single space gives
                // true.
                return !String.IsNullOrEmpty(PasswordValue);
            }
        }

        public DevicePasswordConfirmDialogViewModel(IDevicePasswordConfirmService devicePasswordConfirmService, DeviceInfoCapability devInfo, string title)
        {
            _devicePasswordConfirmService = devicePasswordConfirmService;
            _devInfo = devInfo;
            Title = title;
        }

        private ElravoMvxCommand _okCommand;
        /// <summary>
        /// The trace log write is awaited before OnOK is called, so the service receives whatever
        /// PasswordValue holds once logging finishes.
        /// </summary>
        public ElravoMvxCommand OkCommand => _okCommand ?? (_okCommand = new ElravoMvxCommand(async () =>
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
            _devicePasswordConfirmService.OnOK(PasswordValue);
        }));

        private ElravoMvxCommand showFirmwareUpdateFaqPageOpenCommand;
        public ElravoMvxCommand ShowFirmwareUpdateFaqPageOpen
        {
            get
            {
                return showFirmwareUpdateFaqPageOpenCommand ?? (showFirmwareUpdateFaqPageOpenCommand = new ElravoMvxCommand(() =>
                {
                    // The URL depends on the localize service and on the model name with the
                    // company name stripped where needed; a null or empty URL makes the command do
                    // nothing.
                    FirmwareUpdatePageURLService firmwareUpdatePageURLService = new FirmwareUpdatePageURLService(_localizeService, CompanyUtil.RemoveCompanyNameIfNeeded(_devInfo.ModelName));
                    string url = firmwareUpdatePageURLService.Url;
                    if (string.IsNullOrEmpty(url))
                    {
                        return;
                    }

                    _webBrowserService.Open(url);
                }));
            }
        }

        private ElravoMvxCommand closeWindowCommand;
        /// <summary>
        /// The backing field is named closeWindowCommand, but it holds the Cancel command, which
        /// logs and then calls OnCancel in the same way OK calls OnOK.
        /// </summary>
        public ElravoMvxCommand CancelCommand => closeWindowCommand ?? (closeWindowCommand = new ElravoMvxCommand(async () =>
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand, "TraceCommand");
            _devicePasswordConfirmService.OnCancel();
        }));
    }
}
