/*
 * Turns the program's error values into the title and message text that its error dialogs show.
 * Most public methods switch on an error enum or a core error code and build an ErrorInfo from
 * resource strings. The message goes first and the title goes into the name slot. The core-code
 * mappers for scan and print mostly reduce a code to a ScanError or PrintError and then call the
 * matching enum overload, so the enum overloads hold the text and the code mappers only choose the
 * case. A few branches also read the device's model name or connection interface, or resolve a
 * device table service through MvvmCross. The class has no fields and keeps no state between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Wpf.Properties;

using MvvmCross.Platform;


namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// エラーメッセージ
    /// </summary>
    public class ErrorMessageService : IErrorMessageService
    {
        #region IErrorMessageService メンバ

        /// <summary>
        /// Only UnknowError gets text. Any other value returns an empty message and title, so
        /// callers must be prepared for blank strings.
        /// </summary>
        public ErrorInfo GetErrorInfo(PrintPreviewError printPreviewError)
        {

            // Only one value is matched here. The default label just breaks, so every other value
            // leaves the switch and reaches the empty result built after it.
            switch (printPreviewError)
            {
                case PrintPreviewError.UnknowError:
                    // Both strings come from the generic print-preview resource pair. The title
                    // goes into the name argument, which every ErrorInfo in this class uses for
                    // the dialog title.
                    return new ErrorInfo(message: Resources.PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE, name: Resources.PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE);

                default:
                    break;
            }

            // This return is reached only by falling out of the switch. The matched case has
            // already returned.
            return new ErrorInfo(message: string.Empty, name: string.Empty);
        }
        /// <summary>
        /// Unlisted values, including Generic, fall to the generic print message. The result is
        /// therefore never empty.
        /// </summary>
        public ErrorInfo GetErrorInfo(PrintError printError)
        {

            // Connection trouble is split three ways: a failure to talk to the device, the network
            // being unavailable, and an unreachable device on USB or on the network. Each has its
            // own resource pair, and GetPrintErrorInfo chooses among them from core codes.
            switch (printError)
            {
                case PrintError.PaperJamError:
                    return new ErrorInfo(message: Resources.PRT_PAPER_JAM_ERROR_MESSAGE, name: Resources.PRT_PAPER_JAM_ERROR_TITLE);

                case PrintError.MemoryFullError:
                    return new ErrorInfo(message: Resources.PRT_MEMORY_FULL_ERROR_MESSAGE, name: Resources.PRT_MEMORY_FULL_ERROR_TITLE);

                case PrintError.JobCanceledError:
                    return new ErrorInfo(message: Resources.PRT_JOB_CANCELED_ERROR_MESSAGE, name: Resources.PRT_JOB_CANCELED_ERROR_TITLE);

                case PrintError.ConnectionFailureError:
                    return new ErrorInfo(message: Resources.PRT_CONNECTION_FAILURE_ERROR_MESSAGE, name: Resources.PRT_CONNECTION_FAILURE_ERROR_TITLE);

                case PrintError.NetworkUnavailableError:
                    return new ErrorInfo(message: Resources.PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE, name: Resources.PRT_NETWORK_UNAVAILABLE_ERROR_TITLE);

                case PrintError.USBDeviceUnreachableError:
                    return new ErrorInfo(message: Resources.PRT_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE, name: Resources.PRT_USB_DEVICE_UNREACHABLE_ERROR_TITLE);

                case PrintError.NetworkDeviceUnreachableError:
                    return new ErrorInfo(message: Resources.PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE, name: Resources.PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE);

                // AppCapabilityGenericError uses the same APP_CAPABILITY resource pair as the
                // ScanError overload. The print and scan capability mappers therefore show
                // identical text when they fall back.
                case PrintError.AppCapabilityGenericError:
                    return new ErrorInfo(message: Resources.APP_CAPABILITY_GENERIC_ERROR_MESSAGE, name: Resources.APP_CAPABILITY_GENERIC_ERROR_TITLE);

                default:
                    return new ErrorInfo(message: Resources.PRT_GENERIC_PRINT_ERROR_MESSAGE, name: Resources.PRT_GENERIC_PRINT_ERROR_TITLE);
            }
        }

        /// <summary>
        /// Jam variants append a second resource line after Environment.NewLine to the shared jam
        /// message while keeping the jam title.
        /// </summary>
        public ErrorInfo GetErrorInfo(ScanError scanError)
        {
            // Every case returns at once, so no case runs into the next. The one shared body is
            // the CAGenericError label stacked on the default.
            switch (scanError)
            {
                case ScanError.PaperJamErrorWithIgnoringCarrier:
                    // This jam variant shows the plain jam message with no second line. Only the
                    // bus-power and embossed-card variants below add one.
                    return new ErrorInfo(message: Resources.SCN_SCAN_PAPER_JAM_ERROR_MESSAGE,
                                         name: Resources.SCN_SCAN_PAPER_JAM_ERROR_TITLE);

                case ScanError.PaperJamErrorWithBusPower:
                    // Example: the message is the paper-jam text, then Environment.NewLine (a
                    // carriage return and line feed on Windows), then the bus-power line. The
                    // title is the same jam title used by the plain jam case.
                    return new ErrorInfo(
                                    message: Resources.SCN_SCAN_PAPER_JAM_ERROR_MESSAGE + Environment.NewLine + Resources.SCN_SCAN_PAPER_USING_BUSPOWER_MESSAGE,
                                    name: Resources.SCN_SCAN_PAPER_JAM_ERROR_TITLE);

                case ScanError.PaperJamOrEmbossedCardError:
                    return new ErrorInfo(
                                    message: Resources.SCN_SCAN_PAPER_JAM_ERROR_MESSAGE + Environment.NewLine + Resources.SCN_SCAN_EMBOSSED_CARD_MESSAGE,
                                    name: Resources.SCN_SCAN_PAPER_JAM_ERROR_TITLE);

                // Card jams have their own title and message, apart from the paper-jam resources.
                // The bus-power card variant below adds the card-specific bus-power line, not the
                // paper one.
                case ScanError.CardJamError:
                    return new ErrorInfo(message: Resources.SCN_SCAN_CARD_JAM_ERROR_MESSAGE,
                                         name: Resources.SCN_SCAN_CARD_JAM_ERROR_TITLE);

                case ScanError.CardJamErrorWithBusPower:
                    // Example: the message is the card-jam text, a newline, then the card
                    // bus-power line, and the title stays the card-jam title.
                    return new ErrorInfo(
                                    message: Resources.SCN_SCAN_CARD_JAM_ERROR_MESSAGE + Environment.NewLine + Resources.SCN_SCAN_CARD_USING_BUSPOWER_MESSAGE,
                                    name: Resources.SCN_SCAN_CARD_JAM_ERROR_TITLE);

                // The cancel and connection cases use SCN_ resources. A scan failure therefore
                // reads in scan wording, while the PrintError overload uses PRT_ resources for the
                // same kinds of failure.
                case ScanError.JobCanceledError:
                    return new ErrorInfo(message: Resources.SCN_JOB_CANCELED_ERROR_MESSAGE, name: Resources.SCN_JOB_CANCELED_ERROR_TITLE);

                case ScanError.ConnectionFailureError:
                    return new ErrorInfo(message: Resources.SCN_CONNECTION_FAILURE_ERROR_MESSAGE, name: Resources.SCN_CONNECTION_FAILURE_ERROR_TITLE);

                case ScanError.NetworkUnavailableError:
                    return new ErrorInfo(message: Resources.SCN_NETWORK_UNAVAILABLE_ERROR_MESSAGE, name: Resources.SCN_NETWORK_UNAVAILABLE_ERROR_TITLE);

                case ScanError.USBDeviceUnreachableError:
                    return new ErrorInfo(message: Resources.SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE, name: Resources.SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE);

                case ScanError.NetworkDeviceUnreachableError:
                    return new ErrorInfo(message: Resources.SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE, name: Resources.SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE);

                case ScanError.NoPaperError:
                    return new ErrorInfo(message: Resources.SCN_NO_PAPER_ERROR_MESSAGE, name: Resources.SCN_NO_PAPER_ERROR_TITLE);

                case ScanError.TimeoutError:
                    return new ErrorInfo(message: Resources.SCN_TIMEOUT_ERROR_MESSAGE, name: Resources.SCN_TIMEOUT_ERROR_TITLE);

                // The app-capability case is reached from GetScanCapabilityErrorInfo for every
                // code it does not list.
                case ScanError.AppCapabilityGenericError:
                    return new ErrorInfo(message: Resources.APP_CAPABILITY_GENERIC_ERROR_MESSAGE, name: Resources.APP_CAPABILITY_GENERIC_ERROR_TITLE);

                case ScanError.AllBlankImageError:
                    return new ErrorInfo(message: Resources.SCN_ALLBLANK_ERROR_MESSAGE, name: Resources.SCN_ALLBLANK_ERROR_TITLE);

                case ScanError.MemoryFullError:
                    return new ErrorInfo(message: Resources.SCN_MEMORY_FULL_ERROR_MESSAGE, name: Resources.SCN_MEMORY_FULL_ERROR_TITLE);

                // MemoryFullError2 differs from MemoryFullError only in its message resource.
                // GetScanErrorInfo picks between the two by model.
                case ScanError.MemoryFullError2:
                    return new ErrorInfo(message: Resources.SCN_MEMORY_FULL_ERROR_MESSAGE2, name: Resources.SCN_MEMORY_FULL_ERROR_TITLE);

                // The enum value and the message key differ in subject here. The user reads the
                // cannot-scan-long-paper text under the generic scan title, whatever the enum
                // value is called.
                case ScanError.GenericImageError:
                    return new ErrorInfo(message: Resources.SCN_CANNOT_SCAN_LONGPAPER, name: Resources.SCN_SCAN_GENERIC_ERROR_TITLE);

                // ImproperSettingError, SettingThroughBothError, ImproperAutoSettingError and
                // TooMuchDocOnYOUDOUTray all reuse the generic scan title, and each has its own
                // message.
                case ScanError.ImproperSettingError:
                    return new ErrorInfo(message: Resources.SCN_WRONG_SWITCH_ERROR, name: Resources.SCN_SCAN_GENERIC_ERROR_TITLE);

                case ScanError.SettingThroughBothError:
                    return new ErrorInfo(message: Resources.SCN_SET_IN_BOTH_ERROR, name: Resources.SCN_SCAN_GENERIC_ERROR_TITLE);

                case ScanError.NoCardError:
                    return new ErrorInfo(message: Resources.SCN_NO_CARD_ERROR_MESSAGE, name: Resources.SCN_NO_CARD_ERROR_TITLE);

                case ScanError.ImproperAutoSettingError:
                    return new ErrorInfo(message: Resources.SCN_SET_AUTOSCAN_ERROR_MESSAGE, name: Resources.SCN_SCAN_GENERIC_ERROR_TITLE);

                case ScanError.PaperJamOrTooLongError:
                    // The jam-or-too-long pair has its own title. It is not the jam title used by
                    // the jam variants above.
                    return new ErrorInfo(message: Resources.SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_MESSAGE, name: Resources.SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_TITLE);

                case ScanError.TooLargeDocumentForDuplexError:
                    return new ErrorInfo(message: Resources.SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_MESSAGE, name: Resources.SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_TITLE);

                // The card-tray closed and opened cases each have their own title and message, so
                // the dialog says which tray state was reported.
                case ScanError.CardTrayCloseError:
                    return new ErrorInfo(message: Resources.SCN_CARDTRAY_CLOSE_ERROR_MESSAGE, name: Resources.SCN_CARDTRAY_CLOSE_ERROR_TITLE);

                case ScanError.CardTrayOpenError:
                    return new ErrorInfo(message: Resources.SCN_CARDTRAY_OPEN_ERROR_MESSAGE, name: Resources.SCN_CARDTRAY_OPEN_ERROR_TITLE);

                case ScanError.CoverOpenError:
                    return new ErrorInfo(message: Resources.SCN_COVER_OPEN_ERROR_MESSAGE, name: Resources.SCN_COVER_OPEN_ERROR_TITLE);

                // Matching is by enum value alone. The wording of the resource keys has no effect
                // on which case is taken.
                case ScanError.BulkPowerInsufficient:
                    return new ErrorInfo(message: Resources.SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_MESSAGE,name: Resources.SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_TITLE);

                case ScanError.TooMuchDocOnYOUDOUTray:
                    return new ErrorInfo(message: Resources.SCN_TOOMUCHDOC_IN_YOUDOU_TRAY_ERROR_MESSAGE, name: Resources.SCN_SCAN_GENERIC_ERROR_TITLE);

                // CAGenericError is listed explicitly but shares the default text, so new enum
                // values also show the generic scan error.
                case ScanError.CAGenericError:
                default:
                    return new ErrorInfo(message: Resources.SCN_SCAN_GENERIC_ERROR_MESSAGE, name: Resources.SCN_SCAN_GENERIC_ERROR_TITLE);
            }
        }

        /// <summary>
        /// Both password-related errors share the protected-document text. Open, not-found, invalid
        /// and unknown errors all show the open-failure text.
        /// </summary>
        public ErrorInfo GetErrorInfo(DocumentError documentError)
        {
            // No initial values are needed because every label, default included, assigns both
            // locals before break. The compiler's definite-assignment check passes only while that
            // stays true.
            string message;
            string title;

            switch (documentError)
            {
                // This is the only case that uses the print-restricted document resources.
                case DocumentError.FileInfoNotSupportedError:
                    message = Resources.PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE;
                    title = Resources.PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE;
                    break;
                case DocumentError.InvalidPasswordError:
                case DocumentError.PrintPasswordError:
                    message = Resources.PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE;
                    title = Resources.PRT_DOCUMENT_PROTECTED_ERROR_TITLE;
                    break;
                // These three labels share the default's body. Removing them would not change any
                // result, because default already catches their values.
                case DocumentError.FileOpenError:
                case DocumentError.FileNotFoundError:
                case DocumentError.FileInvalidError:
                default:
                    message = Resources.PRT_DOCUMENT_OPEN_ERROR_MESSAGE;
                    title = Resources.PRT_DOCUMENT_OPEN_ERROR_TITLE;
                    break;
            }
            // The title local is passed as name, in the same message-then-name order as the other
            // overloads.
            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// The title is always the drive-not-ready title, but the message is filled only for
        /// NotSetting. Other values give a titled dialog with an empty body.
        /// </summary>
        public ErrorInfo GetErrorInfo(DriveError driveError)
        {
            var name = Resources.APP_DRIVE_NOT_READY_ERROR_TITLE;
            // This is a single equality test, so any DriveError value other than NotSetting,
            // including values added to the enum, gets the empty message under the fixed title.
            var message = driveError == DriveError.NotSetting
                               ? Resources.APP_DRIVE_NOT_READY_ERROR_MESSAGE
                               : string.Empty;
            return new ErrorInfo(message: message, name: name);
        }

        /// <summary>
        /// Builds file-name guidance with an empty title in every case. For unusable characters the
        /// message is the guide text, a space, then the platform's forbidden characters followed by
        /// any caller-supplied extras.
        /// </summary>
        public ErrorInfo GetErrorInfo(FileNameError fileNameError, Func<char[]> additionalInvalidChar)
        {
            string name = string.Empty;
            string message;
            switch (fileNameError)
            {
                // The workflow guide case returns fixed text and never reads the character
                // resource or calls the callback.
                case FileNameError.SaveAsFileHowDoneInWorkflowGuideMessage:
                    message = Resources.SCN_GUIDE_INPUT_FILE_MESSAGE;
                    break;
                case FileNameError.SpecifiedUnusableCharacter:
                    // The trailing space separates the guide text from the character list. The
                    // characters themselves are appended with no separator between them.
                    message = Resources.SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE + " ";
                    var unusbaleChar = new List<char>();
                    // ToCharArray splits the resource into single characters, so any space inside
                    // the resource becomes an entry too and shows up in the output, reduced to one
                    // by Distinct.
                    unusbaleChar.AddRange(Resources.APP_UNUSABLE_CHARACTER_WIN.ToCharArray());
                    // The extra-characters callback is optional. A null delegate adds nothing, and
                    // it is only invoked on this branch, so other error kinds never call it.
                    if (additionalInvalidChar != null)
                    {
                        // Whatever array the delegate returns is added as is. If it returns null,
                        // List.AddRange throws ArgumentNullException.
                        unusbaleChar.AddRange(additionalInvalidChar());
                    }
                    // Distinct keeps the first occurrence and drops repeats, so a character
                    // present in both sources is listed once, in the order the Windows set gives
                    // it first.
                    message += new string(unusbaleChar.Distinct().ToArray());
                    // Example: Windows characters backslash, slash and colon, plus extras colon
                    // and asterisk, give the list \ / : : *. Distinct reduces it to \/:*, and that
                    // string follows the guide text and space.
                    break;
                default:
                    // Any other FileNameError value leaves both strings empty.
                    message = string.Empty;
                    break;
            }
            return new ErrorInfo(message: message, name: name);
        }

        /// <summary>
        /// deviceSearchError is not consulted; only the connection type picks the wording. A type
        /// that is neither Network nor USB returns empty strings.
        /// </summary>
        public ErrorInfo GetErrorInfo(ConnectionType connectionType, DeviceSearchError deviceSearchError)
        {
            string message = string.Empty;
            string title = string.Empty;

            // ネットワーク or USB デバイスが見つからなかった場合
            if (connectionType == ConnectionType.Network)
            {
                // Network wording is tested first. The two tests compare against different values,
                // so at most one branch runs.
                title = Resources.DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE;
                message = Resources.DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE;
            }
            else if (connectionType == ConnectionType.USB)
            {
                title = Resources.DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE;
                message = Resources.DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE;
            }

            // GetScanErrorInfo and GetPrintErrorInfo treat any non-USB interface as network. This
            // method instead returns blank text for an interface that is neither.
            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// Unlike the file-name variant, this lists only the fixed Windows character set and has no
        /// deduplication or extra characters. Every other value yields an empty message and title.
        /// </summary>
        public ErrorInfo GetErrorInfo(WorkflowNameError workflowNameError)
        {
            string name = string.Empty;
            string message;
            switch (workflowNameError)
            {
                case WorkflowNameError.SpecifiedUnusableCharacter:
                    // Example: the message is the workflow guide text, one space, then the Windows
                    // character resource exactly as stored, so duplicates or spaces inside that
                    // resource appear unchanged.
                    message = Resources.WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE + " " + Resources.APP_UNUSABLE_CHARACTER_WIN;
                    break;
                default:
                    message = string.Empty;
                    break;
            }
            return new ErrorInfo(message: message, name: name);
        }

        /// <summary>
        /// There is no default branch, so unlisted workflow errors return an empty title and
        /// message.
        /// </summary>
        public ErrorInfo GetErrorInfo(WorkflowError workflowError)
        {
            string message = string.Empty;
            string title = string.Empty;

            switch (workflowError)
            {
                case WorkflowError.ReadError: // ワークフロー読み込みエラー（IO）
                    // Each listed case sets both title and message from its own resource pair, so
                    // the read, save and delete dialogs never share wording.
                    title = Resources.WFL_READ_WORKFLOW_ERROR_TITLE;
                    message = Resources.WFL_READ_WORKFLOW_ERROR_MESSAGE;
                    break;
                case WorkflowError.SaveError: // ワークフロー保存エラー（IO）
                    title = Resources.WFL_SAVE_WORKFLOW_ERROR_TITLE;
                    message = Resources.WFL_SAVE_WORKFLOW_ERROR_MESSAGE;
                    break;
                case WorkflowError.DeleteError: // ワークフロー削除エラー（IO）
                    title = Resources.WFL_DELETE_WORKFLOW_ERROR_TITLE;
                    message = Resources.WFL_DELETE_WORKFLOW_ERROR_MESSAGE;
                    break;
            }

            // For values outside the three cases both fields keep their starting string.Empty.
            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// GenericException and any unlisted setup error share the generic device text.
        /// </summary>
        public ErrorInfo GetErrorInfo(SetupError setupError)
        {
            string message = string.Empty;
            string title = string.Empty;

            switch (setupError)
            {
                // ディスカバリーエラー
                case SetupError.DiscoveryDeviceException:
                    // Discovery failures show the setup-specific unreachable text, not the
                    // device-not-found text from the ConnectionType overload.
                    title = Resources.DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE;
                    message = Resources.DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;

                // UAC キャンセルエラー
                case SetupError.CancelUAC:
                    // A cancelled UAC prompt has its own title and message, separate from the
                    // generic device error.
                    title = Resources.DEV_CANCEL_UAC_ERROR_TITLE;
                    message = Resources.DEV_CANCEL_UAC_ERROR_MESSAGE;
                    break;

                // ドライバインストール確認エラー
                case SetupError.DriverInstallConfirmation:
                    title = Resources.DEV_SETUP_DEVICE_CONFIRMATION_TITLE;
                    // This case uses resources named as a confirmation rather than as an error,
                    // under the DEV_SETUP_DEVICE prefix.
                    message = Resources.DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE;
                    break;

                // その他ジェネリックエラー
                case SetupError.GenericException:
                default:
                    title = Resources.DEV_GENERIC_ERROR_TITLE;
                    message = Resources.DEV_GENERIC_ERROR_MESSAGE;
                    break;
            }

            // The switch has a default, so both fields are always overwritten before this return
            // and the result is never blank.
            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// deviceInfo is not used here. Several ink-related codes deliberately set only a title and
        /// leave the message empty.
        /// </summary>
        public ErrorInfo GetCopyErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            string message = string.Empty;
            string title = string.Empty;
            switch (errorCode)
            {
                // This code uses CPY_ resources, but the paper-jam and memory-full copy codes
                // below reuse the PRT_ print resources, so those two copy failures read exactly
                // like print failures.
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_NO_PAPER:
                    title = Resources.CPY_NO_PAPER_ERROR_TITLE;
                    message = Resources.CPY_NO_PAPER_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_PAPER_JAM:
                    title = Resources.PRT_PAPER_JAM_ERROR_TITLE;
                    message = Resources.PRT_PAPER_JAM_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_MISSING_OR_MISMATCHED_MEDIA:
                    title = Resources.CPY_WRONG_PAPER_SIZE_ERROR_TITLE;
                    message = Resources.CPY_WRONG_PAPER_SIZE_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_NO_ROOM_FOR_PRINT_PAGE:
                    title = Resources.PRT_MEMORY_FULL_ERROR_TITLE;
                    message = Resources.PRT_MEMORY_FULL_ERROR_MESSAGE;
                    break;
                // The title-only cases are this one, INVALID_CARTRIDGES and INK_LEVEL_EMPTY. A
                // caller that shows the message must cope with an empty body for each of the
                // three.
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_DONT_USE_COLOR_WITH_COLOR_INK_EMPTY:
                    title = Resources.CPY_NO_INK_ERROR_TITLE;
                    message = string.Empty;
                    break;
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_LID_ACTIVE:
                    title = Resources.CPY_COVEROPEN_ERROR_TITLE;
                    message = Resources.CPY_COVEROPEN_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_CARTRIDGE_FAILURE:
                    title = Resources.CPY_REPLACE_INK_ERROR_TITLE;
                    message = Resources.CPY_REPLACE_INK_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_INVALID_CARTRIDGES:
                    title = Resources.CPY_CANTDETECT_CARTRIDGE_ERROR_TITLE;
                    message = string.Empty;
                    break;
                // Color printing that fails in black-only mode gets a full title and message pair,
                // unlike the ink cases around it.
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_COLOR_PRINTING_FAILURE_IN_BLACK_ONLY:
                    title = Resources.CPY_BLACKONLY_ERROR_TITLE;
                    message = Resources.CPY_BLACKONLY_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.ADS_DEVICE_COPY_ERROR_INK_LEVEL_EMPTY:
                    title = Resources.CPY_CANTDETECT_INK_ERROR_TITLE;
                    message = string.Empty;
                    break;
                // Any other ElravoCoreErrorCode, whether or not its name marks it as a copy code,
                // gets the cannot-copy pair.
                default:
                    title = Resources.CPY_CANNOT_COPY_TITLE;
                    message = Resources.CPY_CANNOT_COPY_MESSAGE;
                    break;
            }

            return new ErrorInfo(message: message, name: title);
        }


        /// <summary>
        /// Maps a core scan error code to scan dialog text. deviceInfo is dereferenced only on the
        /// model-dependent and connection-dependent branches, so a null deviceInfo fails only for
        /// those codes.
        /// </summary>
        public ErrorInfo GetScanErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Every branch calls another overload of this class, so the text always comes from the
            // ScanError or PushScanError mapping. This method only decides which enum value stands
            // for the core code.
            switch (errorCode)
            {
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_PAPER_JAM:
                    // Models flagged by the device table get the embossed-card hint in place of
                    // the paper-too-long wording. The check resolves the service from the
                    // MvvmCross container on each call, so it must be registered before any scan
                    // error is shown.
                    if (MvvmCross.Platform.Mvx.Resolve<IDeviceTableService>().ShouldDisplayEmbossedCardMessage(deviceInfo.ModelName))
                    {
                        // Example: a flagged model reporting a paper jam gets the jam text, a
                        // newline, then the embossed-card line, all under the jam title.
                        return this.GetErrorInfo(ScanError.PaperJamOrEmbossedCardError);
                    }
                    else
                    {
                        // Models that are not flagged get the separate jam-or-too-long pair, not
                        // the plain jam message.
                        return this.GetErrorInfo(ScanError.PaperJamOrTooLongError);
                    }

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_PAPER_JAM_WITH_BUS_POWER:
                    // The embossed-card hint takes priority over the bus-power hint. A flagged
                    // model on bus power therefore never sees the bus-power advice.
                    if (MvvmCross.Platform.Mvx.Resolve<IDeviceTableService>().ShouldDisplayEmbossedCardMessage(deviceInfo.ModelName))
                    {
                        return this.GetErrorInfo(ScanError.PaperJamOrEmbossedCardError);
                    }
                    else
                    {
                        // Example: a model that is not flagged, on bus power, gets the jam text, a
                        // newline, then the paper bus-power line.
                        return this.GetErrorInfo(ScanError.PaperJamErrorWithBusPower);
                    }

                // Card-jam codes need no model lookup. These branches do not read deviceInfo or
                // resolve the device table service.
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CARD_JAM:
                    return this.GetErrorInfo(ScanError.CardJamError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CARD_JAM_WITH_BUS_POWER:
                    return this.GetErrorInfo(ScanError.CardJamErrorWithBusPower);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_LID_ACTIVE:
                    // A lid-active report is shown as the cover-open scan error.
                    return this.GetErrorInfo(ScanError.CoverOpenError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_BULKPOW_INSUFFICIENT:
                    // This call leaves out the this. prefix used by its neighbours. Both forms
                    // bind to the same ScanError overload.
                    return GetErrorInfo(ScanError.BulkPowerInsufficient);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CARD_TRAY_CLOSED:
                    return this.GetErrorInfo(ScanError.CardTrayCloseError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CARD_TRAY_OPENED:
                    return this.GetErrorInfo(ScanError.CardTrayOpenError);

                // A full card stacker is reported with the job-cancelled wording; there is no
                // stacker-specific text.
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CC_STACKER_FULL:
                    return this.GetErrorInfo(ScanError.JobCanceledError);

                // デバイス無通信の場合のエラーメッセージは、USB・ネットワーク別で出す
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_DEVICE_CONNECTION:
                    // Any connection type other than USB, including unset values, falls through to
                    // the network wording.
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return this.GetErrorInfo(ScanError.USBDeviceUnreachableError);
                    }
                    else
                    {
                        // The network wording is reached for every interface value other than USB.
                        return this.GetErrorInfo(ScanError.NetworkDeviceUnreachableError);
                    }

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_NO_RESPONSE:
                    // NO_RESPONSE maps to the network-unavailable text, not to either of the
                    // unreachable-device cases above.
                    return this.GetErrorInfo(ScanError.NetworkUnavailableError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CONNECTION_FAILED:
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_DEVICE_BUSY:
                    // A busy device and a failed connection are both reported with the same
                    // connection-failure text.
                    return this.GetErrorInfo(ScanError.ConnectionFailureError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_NO_PAPER:
                    return this.GetErrorInfo(ScanError.NoPaperError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_TIMEOUT:
                    return this.GetErrorInfo(ScanError.TimeoutError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_UNSUPPORTED_PARAMETER:
                    // This code is routed to the push-scan unsupported-parameter text, not to a
                    // ScanError entry.
                    return this.GetErrorInfo(PushScanError.UnsupportedPassed);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_ALLBLANK:
                    // An all-blank scan result has its own resource pair under the SCN_ALLBLANK
                    // keys.
                    return GetErrorInfo(ScanError.AllBlankImageError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_MEMORY_FULL:
                    // IsADS4 models use the alternate memory-full message, and both variants share
                    // the same title.
                    if (MvvmCross.Platform.Mvx.Resolve<IDeviceTableService>().IsADS4(deviceInfo.ModelName))
                        return GetErrorInfo(ScanError.MemoryFullError2);
                    else
                        return GetErrorInfo(ScanError.MemoryFullError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_GENERIC_IMAGE_ERROR:
                    // Through the ScanError overload this ends in the cannot-scan-long-paper
                    // message under the generic scan title.
                    return this.GetErrorInfo(ScanError.GenericImageError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_NOT_CARDDOC:
                    // NOT_CARDDOC maps to the improper-setting message and CARDDOC to the
                    // set-in-both message. Both appear under the generic scan title.
                    return this.GetErrorInfo(ScanError.ImproperSettingError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CARDDOC:
                    return this.GetErrorInfo(ScanError.SettingThroughBothError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_AUTO_CARD_NOT_SENSING:
                    // An automatic mode that senses no card gets the no-card pair. The next code,
                    // where nothing is sensed, gets the auto-scan setting message instead.
                    return this.GetErrorInfo(ScanError.NoCardError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_AUTO_NOT_SENSING:
                    return this.GetErrorInfo(ScanError.ImproperAutoSettingError);

                // A short document uses the same jam-or-too-long text as a paper jam on
                // non-embossed models.
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_SHORT_DOC:
                    return this.GetErrorInfo(ScanError.PaperJamOrTooLongError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_IMPROPER_DUPLEX_DOCSIZE:
                    // An improper duplex document size is shown as the
                    // too-large-document-for-duplex pair.
                    return this.GetErrorInfo(ScanError.TooLargeDocumentForDuplexError);

                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_TOOMUCHDOC_IN_YOUDOU_TRAY:
                    return this.GetErrorInfo(ScanError.TooMuchDocOnYOUDOUTray);
                default:
                    // Unlisted codes go through CAGenericError, which the ScanError overload sends
                    // to its default body, giving the generic scan message and title.
                    return this.GetErrorInfo(ScanError.CAGenericError);
            }
        }

        /// <summary>
        /// This is the capability-query variant of the scan mapping. Only connection-related codes
        /// get specific text; everything else becomes the generic app-capability error, not the
        /// scan generic one.
        /// </summary>
        public ErrorInfo GetScanCapabilityErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // The connection cases copy GetScanErrorInfo exactly, so a connection failure reads
            // the same whether it came from a scan or from a capability query.
            switch (errorCode)
            {
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_CONNECTION_FAILED:
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_DEVICE_BUSY:
                    return this.GetErrorInfo(ScanError.ConnectionFailureError);
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_NO_RESPONSE:
                    return this.GetErrorInfo(ScanError.NetworkUnavailableError);
                case ElravoCoreErrorCode.ADS_DEVICE_SCAN_ERROR_DEVICE_CONNECTION:
                    // deviceInfo and its ConnectionInfo must be non-null for this code. The other
                    // branches never read deviceInfo.
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return this.GetErrorInfo(ScanError.USBDeviceUnreachableError);
                    }
                    // With no else, control reaches this return only when the interface is not
                    // USB.
                    return this.GetErrorInfo(ScanError.NetworkDeviceUnreachableError);
                default:
                    // Paper, card, cover and memory codes that GetScanErrorInfo would name all end
                    // here with the app-capability text.
                    return this.GetErrorInfo(ScanError.AppCapabilityGenericError);
            }
        }

        /// <summary>
        /// The chain is tested top to bottom. Any code it does not list reaches PrintError.Generic,
        /// which GetErrorInfo(PrintError) maps through its default branch to the generic print
        /// text.
        /// </summary>
        public ErrorInfo GetPrintErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Codes with the CA_RESULT_ prefix and codes with the ADS_DEVICE_ERROR_ prefix are
            // mixed in one chain. Every test is an equality on the same value, so at most one
            // branch matches.
            if (errorCode == ElravoCoreErrorCode.CA_RESULT_CONNECTION_FAILED_ERROR)
            { 
                // デバイスと通信できない時のエラー
                return this.GetErrorInfo(PrintError.ConnectionFailureError);
            }
            else if (errorCode == ElravoCoreErrorCode.ADS_DEVICE_ERROR_PAPER_JAM)
            {
                // ペーパージャム
                return this.GetErrorInfo(PrintError.PaperJamError);
            }
            else if (errorCode == ElravoCoreErrorCode.ADS_DEVICE_ERROR_MEMORY_FULL)
            {
                // メモリフル
                return this.GetErrorInfo(PrintError.MemoryFullError);
            }
            else if (errorCode == ElravoCoreErrorCode.ADS_DEVICE_ERROR_LID_ACTIVE)
            {
                // ジョブキャンセル
                return this.GetErrorInfo(PrintError.JobCanceledError);
            }
            else if (errorCode == ElravoCoreErrorCode.CA_RESULT_NO_RESPONSE_ERROR)
            {
                // ネットワークエラー
                return this.GetErrorInfo(PrintError.NetworkUnavailableError);
            }
            else if (errorCode == ElravoCoreErrorCode.CA_RESULT_DEVICE_CONNECTION_ERROR)
            {
                // デバイスとの接続エラー（USB / Network）
                if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                {
                    // USB gets its own wording. Every other interface value is treated as network.
                    return this.GetErrorInfo(PrintError.USBDeviceUnreachableError);
                }
                // Reached only for a device-connection error on an interface other than USB.
                return this.GetErrorInfo(PrintError.NetworkDeviceUnreachableError);
            }

            // Example: a scan code such as ADS_DEVICE_SCAN_ERROR_PAPER_JAM matches nothing in this
            // chain, so it yields the generic print text, not the print paper-jam text.
            return GetErrorInfo(PrintError.Generic);
        }

        /// <summary>
        /// The capability-query variant falls back to the app-capability error rather than the
        /// generic print error.
        /// </summary>
        public ErrorInfo GetPrintCapabilityErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Only three codes are recognized. The paper-jam, memory-full and lid codes that
            // GetPrintErrorInfo handles fall to the capability fallback here.
            if (errorCode == ElravoCoreErrorCode.CA_RESULT_CONNECTION_FAILED_ERROR)
            {
                // デバイスと通信できない時のエラー
                return this.GetErrorInfo(PrintError.ConnectionFailureError);
            }
            else if (errorCode == ElravoCoreErrorCode.CA_RESULT_DEVICE_CONNECTION_ERROR)
            {
                // デバイスとの接続エラー（USB / Network）
                if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                {
                    // As in the other mappers, deviceInfo is read only on this connection branch
                    // and must be non-null for it.
                    return this.GetErrorInfo(PrintError.USBDeviceUnreachableError);
                }
                return this.GetErrorInfo(PrintError.NetworkDeviceUnreachableError);
            }
            else if (errorCode == ElravoCoreErrorCode.CA_RESULT_NO_RESPONSE_ERROR)
            {
                // ネットワークエラー
                return this.GetErrorInfo(PrintError.NetworkUnavailableError);
            }
            // Example: ADS_DEVICE_ERROR_PAPER_JAM yields the app-capability text here but the
            // paper-jam text in GetPrintErrorInfo.
            return GetErrorInfo(PrintError.AppCapabilityGenericError);
        }

        /// <summary>
        /// Disk-full is listed but shares the generic write text, unlike the FileSystemError
        /// overload, which has dedicated disk-full text. The path-not-found case here uses the
        /// non-write directory resources.
        /// </summary>
        public ErrorInfo GetSaveFileToLocalErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo = null)
        {
            // deviceInfo defaults to null and is never read, so callers can leave it out.
            string title = string.Empty;
            string message = string.Empty;
            switch (errorCode)
            {
                // 書き込み先にアクセス権限が無い
                case ElravoCoreErrorCode.FILESYSTEM_ERROR_ERROR_ACCESS_DENIED:
                    // Access-denied and name-too-long use the same _WRITE_ resource pairs as the
                    // FileSystemError overload, so those two cases read the same from either entry
                    // point.
                    title = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE;
                    message = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE;
                    break;

                // パスが長すぎる
                case ElravoCoreErrorCode.FILESYSTEM_ERROR_ERROR_FILE_NAME_TOO_LONG:
                    title = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_TITLE;
                    message = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE;
                    break;

                // パスが存在しない
                case ElravoCoreErrorCode.FILESYSTEM_ERROR_ERROR_PATH_NOT_FOUND:
                    title = Resources.APP_DIRECTORY_NOT_FOUND_ERROR_TITLE;
                    message = Resources.APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE;
                    break;

                // ファイルサイズが4Gを超えている
                case ElravoCoreErrorCode.FILESYSTEM_ERROR_ERROR_FILE_TOO_LARGE:
                    // A file that is too large is shown with the scan unsupported-image-size
                    // resources, whatever was being saved.
                    title = Resources.SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE;
                    message = Resources.SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE;
                    break;

                // ディスクがいっぱい時のエラー
                case ElravoCoreErrorCode.FILESYSTEM_ERROR_ERROR_DISK_FULL:
                default:
                    title = Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                    message = Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// Unlisted cloud codes are shown as an application internal error.
        /// </summary>
        public ErrorInfo GetSaveFileToCloudErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo = null)
        {
            // The switch has a default, so these starting values are always overwritten.
            string title = string.Empty;
            string message = string.Empty;
            switch (errorCode)
            {
                //  アクセストークン取得失敗
                case ElravoCoreErrorCode.NETWORK_ERROR_REQUEST_FAILED:
                    // A failed request is shown as a general communication error, not as an
                    // authentication error.
                    title = Resources.APP_COMMUNICATION_ERROR_TITLE;
                    message = Resources.APP_COMMUNICATION_ERROR_MESSAGE;
                    break;

                // プロキシ認証失敗
                case ElravoCoreErrorCode.NETWORK_ERROR_CLIENT:
                // A generic client network error is reported with the proxy-authentication
                // wording.
                case ElravoCoreErrorCode.NETWORK_ERROR_PROXY_AUTH_FAILURE:
                    // Two different codes reach this pair, so the dialog cannot tell a proxy
                    // authentication failure from a generic client error.
                    title = Resources.APP_PROXY_AUTHENTICATION_ERROR_TITLE;
                    message = Resources.APP_PROXY_AUTHENTICATION_ERROR_MESSAGE;
                    break;

                // 認証エラーが発生するパターン(Authenticate.cs)
                case ElravoCoreErrorCode.NETWORK_ERROR_AUTHENTICATE:
                    // NETWORK_ERROR_AUTHENTICATE and NETWORK_ERROR_Sharepoint_AUTH produce
                    // identical authentication text.
                    title = Resources.APP_AUTHENTICATION_ERROR_TITLE;
                    message = Resources.APP_AUTHENTICATION_ERROR_MESSAGE;
                    break;

                // (CloudStorage) コネクションエラー
                case ElravoCoreErrorCode.NETWORK_ERROR_CloudStorage_CONNECTION:
                    title = Resources.APP_SERVER_ACCESS_ERROR_TITLE;
                    message = Resources.APP_SERVER_ACCESS_ERROR_MESSAGE;
                    // The server-access message spans two resource lines joined by a newline.
                    message = message + Environment.NewLine + Resources.APP_SERVER_ACCESS_ERROR_MESSAGE_2;
                    break;

                // (CloudStorage) クライアントトラフィックエラー
                case ElravoCoreErrorCode.NETWORK_ERROR_CloudStorage_CLIENTTRAFFIC:                 // サーバーストレージ容量オーバー
                    // Client-traffic errors are shown with the not-enough-capacity pair.
                    title = Resources.APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE;
                    message = Resources.APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE;
                    break;

                // (Sharepoint) 認証要求エラー
                case ElravoCoreErrorCode.NETWORK_ERROR_Sharepoint_AUTH:
                    title = Resources.APP_AUTHENTICATION_ERROR_TITLE;
                    message = Resources.APP_AUTHENTICATION_ERROR_MESSAGE;
                    break;

                // (Sharepoint) ファイルOverサイズエラー
                case ElravoCoreErrorCode.NETWORK_ERROR_Sharepoint_OVERFILESIZE:
                    // This is the same file-size pair that GetSharePointError uses for
                    // NETWORK_ERROR_Sharepoint_UPLOAD_OVERFILESIZE.
                    title = Resources.APP_FILE_SIZE_TOOLARGE_ERROR_TITLE;
                    message = Resources.APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE;
                    break;

                // ユーザーが認証をキャンセルした時
                case ElravoCoreErrorCode.NETMAN_ERROR_AUTHORIZATION_CANCELLED:
                    // A cancelled authorization still produces a titled dialog with its own cancel
                    // message.
                    title = Resources.APP_AUTH_CANCEL_TITLE;
                    message = Resources.APP_AUTH_CANCEL_MESSAGE;
                    break;

                default:
                    title = Resources.APP_APPLICATION_INTERNAL_ERROR_TITLE;
                    message = Resources.APP_APPLICATION_INTERNAL_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// For unlisted codes, isUpload picks between the upload-failure title and the
        /// connection-verification title, and both share one generic message.
        /// </summary>
        public ErrorInfo GetSharePointError(ElravoCoreErrorCode errorCode,bool isUpload, DeviceInfoCapability deviceInfo = null)
        {
            // deviceInfo is optional and never read. Only errorCode and isUpload shape the result.
            string title = string.Empty;
            string message = string.Empty;
            switch (errorCode)
            {
                case ElravoCoreErrorCode.NETWORK_ERROR_Sharepoint_FILENAMEDUPLICATION:
                    title = Resources.APP_UPLOAD_DUPLICATE_FILENAME_ERROR_TITLE;
                    message = Resources.APP_UPLOAD_DUPLICATE_FILENAME_ERROR_MESSGE;
                    break;
                case ElravoCoreErrorCode.NETWORK_ERROR_Sharepoint_UPLOAD_OVERFILESIZE:
                    // This upload over-size code is a different enum value from the one in the
                    // cloud mapper, yet both show the same file-size pair.
                    title = Resources.APP_FILE_SIZE_TOOLARGE_ERROR_TITLE;
                    message = Resources.APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE;
                    break;
                case ElravoCoreErrorCode.NETWORK_ERROR_Sharepoint_EMPTYURL:
                    title = Resources.APP_SHAREPOINT_EMPTY_URL_ERROR_TITLE;
                    message = Resources.APP_SHAREPOINT_EMPTY_URL_ERROR_MESSAGE;
                    break;
                default:
                    // isUpload is read only on this branch. The three listed codes give the same
                    // title whichever value is passed.
                    title = isUpload ? Resources.APP_SHAREPOINT_UPLOAD_ERROR_TITLE : Resources.APP_SHAREPOINT_VERIFYCONNECTION_ERROR_TITLE;
                    message = Resources.APP_SHAREPOINT_GENERIC_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// Only APP_NOT_EXISTS gets the not-exists pair, the same pair GetAppNotExistsError
        /// returns. Every other code shows the launch-other-app failure text.
        /// </summary>
        public ErrorInfo GetOpenByApplicationErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo = null)
        {
            string title = string.Empty;
            string message = string.Empty;

            // アプリが無い時
            if (errorCode == ElravoCoreErrorCode.APPCONTROL_OPEN_BY_APP_ERROR_APP_NOT_EXISTS)
            {
                title = Resources.APP_APPLICATION_NOT_EXISTS_ERROR_TITLE;
                message = Resources.APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE;
            }
            else
            {
                // Appcontrolが失敗した時
                title = Resources.APP_LAUNCH_OTHER_APP_TITLE;
                message = Resources.APP_LAUNCH_OTHER_APP_MESSAGE;
            }

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// errorCode is not inspected; every code yields the mailer-launch failure text.
        /// </summary>
        public ErrorInfo GetSendEmailErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo = null)
        {
            // Both empty starting values are overwritten straight away, so the result never has
            // blank fields and errorCode and deviceInfo are not read.
            var title = string.Empty;
            var message = string.Empty;

            // メール送信失敗
            title = Resources.APP_LAUNCH_MAILER_ERROR_TITLE;
            message = Resources.APP_LAUNCH_MAILER_ERROR_MESSAGE;

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// Returns the same mailer-launch pair as GetSendEmailErrorInfo without needing a code.
        /// </summary>
        public ErrorInfo GetSendEmailGenericErrorInfo()
        {
            // メール送信失敗
            var title = Resources.APP_LAUNCH_MAILER_ERROR_TITLE;
            var message = Resources.APP_LAUNCH_MAILER_ERROR_MESSAGE;

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// Strings are fetched by key through the supplied display-string service rather than from
        /// Resources. A mode other than Create or Edit returns all-empty fields.
        /// </summary>
        public ConfirmDialogErrorInfo GetWorkflowConfirmDialogErrorInfo(WorkflowMode workflowMode, IDisplayStringService displayStringService)
        {
            // Create and Edit share the title key and differ in the message, exit and cancel keys,
            // which are passed in that order after the title. displayStringService is dereferenced
            // only in these two cases.
            switch (workflowMode)
            {
                case WorkflowMode.Create:
                    return new ConfirmDialogErrorInfo(displayStringService.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE"),
                        displayStringService.GetString("WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE"),
                        displayStringService.GetString("WFL_CREATE_EXIT_FUNCTION"),
                        displayStringService.GetString("WFL_CREATE_CANCEL_FUNCTION"));
                case WorkflowMode.Edit:
                    return new ConfirmDialogErrorInfo(displayStringService.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE"),
                        displayStringService.GetString("WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE"),
                        displayStringService.GetString("WFL_EDIT_EXIT_FUNCTION"),
                        displayStringService.GetString("WFL_EDIT_CANCEL_FUNCTION"));
                default:
                    // The fallback does not touch displayStringService, so a null service is
                    // tolerated only for modes other than Create and Edit.
                    return new ConfirmDialogErrorInfo(string.Empty, string.Empty, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// This overload is keyed on FileSystemError rather than on a core code. Each listed value
        /// has its own pair, and the directory case uses the _WRITE_ keys.
        /// </summary>
        public ErrorInfo GetSaveFileToLocalErrorInfo(FileSystemError fileSystemError)
        {
            string title = string.Empty;
            string message = string.Empty;

            switch (fileSystemError)
            {
                // 書き込み先にアクセス権限が無い
                case FileSystemError.AccessDenied:
                    title = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE;
                    message = Resources.APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE;
                    break;

                // パスが長すぎる
                case FileSystemError.FileNameToolLong:
                    title = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_TITLE;
                    message = Resources.APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE;
                    break;

                // パスが存在しない
                case FileSystemError.PathNotFound:
                    // These are the write-specific directory-not-found keys, unlike the plain
                    // directory keys in the core-code overload.
                    title = Resources.APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE;
                    message = Resources.APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE;
                    break;
                
                // ディスクがいっぱい時のエラー
                case FileSystemError.DiskFull:
                    // Disk-full has dedicated write text here, while unlisted values get the
                    // generic write pair.
                    title = Resources.APP_DISK_FULL_WRITE_ERROR_TITLE;
                    message = Resources.APP_DISK_FULL_WRITE_ERROR_MESSAGE;
                    break;

                // ファイルサイズが4Gを超えている
                case FileSystemError.FileTooLarge:
                    title = Resources.SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE;
                    message = Resources.SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE;
                    break;

                default:
                    title = Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                    message = Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// The title is always the export-workflow title. Only the message varies, and unlisted
        /// errors get the generic export message.
        /// </summary>
        public ErrorInfo GetSaveExportFileErrorInfo(FileSystemError fileSystemError)
        {
            // The title is fixed before the switch, so only the message changes. DiskFull and
            // FileTooLarge have no export case and get the generic export message.
            var title = Resources.APP_EXPORT_WORKFLOW_ERROR_TITLE;
            var message = string.Empty;

            switch (fileSystemError)
            {
                // アクセス権限無し
                case FileSystemError.AccessDenied:
                    message = Resources.APP_ACCESS_UNAUTHORIZED_EXPORT_ERROR_MESSAGE;
                    break;

                // パスが長すぎる
                case FileSystemError.FileNameToolLong:
                    message = Resources.APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE;
                    break;

                // パス不明
                case FileSystemError.PathNotFound:
                    message = Resources.APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE;
                    break;
                
                default:
                    message = Resources.APP_GENERIC_EXPORT_ERROR_MESSAGE;
                    break;
            }

            // Positional arguments are message first, then title, matching the named form used
            // elsewhere.
            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Fixed text for a zero copy count. It takes no input.
        /// </summary>
        public ErrorInfo GetNumberOfCopiesIsZeroErrorInfo()
        {
            var message = Resources.PRT_EMPTY_COPIES_ERROR_MESSAGE;
            var title = Resources.PRT_EMPTY_COPIES_ERROR_TITLE;
            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Returns a bare string, not an ErrorInfo, so it carries no title.
        /// </summary>
        public string GetNoDocumentSelectedMessage()
        {
            return Resources.PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE;
        }

        #endregion

        /// <summary>
        /// Only GenericException is mapped, to the generic write text. Other values return empty
        /// strings.
        /// </summary>
        public ErrorInfo GetErrorInfo(ScanActionError scanActionError)
        {
            // The one mapped value uses the generic write pair, the same pair the save-to-local
            // defaults return.
            string message = string.Empty;
            string title = string.Empty;

            switch (scanActionError)
            {
                case ScanActionError.GenericException:
                    title = Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                    message = Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// Only UnsupportedPassed is mapped. Other values return empty strings.
        /// </summary>
        public ErrorInfo GetErrorInfo(PushScanError pushScanError)
        {
            // GetScanErrorInfo reaches this overload for
            // ADS_DEVICE_SCAN_ERROR_UNSUPPORTED_PARAMETER, and
            // GetPushScanUnsupportedParameterPassed returns the same pair directly.
            string message = string.Empty;
            string title = string.Empty;

            switch (pushScanError)
            {
                case PushScanError.UnsupportedPassed:
                    title = Resources.SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_TITLE;
                    message = Resources.SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_MESSAGE;
                    break;
            }

            return new ErrorInfo(message: message, name: title);
        }

        /// <summary>
        /// Builds the exclusive-setting dialog. The combined list text is inserted as argument {0}
        /// of the localized format string, so that resource must keep a {0} placeholder or
        /// string.Format will throw or drop the list.
        /// </summary>
        public ErrorInfo GetExclusivePrintSettingErrorInfo(IEnumerable<IEnumerable<KeyValuePair<string, string>>> invalidSettingCombinationList)
        {
            var name = Resources.SCN_SETTING_VALIDATION_TITLE;
            var message = GetInvalidSettingCombinationListString(invalidSettingCombinationList);
            // Example: two combinations give a two-line bullet list that replaces {0} in the
            // exclusive-setting format. The title comes from a scan validation resource although
            // the message key is a print one.
            return new ErrorInfo(string.Format(Resources.PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE, message), name);
        }

        public ErrorInfo GetPushScanSettingErrorInfo()
        {
            // Fixed pair with no input, built with positional arguments in message-then-title
            // order.
            return new ErrorInfo(Resources.SCN_PUSH_SCAN_SETTING_ERROR_MESSAGE, Resources.SCN_PUSH_SCAN_SETTING_ERROR_TITLE);
        }

        public ErrorInfo GetPushScanSettingDenyClosingErrorInfo()
        {
            // Fixed pair for the deny-closing case of the push-scan settings. Nothing is read from
            // the caller.
            return new ErrorInfo(Resources.SCN_DENY_CLOSING_ERROR_MESSAGE, Resources.SCN_DENY_CLOSING_ERROR_TITLE);
        }

        public Core.Services.ErrorInfo GetAppNotExistsError()
        {
            // Returns the same pair that GetOpenByApplicationErrorInfo gives for APP_NOT_EXISTS.
            return new ErrorInfo(Resources.APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE, Resources.APP_APPLICATION_NOT_EXISTS_ERROR_TITLE);
        }

        public Core.Services.ErrorInfo GetPushScanUnsupportedParameterPassed()
        {
            // Returns the same pair as GetErrorInfo(PushScanError.UnsupportedPassed), without a
            // switch.
            return new ErrorInfo(Resources.SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_MESSAGE, Resources.SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_TITLE);
        }

        /// <summary>
        /// Any error type besides the two password cases is shown as an invalid page-count error.
        /// </summary>
        public ErrorInfo GetOptionSettingError(OptionSettingViewModelBase.OptionSettingErrorType errorType)
        {
            switch (errorType)
            {
                // Password maps to the empty-password pair and ConfirmPassword to the mismatch
                // pair.
                case OptionSettingViewModelBase.OptionSettingErrorType.Password:
                    return new ErrorInfo(Resources.APP_PASSWORD_EMPTY_ERROR_MESSAGE, Resources.APP_PASSWORD_EMPTY_ERROR_TITLE);
                case OptionSettingViewModelBase.OptionSettingErrorType.ConfirmPassword:
                    return new ErrorInfo(Resources.APP_PASSWORD_MISMATCH_ERROR_MESSAGE, Resources.APP_PASSWORD_MISMATCH_ERROR_TITLE);
                default:
                    return new ErrorInfo(Resources.APP_PAGESCOUNT_INVALID_MESSAGE, Resources.APP_PAGESCOUNT_INVALID_TITLE);
            }
        }

        /// <summary>
        /// The outer sequence is walked once by Select and Aggregate, and each inner list is walked
        /// once by GetInvalidSettingCombinationString.
        /// </summary>
        private string GetInvalidSettingCombinationListString(IEnumerable<IEnumerable<KeyValuePair<string, string>>> invalidSettingCombinationList)
        {
            // Joins one bullet line per invalid combination, separated by Environment.NewLine.
            // Aggregate without a seed throws InvalidOperationException when the list is empty, so
            // callers must pass at least one combination. Two entries give "- A: 1, B: 2" and "-
            // C: 3" on separate lines.
            return invalidSettingCombinationList.Select(e => string.Format("- {0}", GetInvalidSettingCombinationString(e)))
                                                .Aggregate((now, next) => string.Format("{0}{1}{2}", now, Environment.NewLine, next));
        }

        private string GetInvalidSettingCombinationString(IEnumerable<KeyValuePair<string, string>> kvList)
        {
            // Renders one combination as "key: value" pairs joined by ", ", for example "Color:
            // Mono, Duplex: On". An empty inner list throws for the same seedless Aggregate
            // reason, so every combination needs at least one pair.
            return kvList.Select(kv => string.Format("{0}: {1}", kv.Key, kv.Value))
                            .Aggregate((now, next) => string.Format("{0}, {1}", now, next));
        }
            // The members below are called through IErrorMessageService and were missing from this class: each gives the
        // title and message of its job's failure from the app's resource keys.
        public ErrorInfo FirmwareUpdateErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // errorCode and deviceInfo are not read. Every call gets the same firmware-update
            // pair.
            return new ErrorInfo(message: Resources.APP_FIRMWARE_UPDATE_ERROR_MESSAGE, name: Resources.APP_FIRMWARE_UPDATE_ERROR_TITLE);
        }

        public ErrorInfo GetMetadataAreaSpecifyingErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Delegates to GetScanErrorInfo, so these errors get the full scan mapping, including
            // its device-table lookups and its need for a non-null deviceInfo on those branches.
            return GetScanErrorInfo(errorCode, deviceInfo);
        }

        public ErrorInfo GetSaveFileToFTPServerErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Fixed text whatever the code: the title is the scan-to-FTP resource and the message
            // is the first FTP connect line.
            return new ErrorInfo(message: Resources.APP_FTP_CONNECT_ERROR_MESSAGE1, name: Resources.SCN_SCAN_TO_FTP_SERVER);
        }

        public ErrorInfo GetSaveFileToSharePointOnlineErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Forwards with isUpload set to true, so unlisted codes get the SharePoint upload
            // title and the generic SharePoint message.
            return GetSharePointError(errorCode, true, deviceInfo);
        }

        public ErrorInfo GetSendToEmailErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // The email connect message is paired with the mailer-launch title. The code and
            // device are not read.
            return new ErrorInfo(message: Resources.APP_EMAIL_CONNECT_ERROR_MESSAGE, name: Resources.APP_LAUNCH_MAILER_ERROR_TITLE);
        }

        public ErrorInfo GetSeparationSettingErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Fixed separation-condition pair. Neither argument affects the result.
            return new ErrorInfo(message: Resources.SCN_SEPARATION_CONDITION_ERROR_MESSAGE, name: Resources.SCN_SEPARATION_CONDITION_ERROR_TITLE);
        }

        public ErrorInfo GetSetupServiceErrorInfo(string errorCode, bool isLedModel, IDisplayStringService displayStringService,
            DeviceInfoCapability.Types.BolAuthPanelType bolAuthPanelType = DeviceInfoCapability.Types.BolAuthPanelType.UNKNOWN_PANEL, bool isELLELLeOneLineModel = false)
        {
            // None of the parameters are read, including the display-string service and the panel
            // and model flags, so the result is always the same pair.
            return new ErrorInfo(message: Resources.APP_BOC_BOL_ERROR_MESSAGE, name: Resources.APP_BOC_BOL_ERROR_TITLE);
        }
    }
}
