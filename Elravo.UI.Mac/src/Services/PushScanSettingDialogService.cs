/*
 * Shows the setting dialog for one scan key of a device and reuses a single static window across
 * calls. The first call builds the window through PushScanSettingDialogController and records its
 * frame. Later calls put in a new view controller, restore that frame and make the window visible
 * again. Each time the window runs modally with ReleasedWhenClosed off, so it survives being
 * closed. Private helpers build a file-action view model from the device's stored scan key
 * setting, falling back to a default chosen through ScanKeyToFileActionDictionary.
 */
using AppKit;
using CoreGraphics;
using Google.ProtocolBuffers.Collections;
using MvvmCross;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Mac.Utils;
using Elravo.UI.Mac.Views;
using Elravo.UI.Mac.Views.Base;
using Elravo.UI.Mac.Views.PushScanSettingDialog;
using System.Collections.Generic;
using System.Linq;
using FileActionSettingViewModel = Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using FileType = Elravo.UI.Core.ValueObjects.FileType;

namespace Elravo.UI.Mac.Services
{
    public class PushScanSettingDialogService : ElravoDialogServiceBase, IPushScanSettingDialogService
    {
        /// <summary>
        /// Gives the file action used to build a default setting when a scan key has no stored one;
        /// OCR and FILE both map to LocalSave. A key missing here throws KeyNotFoundException in
        /// CreatePushScanActionSettingContainer.
        /// </summary>
        public static readonly Dictionary<PushScanSettingInfo.Types.ScanKeyType, FileActionSetting.Types.FileActionType>
            ScanKeyToFileActionDictionary = new Dictionary<PushScanSettingInfo.Types.ScanKeyType, FileActionSetting.Types.FileActionType>
            {
                {PushScanSettingInfo.Types.ScanKeyType.FILE, FileActionSetting.Types.FileActionType.LocalSave},
                {PushScanSettingInfo.Types.ScanKeyType.IMAGE, FileActionSetting.Types.FileActionType.ScanToApp},
                {PushScanSettingInfo.Types.ScanKeyType.EMAIL, FileActionSetting.Types.FileActionType.FILE_ACTION_ATTACH_TO_EMAIL},
                {PushScanSettingInfo.Types.ScanKeyType.OCR, FileActionSetting.Types.FileActionType.LocalSave}
            };

        /// <summary>
        /// Static, so one window is shared by every instance of this service. Because it is not
        /// released on close, it can be reused.
        /// </summary>
        private static NSWindow singletonWindow;
        /// <summary>
        /// Captured only when the window is first created. It is restored on each reuse, so a
        /// dialog the user moved or resized reopens where it first appeared.
        /// </summary>
        private static CGRect initialDisplayFrame;

        public void Show(DeviceContext deviceContext, PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            var pushScanSettingDialogViewModel = new PushScanSettingDialogViewModel
                                                     (this,
                                                      deviceContext,
                                                      scanKeyType);
            // The as cast yields null if the created controller is not a
            // PushScanSettingDialogViewController.
            var PushScanSettingDialogViewController = ViewUtil.CreateViewController(pushScanSettingDialogViewModel) as PushScanSettingDialogViewController;

            if (singletonWindow == null)
            {
                PushScanSettingDialogController controller =
                    new PushScanSettingDialogController(PushScanSettingDialogViewController,
                        Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE);
                singletonWindow = controller.Window;
                initialDisplayFrame = singletonWindow.Frame;
            }
            else
            {
                // Swapping the content controller gives each call a fresh view model while the
                // same window is kept.
                singletonWindow.ContentViewController = PushScanSettingDialogViewController;
                singletonWindow.SetFrame(initialDisplayFrame, false, false);
                singletonWindow.IsVisible = true;
            }

            // releasedWhenClosed must stay false here. Otherwise closing would free the window
            // that singletonWindow still points at for the next call.
            base.Show(singletonWindow, releasedWhenClosed: false);
        }

        private FileActionSettingViewModel.FileActionSettingViewModelBase
            CreateFileActionSettingViewModel(DeviceContext deviceContext,
                                             PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            var settingContainer = CreatePushScanActionSettingContainer(deviceContext, scanKeyType);
            var fileTypeList = Mvx.IoCProvider.Resolve<IScanFileTypeService>().GetScanFileTypeList(scanKeyType);
            // Redaction PDF stays in the list only when the device's scan capability advertises
            // support for it.
            if (fileTypeList.Contains(FileType.RedactionPortableDocumentFormat))
            {
                if (!deviceContext.ScanCapability.AdvancedFunctionsList.Contains
                        (ScanAdvancedFunction.SupportRedactionPortableDocumentFormat))
                {
                    fileTypeList.Remove(FileType.RedactionPortableDocumentFormat);
                }
            }
            // Keeps only the file types that the container's image converter can output. Where is
            // lazy, so the filter runs when the view model enumerates it.
            var candidateFileTypes = fileTypeList.Where(e => settingContainer.ImageConverterCapability.supportedFileTypes.Output.Contains(FileTypeManager.ConvertFileType(e)));
            // Any key other than FILE, IMAGE and EMAIL, including OCR, gets the OCR view model.
            switch ((scanKeyType))
            {
                case PushScanSettingInfo.Types.ScanKeyType.FILE:
                    return new FileActionSettingViewModel.SaveActionSettingViewModel(settingContainer, candidateFileTypes, null, ScanMode.Push);
                case PushScanSettingInfo.Types.ScanKeyType.IMAGE:
                    return new FileActionSettingViewModel.OpenByAppActionSettingViewModel(settingContainer, candidateFileTypes, ScanMode.Push);
                case PushScanSettingInfo.Types.ScanKeyType.EMAIL:
                    return new FileActionSettingViewModel.EmailActionSettingViewModel(settingContainer, candidateFileTypes, null, ScanMode.Push);
                default:
                    return new FileActionSettingViewModel.OCRActionSettingViewModel(settingContainer, candidateFileTypes, ScanMode.Push);
            }
        }

        /// <summary>
        /// Takes the first stored setting whose key matches. If there is none, or it has no
        /// FileActionSetting, a default is built instead; for example, IMAGE with nothing stored
        /// gives a default ScanToApp container.
        /// </summary>
        private static PushScanActionSettingContainer CreatePushScanActionSettingContainer(DeviceContext deviceContext, PushScanSettingInfo.Types.ScanKeyType scanKeyType)
        {
            FileActionSetting fileActionSetting = deviceContext.PushScanSettingInfo.ScanKeySettingsList
                .FirstOrDefault(e => e.ScanKeyType == scanKeyType)?.FileActionSetting;
            PushScanActionSettingContainer container;

            if (fileActionSetting == null)
            {
                container = PushScanActionSettingContainer.CreateDefaultPushScanActionSetting(ScanKeyToFileActionDictionary[scanKeyType], scanKeyType);
            }
            else
            {
                container = new PushScanActionSettingContainer(fileActionSetting, scanKeyType);
            }

            return container;
        }
    }
}
