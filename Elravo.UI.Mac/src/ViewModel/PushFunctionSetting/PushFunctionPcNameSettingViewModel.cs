/*
 * This wizard page lets the user choose whether to send a custom PC name or the default one, then
 * initializes the push function with that name. The constructor preloads the name saved for this
 * device and sets ShouldSet from it. The PcName setter filters and truncates whatever the view
 * types. EnableNextButtom is re-raised whenever either property changes. "Next" runs the
 * initialization on a background task behind a progress indicator, and advances the wizard only on
 * success.
 */
using MvvmCross;
using MvvmCross.ViewModels;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.Services.PushFunctionSetting;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Services.PushFunctionSetting;
using Elravo.UI.Mac.Services.PushScan;
using Elravo.UI.Mac.Utils;
using Strings = Elravo.UI.Resources.PCL.OEM.Strings.Resources;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Elravo.UI.Mac.ViewModel.PushFunctionSetting
{
    public class PushFunctionPcNameSettingViewModel : MvxViewModel, PushFunctionWizardPageBase
    {
        private readonly PushFunctionSettingWizardService wizardService = default;
        private readonly DeviceContext context = default;

        private bool shouldSet = false;
        private string pcName;

        private ElravoMvxCommand nextButtonCommand;

        public bool ShouldSet
        {
            get
            {
                return this.shouldSet;
            }
            set
            {
                if (shouldSet != value)
                {
                    shouldSet = value;
                    // Turning the option off also resets the name to the default. Turning it back
                    // on keeps that default until the user edits it.
                    if (!value)
                    {
                        PcName = PushScanSetupService.DefaultDisplayPCName;
                    }
                    this.RaisePropertyChanged("ShouldSet");
                    this.RaisePropertyChanged("EnableNextButtom");
                }
            }
        }

        public string PcName
        {
            get
            {
                return this.pcName;
            }
            set
            {
                // The raw input is compared with the stored, already-filtered value. A null value
                // would make Regex.Replace throw.
                if (pcName != value)
                {
                    // Only ASCII letters, digits and spaces survive. For example, "PC-01 é"
                    // becomes "PC01 ", because the hyphen and the accented letter are removed.
                    var convValue = Regex.Replace(value, @"[^a-zA-Z0-9 ]+", string.Empty);

                    // After filtering, every character is one byte in ASCII. So truncating to
                    // limitByteCount characters also caps the byte count.
                    if (convValue.Length > PushScanSetupService.limitByteCount)
                    {
                        convValue = convValue.Remove(PushScanSetupService.limitByteCount);
                    }
                    pcName = convValue;
                    this.RaisePropertyChanged("PcName");
                    this.RaisePropertyChanged("EnableNextButtom");
                }
            }
        }

        public bool EnableNextButtom
        {
            get
            {
                // Next is disabled only when a custom name is requested but the filtered name is
                // empty.
                return !ShouldSet || !string.IsNullOrEmpty(PcName);
            }
        }

        public ElravoMvxCommand NextButtonCommand
        {
            get
            {
                return nextButtonCommand ?? (nextButtonCommand = new ElravoMvxCommand(() =>
                {
                    SetPcName();
                }));
            }
        }

        private void SetPcName()
        {
            ICircleIndicatorDialogService circleIndicatorDialogService = Mvx.IoCProvider.Resolve<ICircleIndicatorDialogService>();
            _ = Task.Run(async () =>
            {
                // When ShouldSet is off, the default name is sent regardless of what PcName holds.
                PushFunctionSettingWizardService.InitializePushFunctionResult resultInit = await wizardService.InitializePushFunction(ShouldSet ? PcName : PushScanSetupService.DefaultDisplayPCName);
                switch (resultInit)
                {
                    case PushFunctionSettingWizardService.InitializePushFunctionResult.Success:
                        InvokeOnMainThread(() =>
                        {
                            circleIndicatorDialogService.Dismiss();
                            wizardService.NextPage(null);
                        }, true);
                        break;

                    case PushFunctionSettingWizardService.InitializePushFunctionResult.SaveBookmarkError:
                        InvokeOnMainThread(() =>
                        {
                            circleIndicatorDialogService.Dismiss();
                            var errorInfo = new ErrorInfo(Strings.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE, Strings.APP_GENERIC_FILE_OPEN_ERROR_TITLE);
                            new ErrorDialogManager().ShowError(errorInfo);
                        }, true);
                        break;

                    default:
                        InvokeOnMainThread(() =>
                        {
                            circleIndicatorDialogService.Dismiss();
                        }, true);
                        break;
                }
            });
            // The indicator is shown after the background task has been queued, and it is closed
            // by that task's result branch.
            circleIndicatorDialogService.Show(Strings.DEV_SETUP_DEVICE_MESSAGE);
        }

        public ElravoMvxCommand CancelButtonCommand
        {
            get
            {
                return new ElravoMvxCommand(wizardService.Dismiss);
            }
        }

        public PushFunctionPcNameSettingViewModel(PushFunctionSettingWizardService wizardService, DeviceContext context)
        {
            this.wizardService = wizardService;
            this.context = context;

            InitializePcName();
        }

        /// <summary>
        /// Saved push-scan info is looked up by the device's unique id. The name is assigned before
        /// ShouldSet. ShouldSet starts out false, so assigning false here triggers no reset.
        /// </summary>
        private void InitializePcName()
        {
            PushScanPlistService service = PushScanPlistService.GetInstance();
            PushScanInfo info = service.LoadPushScanInfo(context.DeviceInfoCapability.UniqueId);
            if (info != null)
            {
                PcName = (string)info.sDisp;
                // A saved name different from the default means a custom name was set before, so
                // the option starts on.
                ShouldSet = PcName != PushScanSetupService.DefaultDisplayPCName;
            }
            else
            {
                PcName = PushScanSetupService.DefaultDisplayPCName;
                ShouldSet = false;
            }
        }
    }
}
