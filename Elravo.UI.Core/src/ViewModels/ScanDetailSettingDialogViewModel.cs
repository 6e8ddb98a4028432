/*
 * The dialog view model for detailed scan settings wraps a ScanParametersPanelViewModel seeded
 * from the NavigationDataStore singleton's current, photo and document parameters and preset type.
 * OK writes the panel's results back to that store and calls SettingFinished on the dialog
 * service's listener. Cancel calls SettingCanceled and leaves the store as it was. If the panel's
 * validity demands a forced update, OK first asks a yes/no question showing the validity message.
 * The class itself is the message dialog listener, dismissing the dialog and then running the
 * chosen button's action.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.DisplayObjects;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using System.Collections.Generic;
using Elravo.Common.Log;
using Elravo.Common.Util;

namespace Elravo.UI.Core.ViewModels
{
    public class ScanDetailSettingDialogViewModel : MvxViewModel, IMessageDialogListener
    {
        public string Title
        {
            get { return displayStringService.GetString("WFL_SCAN_SETTING"); }
        }

        private ElravoMvxCommand okCommand;

        public ElravoMvxCommand OKCommand
        {
            get
            {
                return okCommand ??
                    (okCommand = new ElravoMvxCommand(() =>
                    {
                        LogOutput.GetInstance().WriteAsync(LogOutput.Event.I, "TraceCommand", LogOutput.TypeAnalysis, null);

                        // When a forced update is needed, finishing waits for the user's answer in
                        // the question dialog.
                        if (this.ScanParametersPanelViewModel.Validity.ShouldForceUpdate)
                        {
                            // The panel's display setting is updated first, so that FinishSetting
                            // collects parameters that already reflect the forced update.
                            System.Action okAction = () =>
                            {
                                this.ScanParametersPanelViewModel.UpdateCurrentUIScanDisplaySetting();
                                FinishSetting();
                            };

                            List<MessageDialogButton> buttonList = new List<MessageDialogButton>
                            {
                                new MessageDialogButton
                                {
                                    Title= displayStringService.GetString("APP_YES_FUNCTION"),
                                    PressedAction = ()=>
                                    {
                                        okAction();
                                    }
                                },
                                new MessageDialogButton
                                {
                                    Title=displayStringService.GetString("APP_NO_FUNCTION"),
                                    PressedAction = ()=>{
                                        //Do nothing
                                    }
                                }
                            };

                            // Passing this as the listener routes the pressed button to
                            // MessageDialogButtonSelected, which runs its PressedAction.
                            messageDialogService.Show(this
                                                , MessageDialogType.Question
                                                , displayStringService.GetString("SCN_SETTING_VALIDATION_TITLE")
                                                , this.ScanParametersPanelViewModel.Validity.TotalMessage
                                                , buttonList
                                                );
                            // Returning here keeps the settings unsaved until Yes is chosen; No
                            // leaves the settings dialog open with the edits in place.
                            return;
                        }

                        FinishSetting();
                    }));
            }
        }

        private ElravoMvxCommand cancelCommand;

        public ElravoMvxCommand CancelCommand
        {
            get
            {
                return cancelCommand ??
                    (cancelCommand = new ElravoMvxCommand(async () =>
                    {
                        // The trace log is awaited before the listener is told the settings were
                        // canceled.
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.I, "TraceCommand", LogOutput.TypeAnalysis, null);
                        CancelSetting();
                    }));
            }
        }

        private ElravoMvxCommand setToDefaultCommand;

        public ElravoMvxCommand SetToDefaultCommand
        {
            get
            {
                return setToDefaultCommand ??
                    (setToDefaultCommand = new ElravoMvxCommand(async () =>
                    {
                        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.I, "TraceCommand", LogOutput.TypeAnalysis, null);
                        // Only the panel is reset; the store keeps its previous values until OK
                        // finishes the setting.
                        this.ScanParametersPanelViewModel.SetToDefault();
                    }));
            }
        }

        /// <summary>
        /// The services in field initializers are resolved from the Mvx container when the instance
        /// is created, before the constructor body runs.
        /// </summary>
        private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();

        private IScanDetailSettingDialogService scanDetailSettingDialogService;

        public ScanParametersPanelViewModel ScanParametersPanelViewModel { get; set; }

        private WorkflowMode mode;

        private IDisplayNameService displayNameService;

        IMessageDialogService messageDialogService = Mvx.Resolve<IMessageDialogService>();

        public ScanDetailSettingDialogViewModel(IScanDetailSettingDialogService scanDetailSettingDialogService, DeviceInfoCapability deviceInfo, ScanCapability scanCapability, WorkflowMode mode, ScanMode scanMode = ScanMode.Workflow)
        {
            this.scanDetailSettingDialogService = scanDetailSettingDialogService;
            this.mode = mode;

            displayNameService = Mvx.Resolve<IDisplayNameService>();

            // ButtonRegistration mode selects the panel's ButtonRegister setting mode; every other
            // scan mode uses Normal.
            ScanParametersPanelViewModel = new ScanParametersPanelViewModel(deviceInfo, false, scanMode == ScanMode.ButtonRegistration ? ScanParametersPanelViewModel.ScanSettingMode.ButtonRegister : ScanParametersPanelViewModel.ScanSettingMode.Normal);
            var navigationDataStore = NavigationDataStore.GetInstance();
            // The panel starts from whatever the store last held, so reopening the dialog shows
            // the values saved by the last OK.
            ScanParametersPanelViewModel.Initialize(navigationDataStore.ScanParam, navigationDataStore.PhotoScanparam, navigationDataStore.DocumentScanParam, navigationDataStore.PresetSettingType);
        }

        /// <summary>
        /// Copies the four values from GetScanParamsWithPreset into the shared store, then notifies
        /// the listener. Anything read from the store after SettingFinished therefore sees the new
        /// parameters.
        /// </summary>
        internal void FinishSetting()
        {
            var param = this.ScanParametersPanelViewModel.GetScanParamsWithPreset();

            var store = NavigationDataStore.GetInstance();
            store.ScanParam = param.CurrentScanParam;
            store.PhotoScanparam = param.PhotoPresetScanParam;
            store.DocumentScanParam = param.DocumentPresetScanParam;
            store.PresetSettingType = param.CurrentPresetSettingType;

            scanDetailSettingDialogService.GetListener().SettingFinished(scanDetailSettingDialogService);
        }

        private void CancelSetting()
        {
            scanDetailSettingDialogService.GetListener().SettingCanceled(scanDetailSettingDialogService);
        }

        /// <summary>
        /// The question dialog is dismissed before the button's action runs, so the Yes path
        /// finishes the setting with the question already closed.
        /// </summary>
        public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
        {
            dialogService.Dismiss();
            button.PressedAction();
        }
    }
}
