/*
 * Shows the per-scan-key setting dialog for a device. The file action view model is chosen by scan
 * key. It gets the saved setting for that key, or a default one, plus the file types that are both
 * offered for the key and producible by the image converter. All calls share one window: the first
 * call creates it and records its frame, and later calls swap in a new view controller and restore
 * that frame.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Application.Mac;
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Mac.Util;
using Elravo.UI.Api;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.PushScanSettingDialog;
using Elravo.UI.Resources.PCL.Strings;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Platform;
using CGRect = CoreGraphics.CGRect;
using FileActionType = Elravo.Common.Descriptor.Application.FileActionSetting.Types.FileActionType;
using NSWindow = AppKit.NSWindow;
using TypeScanKeyType = Elravo.Common.Descriptor.Application.PushScanSettingInfo.Types.ScanKeyType;

namespace Elravo.UI.Mac.Services
{
    public class PushScanSettingDialogService : ElravoDialogServiceBase, IPushScanSettingDialogService
    {
        /// <summary>
        /// Static, so it is shared by all instances and kept after the first call, and the window
        /// is built only once.
        /// </summary>
        private static NSWindow singletonWindow;
        /// <summary>
        /// Frame of the window right after creation. Each later Show resets the window to it, which
        /// discards any moves or resizes made in the meantime.
        /// </summary>
        private static CGRect initialDisplayFrame;

        /// <summary>
        /// Maps a scan key to the file action used when no setting is saved; OCR falls back to the
        /// save action. A key missing from this map throws KeyNotFoundException when it has no
        /// saved setting.
        /// </summary>
        public static readonly Dictionary<TypeScanKeyType, FileActionType> ScanKeyToFileActionDictionary = new Dictionary<TypeScanKeyType, FileActionType>
        {
            { TypeScanKeyType.Save, FileActionType.Save },
            { TypeScanKeyType.OpenByApp, FileActionType.OpenByApp },
            { TypeScanKeyType.Email, FileActionType.Email },
            { TypeScanKeyType.OCR, FileActionType.Save }
        };

        public void Show(DeviceContext deviceContext, TypeScanKeyType scanKeyType)
        {
            // A new view model and view controller are built on every call, even when the window
            // is reused.
            var vc = this.CreateViewController<PushScanSettingDialogViewModel>(
                new PushScanSettingDialogViewModel(this, deviceContext,
                CreateFileActionSettingViewModel(deviceContext, scanKeyType))) as PushScanSettingDialogViewController;

            if (singletonWindow == null)
            {
                var controller = new PushScanSettingDialogController(vc, Resources.DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE);
                singletonWindow = controller.Window;
                initialDisplayFrame = singletonWindow.Frame;
            }
            else
            {
                // Swapping the content controller replaces the previous dialog contents with the
                // view for the new view model.
                singletonWindow.ContentViewController = vc;
                singletonWindow.SetFrame(initialDisplayFrame, false, false);
                singletonWindow.IsVisible = true;
            }
            this.Show(singletonWindow, false);
        }

        private FileActionSettingViewModelBase CreateFileActionSettingViewModel(DeviceContext deviceContext, TypeScanKeyType scanKeyType)
        {
            var settingContainer = CreatePushScanActionSettingContainer(deviceContext, scanKeyType);
            // ScanKeyのFileType取得
            var fileTypeCandidates = Mvx.Resolve<IScanFileTypeService>().GetScanFileTypeList(scanKeyType);
            // PDF/A stays offered only when the device's scan capability lists the PDF/A advanced
            // function.
            if ((fileTypeCandidates.Contains(FileType.PDFA)) &&
                !deviceContext.ScanCapability.AdvancedFunctionsList.Contains(ScanAdvancedFunction.PDFA))
            {
                // PDF-A非対応でPDF-A選択時は消去
                fileTypeCandidates.Remove(FileType.PDFA);
            }

            // 設定可能かつ対応可能なファイル形式
            var supportedFileTypes = fileTypeCandidates.Where(e => settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));
            // The filtered sequence is lazy, so the converter check runs only when the view model
            // enumerates it. Save, OpenByApp and Email each get their own view model; any other
            // key, including OCR, gets the OCR one.
            switch (scanKeyType)
            {
                case TypeScanKeyType.Save:
                    return new SaveActionSettingViewModel(settingContainer, supportedFileTypes);
                case TypeScanKeyType.OpenByApp:
                    return new OpenByAppActionSettingViewModel(settingContainer, supportedFileTypes);
                case TypeScanKeyType.Email:
                    return new EmailActionSettingViewModel(settingContainer, supportedFileTypes);
                default:
                    return new OCRActionSettingViewModel(settingContainer, supportedFileTypes);
            }
        }

        private static PushScanActionSettingContainer CreatePushScanActionSettingContainer(DeviceContext deviceContext, TypeScanKeyType scanKeyType)
        {
            // Takes the first saved setting whose scan key matches; the result is null when none
            // matches or when its FileActionSetting is null.
            var savedFileActionSetting = deviceContext.PushScanSettingInfo.ScanKeySettingsList
                                                                                .FirstOrDefault(e => e.ScanKeyType == scanKeyType)
                                                                                ?.FileActionSetting;

            PushScanActionSettingContainer container;
            if (savedFileActionSetting == null)
            {
                container = PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(ScanKeyToFileActionDictionary[scanKeyType], scanKeyType);
            }
            else
            {
                container = new PushScanActionSettingContainer(savedFileActionSetting, scanKeyType);
            }
            return container;
        }
    }
}
