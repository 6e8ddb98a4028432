/*
 * Turns error enumerations and core error codes into localized title and message text, wrapped as
 * ErrorInfo objects for the Mac UI. The core-code methods first reduce an ElravoCoreErrorCode to a
 * ScanError or PrintError, using the device's connection interface where the code alone is
 * ambiguous, and then hand off to the matching enum overload, so the final text always comes from
 * one switch per enum. The class holds no fields, so every call depends only on its arguments and
 * the shared Resources strings. Exclusive print settings are flattened into a bulleted text block
 * by two private LINQ helpers before being formatted into the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Resources.PCL.Strings;
using Elravo.UI.Resources.PCL;
using Elravo.Common.Error;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Mac.Services
{
    using Resources = Elravo.UI.Resources.PCL.Strings.Resources;

    /// <summary>
    /// Stateless implementation of IErrorMessageService; each method builds a new result object on
    /// every call, so callers may keep or change what they receive without affecting later calls.
    /// </summary>
    public class ErrorMessageService : IErrorMessageService
    {
        /// <summary>
        /// Only ConversionFailure has its own text; any other PrintPreviewError leaves both strings
        /// empty and still returns an ErrorInfo rather than null.
        /// </summary>
        public ErrorInfo GetErrorInfo(PrintPreviewError printPreviewError)
        {
            string errorMessage = string.Empty;
            string errorTitle = string.Empty;

            switch (printPreviewError)
            {
                case PrintPreviewError.ConversionFailure:
                    errorTitle = Resources.PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE;
                    errorMessage = Resources.PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE;
                    break;
            }

            // Message goes first and title second, the same order the other overloads end up
            // passing.
            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// Maps each PrintError to a pair of print resources; values without a case, including
        /// GenericError, fall to the generic print text in the default branch.
        /// </summary>
        public ErrorInfo GetErrorInfo(PrintError printError)
        {
            string errorMessage = string.Empty;
            string errorTitle = string.Empty;

            switch (printError)
            {
                case PrintError.PaperJam:
                    // Within this switch the _TITLE resource is stored in errorMessage and the
                    // _MESSAGE resource in errorTitle; the crossed argument order in the return
                    // puts them back, so the first argument still receives the _MESSAGE string and
                    // the second the _TITLE string. Any edit must change both sides together.
                    errorMessage = Resources.PRT_PAPER_JAM_ERROR_TITLE;
                    errorTitle = Resources.PRT_PAPER_JAM_ERROR_MESSAGE;
                    break;
                case PrintError.MemoryOut:
                    errorMessage = Resources.PRT_MEMORY_FULL_ERROR_TITLE;
                    errorTitle = Resources.PRT_MEMORY_FULL_ERROR_MESSAGE;
                    break;
                case PrintError.CanceledJob:
                    errorMessage = Resources.PRT_JOB_CANCELED_ERROR_TITLE;
                    errorTitle = Resources.PRT_JOB_CANCELED_ERROR_MESSAGE;
                    break;
                case PrintError.ConnectionDevice:
                    errorMessage = Resources.PRT_CONNECTION_FAILURE_ERROR_TITLE;
                    errorTitle = Resources.PRT_CONNECTION_FAILURE_ERROR_MESSAGE;
                    break;
                case PrintError.NotAvailableNetwork:
                    errorMessage = Resources.PRT_NETWORK_UNAVAILABLE_ERROR_TITLE;
                    errorTitle = Resources.PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE;
                    break;
                case PrintError.CannotFindUSB:
                    errorMessage = Resources.PRT_USB_DEVICE_UNREACHABLE_ERROR_TITLE;
                    errorTitle = Resources.PRT_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case PrintError.CannotFindTCP:
                    errorMessage = Resources.PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE;
                    errorTitle = Resources.PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                // GenericCapabilityError shares the APP_ capability text with the scan overload
                // rather than a print-specific string.
                case PrintError.GenericCapabilityError:
                    errorMessage = Resources.APP_CAPABILITY_GENERIC_ERROR_TITLE;
                    errorTitle = Resources.APP_CAPABILITY_GENERIC_ERROR_MESSAGE;
                    break;
                default:
                    errorMessage = Resources.PRT_GENERIC_PRINT_ERROR_TITLE;
                    errorTitle = Resources.PRT_GENERIC_PRINT_ERROR_MESSAGE;
                    break;
            }

            // Arguments are passed as (errorTitle, errorMessage), which undoes the crossed
            // assignments above; for PaperJam the first argument is PRT_PAPER_JAM_ERROR_MESSAGE
            // and the second PRT_PAPER_JAM_ERROR_TITLE.
            return new ErrorInfo(errorTitle, errorMessage);
        }

        /// <summary>
        /// Scan counterpart of the PrintError overload, using SCN_ resources and the same crossed
        /// variable naming; unlisted values, including GenericError, get the generic scan text.
        /// </summary>
        public ErrorInfo GetErrorInfo(ScanError scanError)
        {
            string errorMessage = string.Empty;
            string errorTitle = string.Empty;

            switch (scanError)
            {
                case ScanError.PaperJam:
                    errorMessage = Resources.SCN_SCAN_PAPER_JAM_ERROR_TITLE;
                    errorTitle = Resources.SCN_SCAN_PAPER_JAM_ERROR_MESSAGE;
                    break;
                case ScanError.CanceledJob:
                    errorMessage = Resources.SCN_JOB_CANCELED_ERROR_TITLE;
                    errorTitle = Resources.SCN_JOB_CANCELED_ERROR_MESSAGE;
                    break;
                case ScanError.ConnectionDevice:
                    errorMessage = Resources.SCN_CONNECTION_FAILURE_ERROR_TITLE;
                    errorTitle = Resources.SCN_CONNECTION_FAILURE_ERROR_MESSAGE;
                    break;
                case ScanError.NotAvailableNetwork:
                    errorMessage = Resources.SCN_NETWORK_UNAVAILABLE_ERROR_TITLE;
                    errorTitle = Resources.SCN_NETWORK_UNAVAILABLE_ERROR_MESSAGE;
                    break;
                case ScanError.CannotFindUSB:
                    errorMessage = Resources.SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE;
                    errorTitle = Resources.SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case ScanError.CannotFindTCP:
                    errorMessage = Resources.SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE;
                    errorTitle = Resources.SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case ScanError.NoPaper:
                    errorMessage = Resources.SCN_NO_PAPER_ERROR_TITLE;
                    errorTitle = Resources.SCN_NO_PAPER_ERROR_MESSAGE;
                    break;
                case ScanError.Timeout:
                    errorMessage = Resources.SCN_TIMEOUT_ERROR_TITLE;
                    errorTitle = Resources.SCN_TIMEOUT_ERROR_MESSAGE;
                    break;
                case ScanError.GenericCapabilityError:
                    errorMessage = Resources.APP_CAPABILITY_GENERIC_ERROR_TITLE;
                    errorTitle = Resources.APP_CAPABILITY_GENERIC_ERROR_MESSAGE;
                    break;
                case ScanError.AllBlankDocument:
                    errorMessage = Resources.SCN_ALLBLANK_ERROR_TITLE;
                    errorTitle = Resources.SCN_ALLBLANK_ERROR_MESSAGE;
                    break;
                // MemoryFull pairs the scan title with the print memory-full message: after the
                // crossed return, the first argument is PRT_MEMORY_FULL_ERROR_MESSAGE and the
                // second SCN_MEMORY_FULL_ERROR_TITLE.
                case ScanError.MemoryFull:
                    errorMessage = Resources.SCN_MEMORY_FULL_ERROR_TITLE;
                    errorTitle = Resources.PRT_MEMORY_FULL_ERROR_MESSAGE;
                    break;
                default:
                    errorMessage = Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    errorTitle = Resources.SCN_SCAN_GENERIC_ERROR_MESSAGE;
                    break;
            }

            // Same (errorTitle, errorMessage) order as the print overload, so the _MESSAGE
            // resource again lands in the first argument.
            return new ErrorInfo(errorTitle, errorMessage);
        }

        /// <summary>
        /// Both locals are left unassigned at declaration because every path, including default,
        /// assigns them before the return.
        /// </summary>
        public ErrorInfo GetErrorInfo(DocumentError documentError)
        {
            string errorTitle;
            string errorMessage;

            switch (documentError)
            {
                case DocumentError.Restricted:
                    errorMessage = Resources.PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE;
                    errorTitle = Resources.PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE;
                    break;
                // A password-protected file of an invalid type is reported with the same
                // protected-document text as a plain password error.
                case DocumentError.PasswordInvalidFileType:
                case DocumentError.Password:
                    errorMessage = Resources.PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE;
                    errorTitle = Resources.PRT_DOCUMENT_PROTECTED_ERROR_TITLE;
                    break;
                // Generic and InvalidFileType are listed only for readability; they produce
                // exactly the same open-error text as the default branch.
                case DocumentError.Generic:
                case DocumentError.InvalidFileType:
                default:
                    errorMessage = Resources.PRT_DOCUMENT_OPEN_ERROR_MESSAGE;
                    errorTitle = Resources.PRT_DOCUMENT_OPEN_ERROR_TITLE;
                    break;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// The title is always the drive-not-ready title; only DriveError.Initialized also gets a
        /// message, and every other value returns that title with an empty message.
        /// </summary>
        public ErrorInfo GetErrorInfo(DriveError driveError)
        {
            string errorTitle = Resources.APP_DRIVE_NOT_READY_ERROR_TITLE;
            string errorMessage;

            if (driveError == DriveError.Initialized)
            {
                errorMessage = Resources.APP_DRIVE_NOT_READY_ERROR_MESSAGE;
            }
            else
            {
                errorMessage = string.Empty;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// File-name validation errors carry no title, only a message; values other than the two
        /// handled ones give an entirely empty ErrorInfo.
        /// </summary>
        public ErrorInfo GetErrorInfo(FileNameError fileNameError)
        {
            var errorTitle = string.Empty;
            string errorMessage;

            switch (fileNameError)
            {
                case FileNameError.NameNotEntered:
                    errorMessage = Resources.SCN_GUIDE_INPUT_FILE_MESSAGE;
                    break;
                // The suffix is a space followed by the slash and colon characters, so the shown
                // text ends as the localized guide message followed by " /:".
                case FileNameError.UnuseableSymbolExist:
                    // /:は行数の数に関わらず記号としてMac固定で出す
                    errorMessage = Resources.SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE + " /:";
                    break;
                default:
                    errorMessage = string.Empty;
                    break;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// The text depends only on connectionType: TCP and USB each get their own not-found pair,
        /// and any other connection type returns empty strings.
        /// </summary>
        public ErrorInfo GetErrorInfo(ConnectionType connectionType, DeviceSearchError deviceSearchError)
        {
            string errorTitle = string.Empty;
            string errorMessage = string.Empty;

            if (connectionType == ConnectionType.TCP)
            {
                errorTitle = Resources.DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE;
                errorMessage = Resources.DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE;
            }
            else if (connectionType == ConnectionType.USB)
            {
                errorTitle = Resources.DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE;
                errorMessage = Resources.DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// Only UnuseableSymbolExist yields a message; the title stays empty on every path.
        /// </summary>
        public ErrorInfo GetErrorInfo(WorkflowNameError workflowNameError)
        {
            // Macではタイトルにエラーの内容を表示させないため、値のみ渡して変数のタイトルには空文字を渡す
            var errorTitle = string.Empty;
            string errorMessage;

            if (workflowNameError == WorkflowNameError.UnuseableSymbolExist)
            {
                errorMessage = Elravo.UI.Resources.PCL.Strings.Resources.WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE;
            }
            else
            {
                // WorkflowNameErrorがUnuseableSymbolExist以外の場合は、呼ばれないため空文字
                errorMessage = string.Empty;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// No default branch: a WorkflowError other than read, save or delete returns an ErrorInfo
        /// with empty title and message.
        /// </summary>
        public ErrorInfo GetErrorInfo(WorkflowError workflowError)
        {
            string errorMessage = string.Empty;
            string errorTitle = string.Empty;

            switch (workflowError)
            {
                case WorkflowError.ReadWorkflow:
                    errorTitle = Resources.WFL_READ_WORKFLOW_ERROR_TITLE;
                    errorMessage = Resources.WFL_READ_WORKFLOW_ERROR_MESSAGE;
                    break;
                case WorkflowError.SaveWorkflow:
                    errorTitle = Resources.WFL_SAVE_WORKFLOW_ERROR_TITLE;
                    errorMessage = Resources.WFL_SAVE_WORKFLOW_ERROR_MESSAGE;
                    break;
                case WorkflowError.DeleteWorkflow:
                    errorTitle = Resources.WFL_DELETE_WORKFLOW_ERROR_TITLE;
                    errorMessage = Resources.WFL_DELETE_WORKFLOW_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// Unlike the workflow overload, unlisted SetupError values fall back to the generic device
        /// error text instead of empty strings.
        /// </summary>
        public ErrorInfo GetErrorInfo(SetupError setupError)
        {
            string errorTitle = string.Empty;
            string errorMessage = string.Empty;

            switch (setupError)
            {
                case SetupError.CommunicationError:
                    errorTitle = Resources.DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE;
                    errorMessage = Resources.DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case SetupError.Canceled:
                    errorTitle = Resources.DEV_CANCEL_UAC_ERROR_TITLE;
                    errorMessage = Resources.DEV_CANCEL_UAC_ERROR_MESSAGE;
                    break;
                case SetupError.DeviceCreateConfirmation:
                    errorTitle = Resources.DEV_SETUP_DEVICE_CONFIRMATION_TITLE;
                    errorMessage = Resources.DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE;
                    break;
                default:
                    errorTitle = Resources.DEV_GENERIC_ERROR_TITLE;
                    errorMessage = Resources.DEV_GENERIC_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }


        /// <summary>
        /// CoreErrorCode とDeviceInfoCapability をパースして　エラー情報（種別、セッティング方法）を生成して返却
        /// </summary>
        /// <returns>エラー情報</returns>
        /// <param name="errorCode">Error code.</param>
        /// <param name="deviceInfo">Device info.</param>
        public ErrorInfo GetScanErrorInfo (ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Each core scan code is translated to a ScanError and the text comes from
            // GetErrorInfo(ScanError); any code not listed ends at ScanError.GenericError and so
            // at the generic scan text.
            switch (errorCode)
            {
                case ElravoCoreErrorCode.ERR_USER_CANCELED:
                    return GetErrorInfo (ScanError.CanceledJob);
                case ElravoCoreErrorCode.ERR_JAM_ERROR:
                    return GetErrorInfo (ScanError.PaperJam);
                case ElravoCoreErrorCode.ERR_NO_PAPER:
                    return GetErrorInfo (ScanError.NoPaper);
                case ElravoCoreErrorCode.ERR_NOT_EXIST_TARGET_DEVICE:
                    return GetErrorInfo (ScanError.ConnectionDevice);
                // deviceInfo is dereferenced only in this branch, so it must be non-null with a
                // non-null ConnectionInfo when the code is ERR_COMMUNICATION_FAILED; other codes
                // never touch it. USB selects the USB-unreachable text and every other interface
                // the network-unreachable text.
                case ElravoCoreErrorCode.ERR_COMMUNICATION_FAILED:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo (ScanError.CannotFindUSB);
                    }
                    else
                    {
                        return GetErrorInfo (ScanError.CannotFindTCP);
                    }
                // A busy device is reported with the network-unavailable scan text.
                case ElravoCoreErrorCode.ERR_DEVICE_BUSY:
                    return GetErrorInfo (ScanError.NotAvailableNetwork);
                case ElravoCoreErrorCode.ERR_PROCESS_TIMEOUT:
                    return GetErrorInfo (ScanError.Timeout);
                case ElravoCoreErrorCode.ERR_ALL_BLANK:
                    return GetErrorInfo (ScanError.AllBlankDocument);
                case ElravoCoreErrorCode.ERR_MEMORY_OUT_FOR_JOB:
                    return GetErrorInfo (ScanError.MemoryFull);
                default:
                    return GetErrorInfo (ScanError.GenericError);
            }
        }

        /// <summary>
        /// エラーメッセージ（ケーパビリティ取得時）CoreErrorCode とDeviceInfoCapability をパースして　エラー情報（種別、セッティング方法）を生成して返却
        /// </summary>
        /// <returns>エラー情報</returns>
        /// <param name="errorCode">Error code.</param>
        /// <param name="deviceInfo">Device info.</param>
        public ErrorInfo GetScanCapabilityErrorInfo (ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Narrower mapping used while reading scan capabilities: only three codes get specific
            // text, and everything else, including jam or cancel codes, becomes
            // GenericCapabilityError.
            switch (errorCode)
            {
                case ElravoCoreErrorCode.ERR_NOT_EXIST_TARGET_DEVICE:
                    return GetErrorInfo (ScanError.ConnectionDevice);
                // As in GetScanErrorInfo, deviceInfo must be non-null only for this code; non-USB
                // interfaces are treated as network devices.
                case ElravoCoreErrorCode.ERR_COMMUNICATION_FAILED:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo (ScanError.CannotFindUSB);
                    }
                    else
                    {
                        return GetErrorInfo (ScanError.CannotFindTCP);
                    }
                case ElravoCoreErrorCode.ERR_DEVICE_BUSY:
                    return GetErrorInfo (ScanError.NotAvailableNetwork);
                default:
                    return GetErrorInfo (ScanError.GenericCapabilityError);
            }
        }

        /// <summary>
        /// CoreErrorCode とDeviceInfoCapability をパースして　エラー情報（種別、セッティング方法）を生成して返却
        /// </summary>
        /// <returns>エラー情報</returns>
        /// <param name="errorCode">Error code.</param>
        /// <param name="deviceInfo">Device info.</param>
        public ErrorInfo GetPrintErrorInfo (ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Print-side translation from core codes to PrintError; unlisted codes become
            // PrintError.GenericError and so reach the default branch of GetErrorInfo(PrintError).
            switch (errorCode)
            {
                case ElravoCoreErrorCode.ERR_PRINT_JAM:
                    return GetErrorInfo (PrintError.PaperJam);
                case ElravoCoreErrorCode.ERR_MEMORY_OVERFLOW:
                    return GetErrorInfo (PrintError.MemoryOut);
                case ElravoCoreErrorCode.ERR_PRT_USER_CANCELED:
                    return GetErrorInfo (PrintError.CanceledJob);
                // A print process timeout is reported as a device connection failure, not as a
                // separate timeout message.
                case ElravoCoreErrorCode.ERR_PRT_PROCESS_TIMEOUT:
                    return GetErrorInfo (PrintError.ConnectionDevice);
                case ElravoCoreErrorCode.ERR_PRT_DEVICE_BUSY:
                    return GetErrorInfo (PrintError.NotAvailableNetwork);
                // Here the USB/TCP split hangs on ERR_PRT_NOT_EXIST_TARGET_DEVICE rather than on a
                // communication failure as on the scan side; deviceInfo must be non-null only for
                // this code.
                case ElravoCoreErrorCode.ERR_PRT_NOT_EXIST_TARGET_DEVICE:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo (PrintError.CannotFindUSB);
                    }
                    else
                    {
                        return GetErrorInfo (PrintError.CannotFindTCP);
                    }
                default:
                    return GetErrorInfo (PrintError.GenericError);
            }
        }



        /// <summary>
        /// エラーメッセージ（ケーパビリティ取得時）CoreErrorCode とDeviceInfoCapability をパースして　エラー情報（種別、セッティング方法）を生成して返却
        /// </summary>
        /// <returns>エラー情報</returns>
        /// <param name="errorCode">Error code.</param>
        /// <param name="deviceInfo">Device info.</param>
        public ErrorInfo GetPrintCapabilityErrorInfo (ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // During capability retrieval, jam, memory and cancel codes are deliberately not given
            // their job-time text: they break out of the switch and share the generic capability
            // error with every unlisted code.
            switch (errorCode)
            {
                case ElravoCoreErrorCode.ERR_PRINT_JAM:
                case ElravoCoreErrorCode.ERR_MEMORY_OVERFLOW:
                case ElravoCoreErrorCode.ERR_PRT_USER_CANCELED:
                    break;
                case ElravoCoreErrorCode.ERR_PRT_PROCESS_TIMEOUT:
                    return GetErrorInfo (PrintError.ConnectionDevice);
                case ElravoCoreErrorCode.ERR_PRT_DEVICE_BUSY:
                    return GetErrorInfo (PrintError.NotAvailableNetwork);
                case ElravoCoreErrorCode.ERR_PRT_NOT_EXIST_TARGET_DEVICE:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo (PrintError.CannotFindUSB);
                    }
                    else
                    {
                        return GetErrorInfo (PrintError.CannotFindTCP);
                    }
            }

            // Reached by the three codes that break above and by any code without a case.
            return GetErrorInfo (PrintError.GenericCapabilityError);
        }

        /// <summary>
        /// Local save failures from core codes: unauthorized write and over-long path have their
        /// own text, and every other code gets the generic write error.
        /// </summary>
        public ErrorInfo GetSaveFileToLocalErrorInfo(ElravoCoreErrorCode errorCode)
        {
            var errorTitle = string.Empty;
            var errorMessage = string.Empty;
            switch (errorCode)
            {
                case ElravoCoreErrorCode.ERR_UNAUTHORIZED_WRITE:
                    errorTitle = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.ERR_OVERFLOW_PATH_SIZE:
                    errorTitle = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE;
                    break;
                default:
                    errorTitle = Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
                    break;
            }
            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// Builds the unsaved-changes confirmation from keys looked up through the supplied
        /// displayStringService rather than Resources; Create and Edit share the title key but
        /// differ in message and button keys, passed in the order title, message, exit function,
        /// cancel function. Any other mode returns four empty strings.
        /// </summary>
        public ConfirmDialogErrorInfo GetWorkflowConfirmDirlogErrorInfo(WorkflowMode workflowMode, IDisplayStringService displayStringService)
        {
            switch (workflowMode)
            {
                case WorkflowMode.Create:
                    return new ConfirmDialogErrorInfo(displayStringService.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE"), displayStringService.GetString("WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE"), displayStringService.GetString("WFL_CREATE_EXIT_FUNCTION"), displayStringService.GetString("WFL_CREATE_CANCEL_FUNCTION"));
                case WorkflowMode.Edit:
                    return new ConfirmDialogErrorInfo(displayStringService.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE"), displayStringService.GetString("WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE"), displayStringService.GetString("WFL_EDIT_EXIT_FUNCTION"), displayStringService.GetString("WFL_EDIT_CANCEL_FUNCTION"));
                default:
                    return new ConfirmDialogErrorInfo(string.Empty, string.Empty, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// FileSystemError counterpart of the core-code overload above; it adds
        /// directory-not-found, disk-full and two scan image cases (unsupported size, low DPI), and
        /// unlisted values get the generic write text.
        /// </summary>
        public ErrorInfo GetSaveFileToLocalErrorInfo(FileSystemError fileSystemError)
        {
            var errorTitle = string.Empty;
            var errorMessage = string.Empty;

            switch (fileSystemError)
            {
                case FileSystemError.UnauthorizedPermission:
                    errorTitle = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE;
                    break;
                case FileSystemError.PathOverflow:
                    errorTitle = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE;
                    break;
                case FileSystemError.NotFoundDirectory:
                    errorTitle = Resources.APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE;
                    break;
                case FileSystemError.InsufficientSpace:
                    errorTitle = Resources.APP_DISK_FULL_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_DISK_FULL_WRITE_ERROR_MESSAGE;
                    break;
                case FileSystemError.UnsupportedImageSize:
                    errorTitle = Resources.SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE;
                    errorMessage = Resources.SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE;
                    break;
                case FileSystemError.DpiTooLow:
                    errorTitle = Resources.SCN_DPI_TOO_LOW_ERROR_TITLE;
                    errorMessage = Resources.SCN_DPI_TOO_LOW_ERROR_MESSAGE;
                    break;
                default:
                    errorTitle = Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                    errorMessage = Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// Fixed text pair for a copy count of zero, in message-then-title order.
        /// </summary>
        public ErrorInfo GetNumberOfCopiesIsZeroErrorInfo()
        {
            return new ErrorInfo(Resources.PRT_EMPTY_COPIES_ERROR_MESSAGE, Resources.PRT_EMPTY_COPIES_ERROR_TITLE);
        }

        /// <summary>
        /// Returns a bare string, not an ErrorInfo, for the no-document guidance.
        /// </summary>
        public string GetNoDocumentSelectedMessage()
        {
            return Resources.PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE;
        }

        /// <summary>
        /// Only ScreenLocked produces text, reusing the generic write error pair; any other
        /// ScanActionError returns empty strings.
        /// </summary>
        public ErrorInfo GetErrorInfo(ScanActionError scanActionError)
        {
            string errorTitle = string.Empty;
            string errorMessage = string.Empty;

            if (scanActionError == ScanActionError.ScreenLocked)
            {
                errorTitle = Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                errorMessage = Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }

        /// <summary>
        /// The title is fixed; the message is the localized format string with the rendered
        /// combination list substituted for its first placeholder.
        /// </summary>
        public ErrorInfo GetExclusivePrintSettingErrorInfo(IEnumerable<IEnumerable<KeyValuePair<string, string>>> invalidSettingCombinationList)
        {
            string errorTitle = Resources.PRT_EXCLUSIVE_SETTING_ERROR_TITLE;
            string invalidSettingCombinationListString = GetInvalidSettingCombinationListString(invalidSettingCombinationList);

            return new ErrorInfo(string.Format(Resources.PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE, invalidSettingCombinationListString), errorTitle);
        }

        public ErrorInfo GetPushScanSettingErrorInfo()
        {
            return new ErrorInfo(Resources.SCN_PUSH_SCAN_SETTING_ERROR_MESSAGE, Resources.SCN_PUSH_SCAN_SETTING_ERROR_TITLE);
        }

        /// <summary>
        /// 排他であるプリント設定一式の一覧から、アプリ表示用の文字列表記の一覧を生成し（入れ子の配列を１対多の配列に変換する）
        /// </summary>
        /// <returns>排他であるプリント設定一式の一覧のアプリ表示用の文字列表記の一覧</returns>
        /// <param name="invalidSettingCombinationList">排他であるプリント設定一式の一覧</param>
        string GetInvalidSettingCombinationListString(IEnumerable<IEnumerable<KeyValuePair<string, string>>> invalidSettingCombinationList)
        {
            // Each inner list becomes one line prefixed with "- " and lines are joined with
            // Environment.NewLine. Aggregate has no seed, so the outer list must contain at least
            // one combination or InvalidOperationException is thrown. Example: [[Duplex: On, Size:
            // A3], [Color: Mono]] gives "- Duplex: On, Size: A3" then a new line and "- Color:
            // Mono".
            return invalidSettingCombinationList.Select(e => string.Format("- {0}", GetInvalidSettingCombinationString(e))).Aggregate((now, next) => string.Format("{0}{1}{2}", now, System.Environment.NewLine, next));
        }

        /// <summary>
        /// プリント設定一式からアプリ表示用の文字列表記を生成する
        /// </summary>
        /// <returns>プリント設定一式のアプリ表示用の文字列表記</returns>
        /// <param name="kvList">プリント設定一式</param>
        string GetInvalidSettingCombinationString(IEnumerable<KeyValuePair<string, string>> kvList)
        {
            // Renders each pair as "Key: Value" and joins them with ", "; with one pair the result
            // is just "Key: Value", and an empty list throws because Aggregate has no seed.
            return kvList.Select(kv => string.Format("{0}: {1}", kv.Key, kv.Value)).Aggregate((now, next) => string.Format("{0}, {1}", now, next));
        }

        public ErrorInfo GetPushScanSettingDenyClosingErrorInfo()
        {
            return new ErrorInfo(Resources.SCN_DENY_CLOSING_ERROR_MESSAGE, Resources.SCN_DENY_CLOSING_ERROR_TITLE);
        }

        public ErrorInfo GetAppNotExistsError()
        {
            return new ErrorInfo(Resources.APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE, Resources.APP_APPLICATION_NOT_EXISTS_ERROR_TITLE);
        }

        /// <summary>
        /// InvalidPageCount is listed only for readability; it and any unknown option error return
        /// the page-count text.
        /// </summary>
        public ErrorInfo GetOptionSettingError(OptionSettingViewModelBase.OptionSettingErrorType errorType)
        {
            switch (errorType)
            {
                case OptionSettingViewModelBase.OptionSettingErrorType.EmptyPassword:
                    return new ErrorInfo(Resources.APP_PASSWORD_EMPTY_ERROR_MESSAGE, Resources.APP_PASSWORD_EMPTY_ERROR_TITLE);
                case OptionSettingViewModelBase.OptionSettingErrorType.UnmatchedConfirmPassword:
                    return new ErrorInfo(Resources.APP_PASSWORD_MISMATCH_ERROR_MESSAGE, Resources.APP_PASSWORD_MISMATCH_ERROR_TITLE);
                case OptionSettingViewModelBase.OptionSettingErrorType.InvalidPageCount:
                default:
                    return new ErrorInfo(Resources.APP_PAGESCOUNT_INVALID_MESSAGE, Resources.APP_PAGESCOUNT_INVALID_TITLE);
            }
        }
        
        /// <summary>
        /// Both "not installed" states share one text pair; ServerNotRunning has its own, and any
        /// other PushScanError returns empty strings.
        /// </summary>
        public ErrorInfo GetPushScanServerError(PushScanError pushScanError)
        {
            string errorTitle = string.Empty;
            string errorMessage = string.Empty;

            switch (pushScanError)
            {
                case PushScanError.ServiceNotInstalled:
                case PushScanError.ServerNotInstalled:
                    errorTitle = Resources.DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE;
                    errorMessage = Resources.DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE;
                    break;
                case PushScanError.ServerNotRunning:
                    errorTitle = Resources.DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE;
                    errorMessage = Resources.DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(errorMessage, errorTitle);
        }
    }
}
