/*
 * Shows the push scan setting dialog modally for one scan key of a device. Show hands the device
 * context and key to the dialog view model together with this service, and keeps the window so
 * Dismiss can close it. A private helper and a static key-to-action table also build a
 * PushScanActionSettingContainer from the key's stored file action setting, falling back to
 * defaults.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Elravo.Common.Descriptor.Application;
using static Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Wpf.Views.PushScanSettingDialog;
using static Elravo.Common.Descriptor.Application.FileActionSetting.Types;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Wpf.Services
{
    public class PushScanSettingDialogService : IPushScanSettingDialogService
    {
        /// <summary>
        /// Default file action per scan key, used when a key has no stored setting or no mailer
        /// name. FILE and OCR both map to SaveAction, and any other key makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ScanKeyType, FileActionType> scanKeyToFileActionDictionary
            = new Dictionary<ScanKeyType, FileActionType>
            {
                { ScanKeyType.FILE, FileActionType.SaveAction },
                { ScanKeyType.IMAGE, FileActionType.OpenByApplicationAction },
                { ScanKeyType.EMAIL, FileActionType.EmailAction },
                { ScanKeyType.OCR, FileActionType.SaveAction },
            };

        private PushScanSettingDialogView window;

        public void Dismiss()
        {
            window?.Close();
        }

        public void Show(DeviceContext deviceContext, ScanKeyType scanKeyType)
        {
            // The view model builds the key's action settings itself (the core's form of this dialog).
            var viewModel = new PushScanSettingDialogViewModel(this, deviceContext, scanKeyType);
            window = new PushScanSettingDialogView
            {
                DataContext = viewModel,
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
            };
            window.ShowDialog();
        }

        private static PushScanActionSettingContainer CreatePushScanActionSettingContainer(
            DeviceContext deviceContext, ScanKeyType scanKeyType)
        {
            var fileActionSetting = deviceContext.PushScanSettingInfo
                .ScanKeySettingsList
                .FirstOrDefault(e => e.ScanKeyType == scanKeyType)
                .FileActionSetting;

            // With no stored file action setting, the whole container comes from the default for
            // the key's mapped action.
            if (fileActionSetting == null) return PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(scanKeyToFileActionDictionary[scanKeyType], scanKeyType);

            var container = new PushScanActionSettingContainer(fileActionSetting, scanKeyType);
            // A stored setting with an empty mailer name keeps its other values but takes its
            // email option from a freshly built default container.
            if (container.EmailOption.MailerName == "")
            {
                container.EmailOption = PushScanActionSettingContainer
                    .CreateDefaultPushScanActionSetting(scanKeyToFileActionDictionary[scanKeyType], scanKeyType)
                    .EmailOption;
            }
            return container;
        }
    }
}
