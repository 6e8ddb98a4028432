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
        /// Maps each push-scan key to the file action used when no stored setting exists; OCR
        /// shares the save action. A key that is not listed throws KeyNotFoundException in
        /// CreatePushScanActionSettingContainer.
        /// </summary>
        private static readonly Dictionary<ScanKeyType, FileActionType> scanKeyToFileActionDictionary
            = new Dictionary<ScanKeyType, FileActionType>
            {
                { ScanKeyType.PushScanTypeSaveOnDevice, FileActionType.SaveAction },
                { ScanKeyType.PushScanTypeOpen2, FileActionType.OpenByApplicationAction },
                { ScanKeyType.PushScanTypeMail, FileActionType.EmailAction },
                { ScanKeyType.PushScanTypeOcr, FileActionType.SaveAction },
            };

        private PushScanSettingDialogView window;

        public void Dismiss()
        {
            window?.Close();
        }

        public void Show(DeviceContext deviceContext, ScanKeyType scanKeyType)
        {
            var viewModel = new PushScanSettingDialogViewModel(
                this, deviceContext,
                CreateFileActionSettingViewModel(deviceContext, scanKeyType));
            window = new PushScanSettingDialogView
            {
                DataContext = viewModel,
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
            };
            window.ShowDialog();
        }

        private FileActionSettingViewModelBase CreateFileActionSettingViewModel(
            DeviceContext deviceContext, ScanKeyType scanKeyType)
        {
            var settingContainer = CreatePushScanActionSettingContainer(deviceContext, scanKeyType);
            // The list is changed in place below, so the service is expected to return a list this
            // method may modify.
            var fileTypeList = Mvx.Resolve<IScanFileTypeService>().GetScanFileTypeList(scanKeyType);

            //本機のみ、フィーチャーパック有効に依る暗号化PDFの選択肢を処理
            if (fileTypeList.Contains(FileType.ENCRYPTED_PDF) && !(deviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.FeaturePack)))
                fileTypeList.Remove(FileType.ENCRYPTED_PDF);

            //ファイルアクションの設置ボタンと対応するFunctionが有効なファイル形式のみ選択可能にする
            var displayFileTypeList = fileTypeList.Where(
                fileType =>
                    settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(
                        FileTypeManager.ConvertFileType(fileType)));

            switch (scanKeyType)
            {
                case ScanKeyType.PushScanTypeSaveOnDevice:
                    return new SaveActionSettingViewModel(settingContainer, displayFileTypeList);
                case ScanKeyType.PushScanTypeOpen2:
                    return new OpenByAppActionSettingViewModel(settingContainer, displayFileTypeList);
                case ScanKeyType.PushScanTypeMail:
                    return new EmailActionSettingViewModel(settingContainer, displayFileTypeList);
                // Any key other than the three listed above gets the OCR view model, including
                // keys with no OCR meaning.
                default:
                    return new OCRActionSettingViewModel(settingContainer, displayFileTypeList);
            }
        }

        private static PushScanActionSettingContainer CreatePushScanActionSettingContainer(
            DeviceContext deviceContext, ScanKeyType scanKeyType)
        {
            // FirstOrDefault returns null when no entry matches the key, and reading
            // FileActionSetting then throws NullReferenceException, so every key must have an
            // entry in ScanKeySettingsList.
            var fileActionSetting = deviceContext.PushScanSettingInfo
                .ScanKeySettingsList
                .FirstOrDefault(e => e.ScanKeyType == scanKeyType)
                .FileActionSetting;

            // With no stored file action, a default container built for this key's mapped action
            // is used in full.
            if (fileActionSetting == null) return PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(scanKeyToFileActionDictionary[scanKeyType], scanKeyType);

            var container = new PushScanActionSettingContainer(fileActionSetting, scanKeyType);
            // An empty mailer name is treated as not configured, and only the email option is
            // replaced with the default; a null name does not trigger this.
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
