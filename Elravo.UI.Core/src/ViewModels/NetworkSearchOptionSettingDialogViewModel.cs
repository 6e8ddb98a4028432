/*
 * Backs a dialog where the user enters an IPv4 address as four separate octet fields. Each octet
 * setter passes the typed text through ValidateInputText, then re-notifies the view and OkCommand
 * so the OK button tracks whether all four fields are filled. The constructor pre-fills the fields
 * from the stored application setting. OK writes the dotted address back to settings and hands a
 * copy with leading zeros stripped to the dialog service's listener. Cancel only notifies the
 * listener.
 */
namespace Elravo.UI.Core.ViewModels
{
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Plugins.Messenger;
    using MvvmCross.Platform;
    using MvvmCross.Platform.Platform;
    using Elravo.Functions;
    using Elravo.UI.Core.Services;

    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    /// <summary>
    /// NetworkSearchOptionSettingDialogViewModel 
    /// </summary>
    public class NetworkSearchOptionSettingDialogViewModel : MvxViewModel
    {
        /// <summary>
        /// Service
        /// </summary>
        INetworkSearchOptionSettingDialogService networkSearchOptionSettingDialogService;

        /// <summary>
        /// IPアドレス入力欄0
        /// </summary>
        private string inputField0 = null;

        /// <summary>
        /// IPアドレス入力欄1
        /// </summary>
        private string inputField1 = null;

        /// <summary>
        /// IPアドレス入力欄2
        /// </summary>
        private string inputField2 = null;

        /// <summary>
        /// IPアドレス入力欄3
        /// </summary>
        private string inputField3 = null;

        /// <summary>
        /// Field0
        /// </summary>
        public string InputField0
        {
            get
            {
                return this.inputField0;
            }

            set
            {
                // The comparison uses the raw input, but the stored value is the validated one, so
                // it can differ from what was typed.
                if (this.inputField0 != value)
                {
                    // The current value is passed as the fallback, so an out-of-range entry keeps
                    // the previous octet. The change notification is raised even then, so the view
                    // snaps back to the stored text.
                    this.inputField0 = this.ValidateInputText(value, this.InputField0);
                    this.RaisePropertyChanged(() => this.InputField0);
                    // Re-evaluates OK's can-execute predicate, which requires all four fields to
                    // be non-empty.
                    this.OkCommand.RaiseCanExecuteChanged();
                }
            }
        }
        /// <summary>
        /// Field1
        /// </summary>
        public string InputField1
        {
            get
            {
                return this.inputField1;
            }

            set
            {
                if (this.inputField1 != value)
                {
                    // Validated the same way as InputField0, keeping the previous value when the
                    // octet exceeds 255.
                    this.inputField1 = this.ValidateInputText(value, this.InputField1);
                    this.RaisePropertyChanged(() => this.InputField1);
                    this.OkCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Field2
        /// </summary>
        public string InputField2
        {
            get
            {
                return this.inputField2;
            }

            set
            {
                if (this.inputField2 != value)
                {
                    // Validated the same way as InputField0, keeping the previous value when the
                    // octet exceeds 255.
                    this.inputField2 = this.ValidateInputText(value, this.InputField2);
                    this.RaisePropertyChanged(() => this.InputField2);
                    this.OkCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Field3
        /// </summary>
        public string InputField3
        {
            get
            {
                return this.inputField3;
            }

            set
            {
                if (this.inputField3 != value)
                {
                    // Reading the backing field directly yields the same previous value that the
                    // other setters read through their properties.
                    this.inputField3 = this.ValidateInputText(value, inputField3);
                    this.RaisePropertyChanged(() => this.InputField3);
                    this.OkCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// Validate InputText
        /// </summary>
        /// <param name="origin">入力されたテキスト</param>
        /// <param name="old_value">ひとつ前の値</param>
        /// <returns>empty→0-9以外,out of range 0-255→変更しない</returns>
        private string ValidateInputText(string origin, string old_value)
        {
            string answer = string.Empty;
            // Input is truncated to three characters, so "1234" becomes "123" before the digit and
            // range checks.
            if (origin.Length > 3)
            {
                answer = origin.Substring(0, 3);
            }
            else
            {
                answer = origin;
            }

            // The pattern demands exactly as many digits as the text has characters. A match
            // therefore means the whole string is digits: "12" matches, while "1a" fails and
            // becomes empty. Empty text builds "{0}" and stays empty.
            Regex regex = new Regex("[0-9]{" + answer.Length.ToString() + "}");
            var match = regex.IsMatch(answer);
            if (!match)
            {
                answer = string.Empty;
            }

            short temp = 0;
            // Parsing empty text fails, so a cleared field stays empty rather than reverting. A
            // parsed value of "300" is above 255 and falls back to old_value.
            bool result = short.TryParse(answer, out temp);
            if (result && temp > 255)
            {
                answer = old_value;
            }

            return answer;
        }

        /// <summary>
        /// OK(ElravoMvxCommand)
        /// </summary>
        private ElravoMvxCommand okCommand;

        /// <summary>
        /// OkCommand
        /// </summary>
        public ElravoMvxCommand OkCommand
        {
            get
            {
                // The command is created lazily on first access. The constructor's property sets
                // can be the first access, because each setter calls RaiseCanExecuteChanged.
                this.okCommand = this.okCommand ?? new ElravoMvxCommand(
                    () =>
                    {
                        // set settings
                        string ip = this.InputField0 + "." +
                            this.InputField1 + "." +
                            this.InputField2 + "." +
                            this.InputField3;

                        // save to xml
                        var listener = this.networkSearchOptionSettingDialogService.GetListener();
                        // A fresh setting service is created, and only the unicast search address
                        // is changed before saving.
                        var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
                        settingService.AppSetting.
                            IPAddressForUnicastSearch = ip;

                        settingService.Save();

                        string no_zero = this.RemoveFirstZero(this.InputField0) + "." +
                            this.RemoveFirstZero(this.InputField1) + "." +
                            this.RemoveFirstZero(this.InputField2) + "." +
                            this.RemoveFirstZero(this.InputField3);

                        listener.OptionSettingFinished(this.networkSearchOptionSettingDialogService, new List<string>() { no_zero });
                    },
                    () =>
                    {
                        // The fields start as empty strings in the constructor and validation
                        // returns a string, so these Length checks operate on strings and OK
                        // becomes available only when every octet has text.
                        return this.InputField0.Length > 0 &&
                            this.InputField1.Length > 0 &&
                            this.InputField2.Length > 0 &&
                            this.InputField3.Length > 0;
                    });

                return this.okCommand;
            }
        }

        /// <summary>
        /// RemoveFirstZero
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private string RemoveFirstZero(string ip)
        {
            int temp = 0;
            if (int.TryParse(ip, out temp))
            {
                // Round-tripping through int drops leading zeros, so "007" becomes "7".
                // Non-numeric text is returned unchanged.
                return temp.ToString("D");
            }
            else
            {
                return ip;
            }
        }

        /// <summary>
        /// Cancel(ElravoMvxCommand)
        /// </summary>
        private ElravoMvxCommand cancelCommand;

        /// <summary>
        /// CancelCommand
        /// </summary>
        public ElravoMvxCommand CancelCommand
        {
            get
            {
                this.cancelCommand = this.cancelCommand ?? new ElravoMvxCommand(
                    () =>
                    {
                        // Cancel saves nothing and only informs the listener through the same
                        // dialog service.
                        var listener = this.networkSearchOptionSettingDialogService.GetListener();
                        listener.OptionSettingCanceled(this.networkSearchOptionSettingDialogService);
                    });

                return this.cancelCommand;
            }
        }

        /// <summary>
        /// NetworkSearchOptionSettingDialog
        /// </summary>
        /// <param name="service">service</param>
        public NetworkSearchOptionSettingDialogViewModel(INetworkSearchOptionSettingDialogService service)
        {
            var settingService = new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            // The stored address from a previous OK, if any, is used to pre-fill the dialog.
            var ip = settingService.AppSetting.IPAddressForUnicastSearch;
            // The fields are set to empty strings first, so they hold valid text even when no
            // stored address exists or it cannot be split into four parts.
            this.inputField0 = string.Empty;
            this.inputField1 = string.Empty;
            this.inputField2 = string.Empty;
            this.inputField3 = string.Empty;
            if (!string.IsNullOrEmpty(ip))
            {
                var array = ip.Split('.').ToArray();
                // At least four dot-separated parts are required. Only the first four are used,
                // and anything after them is ignored.
                if (array.Length > 3)
                {
                    // Assigning through the properties re-runs validation on the stored text, with
                    // the empty string as the fallback value.
                    this.InputField0 = array[0];
                    this.InputField1 = array[1];
                    this.InputField2 = array[2];
                    this.InputField3 = array[3];
                }
            }
            
            // The service is assigned last. The command lambdas only read it when they execute, so
            // the earlier property sets do not depend on it.
            this.networkSearchOptionSettingDialogService = service;
        }
    }
}
