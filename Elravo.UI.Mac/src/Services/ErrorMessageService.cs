/*
 * Maps error values from the print, scan, copy, file, cloud, workflow, device-setup, push-scan and
 * option-setting flows to user-facing text drawn from the OEM string resources. The text is
 * returned as an ErrorInfo pair, or as a ConfirmDialogErrorInfo with button captions for the
 * workflow exit prompt. The GetErrorInfo overloads that take a feature enum hold the text tables.
 * The ElravoCoreErrorCode translators for scan and print turn a core code into one of those enums,
 * checking the device's model name or connection interface where the wording depends on hardware,
 * and then delegate, so each wording lives in one place. The class has no fields, so calls can
 * come in any order, and each call reads resources and, in a few branches, creates a helper
 * service for that call only. Most switches fall to a generic default for values they don't list,
 * but several methods return empty title and message for unlisted values.
 */
namespace Elravo.UI.Mac.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Elravo.Common.Descriptor.Device;
    using Elravo.Common.Descriptor.Element;
    using Elravo.UI.Core.DisplayObjects;
    using Elravo.UI.Core.Services;
    using Elravo.UI.Core.ValueObjects;
    using Elravo.UI.Core.ViewModels.OptionSettingDialog;

    using Elravo.Common.Error;
    using Elravo.UI.Resources.PCL.OEM.Strings;
    using static Elravo.Common.Error.ElravoCoreErrorCode;

    /// <summary>
    /// Service for creating user and workflow error messages
    /// </summary>
    public class ErrorMessageService : IErrorMessageService
    {
        /// <summary>
        /// Gets the error information (title, message) for Print Preview
        /// </summary>
        /// <param name="printPreviewError">The error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(PrintPreviewError printPreviewError)
        {
            // Both strings start empty, so any PrintPreviewError other than
            // ErrorPrintPreviewOthers returns an ErrorInfo whose title and message are both empty
            // strings; only that one value gets the generic preview text.
            var message = string.Empty;
            var title = string.Empty;

            if (printPreviewError == PrintPreviewError.ErrorPrintPreviewOthers)
            {
                title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE;
                message =
                    global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE;
            }

            // The ErrorInfo constructor takes the message first and the title second. Every
            // construction in this class keeps that order, so swapping the arguments would put the
            // heading text in the dialog body and the body text in the heading.
            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for Print
        /// </summary>
        /// <param name="printError">The error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(PrintError printError)
        {
            // Every PrintError value ends up with non-generic or generic text. Values with no
            // case, including PrintError.Others passed by GetPrintErrorInfo, reach the default
            // below.
            var message = string.Empty;
            var title = string.Empty;

            switch (printError)
            {
                // The PaperJam and PrintLowMemory resource pairs are also returned by
                // GetCopyErrorInfo for CopyPaperJamError and CopyMemoryFullError. Editing these
                // resources therefore changes the copy dialogs as well as the print ones.
                case PrintError.PaperJam:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_PAPER_JAM_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_PAPER_JAM_ERROR_MESSAGE;
                    break;
                case PrintError.PrintLowMemory:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_MEMORY_FULL_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_MEMORY_FULL_ERROR_MESSAGE;
                    break;
                // Canceled is reported through the same ErrorInfo shape as real failures. The
                // caller decides whether a cancel is shown at all; this method only supplies the
                // cancel wording.
                case PrintError.Canceled:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_JOB_CANCELED_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_JOB_CANCELED_ERROR_MESSAGE;
                    break;
                case PrintError.ConnectionFailure:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_CONNECTION_FAILURE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_CONNECTION_FAILURE_ERROR_MESSAGE;
                    break;
                case PrintError.NetworkUnavailable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_NETWORK_UNAVAILABLE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE;
                    break;
                // The USB and network unreachable variants are not chosen here. GetPrintErrorInfo
                // and GetPrintCapabilityErrorInfo pick one by reading the device's connection
                // interface, and then call this overload with the chosen value.
                case PrintError.USBDeviceUnreachable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_USB_DEVICE_UNREACHABLE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case PrintError.NetworkDeviceUnreachable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                // CapabilityOthers uses the APP_ capability pair shared with
                // ScanError.CapabilityOthers, not a PRT_ pair. GetPrintCapabilityErrorInfo
                // produces this value for most capability-query failures.
                case PrintError.CapabilityOthers:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_CAPABILITY_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_CAPABILITY_GENERIC_ERROR_MESSAGE;
                    break;
                // The fallback for any value not listed above, so adding a new PrintError without
                // a case still shows the generic print error rather than empty text.
                default:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_GENERIC_PRINT_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_GENERIC_PRINT_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for Scan
        /// </summary>
        /// <param name="scanError">The error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(ScanError scanError)
        {
            // Several scan cases build the message by joining two resources with
            // Environment.NewLine, which is a single LF on macOS. The second sentence therefore
            // appears on its own line in the dialog.
            var message = string.Empty;
            var title = string.Empty;

            switch (scanError)
            {
                // The three paper-jam variants share one title and one base message. The bus-power
                // and embossed-card variants only add a second line to that base message.
                case ScanError.PaperJam:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PAPER_JAM_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PAPER_JAM_ERROR_MESSAGE;
                    break;
                // Example: for PaperJamWithBusPowerDevice the message is
                // SCN_SCAN_PAPER_JAM_ERROR_MESSAGE, a newline, then
                // SCN_SCAN_PAPER_USING_BUSPOWER_MESSAGE. The title is the same as for a plain
                // PaperJam.
                case ScanError.PaperJamWithBusPowerDevice:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PAPER_JAM_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PAPER_JAM_ERROR_MESSAGE +
                              Environment.NewLine +
                              global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                                  .SCN_SCAN_PAPER_USING_BUSPOWER_MESSAGE;
                    break;
                // GetScanErrorInfo selects this variant when the device table flags the model, for
                // both the plain and the OTG jam codes. In that case it takes priority over the
                // bus-power variant.
                case ScanError.PaperJamWithLimitedEmbossedCardSupportedDevice:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PAPER_JAM_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_PAPER_JAM_ERROR_MESSAGE +
                              Environment.NewLine +
                              global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                                  .SCN_SCAN_EMBOSSED_CARD_MESSAGE;
                    break;
                // The card-slot jams follow the same pattern as the paper jams. They have their
                // own title and base message, and the bus-power variant appends a separate card
                // bus-power line.
                case ScanError.JamInCardSlot:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_CARD_JAM_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_CARD_JAM_ERROR_MESSAGE;
                    break;
                case ScanError.JamInCardSlotWithBusPowerDevice:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_CARD_JAM_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_CARD_JAM_ERROR_MESSAGE +
                              Environment.NewLine +
                              global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                                  .SCN_SCAN_CARD_USING_BUSPOWER_MESSAGE;
                    break;
                case ScanError.Canceled:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_JOB_CANCELED_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_JOB_CANCELED_ERROR_MESSAGE;
                    break;
                case ScanError.ConnectionFailure:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_CONNECTION_FAILURE_ERROR_TITLE;
                    message =
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_CONNECTION_FAILURE_ERROR_MESSAGE;
                    break;
                case ScanError.NetworkUnavailable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_NETWORK_UNAVAILABLE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_NETWORK_UNAVAILABLE_ERROR_MESSAGE;
                    break;
                // As in the print overload, the choice between the USB and network unreachable
                // values is made by the translators from the connection interface. This overload
                // only holds the text.
                case ScanError.USBDeviceUnreachable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case ScanError.NetworkDeviceUnreachable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case ScanError.NoPaper:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_NO_PAPER_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_NO_PAPER_ERROR_MESSAGE;
                    break;
                case ScanError.Timeout:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_TIMEOUT_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_TIMEOUT_ERROR_MESSAGE;
                    break;
                // GetScanCapabilityErrorInfo returns this shared APP_ capability pair for every
                // core code that is not connection-related.
                case ScanError.CapabilityOthers:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_CAPABILITY_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_CAPABILITY_GENERIC_ERROR_MESSAGE;
                    break;
                case ScanError.AllPagesBlank:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_ALLBLANK_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_ALLBLANK_ERROR_MESSAGE;
                    break;
                // Only the title is scan-specific here. The message is the print memory-full
                // resource, the same one shown for PrintError.PrintLowMemory and
                // CopyMemoryFullError, so changing it affects all three.
                case ScanError.LowMemory:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_MEMORY_FULL_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_MEMORY_FULL_ERROR_MESSAGE;
                    break;
                // From here several cases reuse the generic scan title and vary only the message.
                // Long paper, wrong switch, paper in both feeders, auto-start mode, overload and
                // account lock cannot be told apart by the dialog heading alone.
                case ScanError.PaperJamOrTooLong:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_CANNOT_SCAN_LONGPAPER;
                    break;
                case ScanError.WrongSwitch:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_WRONG_SWITCH_ERROR;
                    break;
                case ScanError.InsertPaperIntoBoth:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SET_IN_BOTH_ERROR;
                    break;
                case ScanError.NoCardInCardSlot:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_NO_CARD_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_NO_CARD_ERROR_MESSAGE;
                    break;
                case ScanError.DeviceInAutoStartScanMode:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    message =
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SET_AUTOSCAN_ERROR_MESSAGE;
                    break;
                // This pair is reached from three core codes in GetScanErrorInfo:
                // DualInterfacePaperJamError, and PaperJamError or AlreadyBeginningScanJamError
                // when the model is not flagged for the embossed-card note.
                case ScanError.PaperJamAutoScanDual:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_SCAN_PAPER_JAM_OR_TOOLONG_ERROR_MESSAGE;
                    break;
                case ScanError.TooLargeDocumentForDuplex:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_MESSAGE;
                    break;
                case ScanError.CardTrayClose:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_CARDTRAY_CLOSE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_CARDTRAY_CLOSE_ERROR_MESSAGE;
                    break;
                case ScanError.CardTrayOpen:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_CARDTRAY_OPEN_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_CARDTRAY_OPEN_ERROR_MESSAGE;
                    break;
                case ScanError.FBCoverOpen:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_COVER_OPEN_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_COVER_OPEN_ERROR_MESSAGE;
                    break;
                // PaperJamLowCurrent shows the battery insufficient-current pair rather than any
                // paper-jam text. The jam is reported by its power cause.
                case ScanError.PaperJamLowCurrent:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_BATTERY_INSUFFICIENT_CURRENT_ERROR_MESSAGE;
                    break;
                case ScanError.OverLoaded:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_TOOMUCHDOC_IN_YOUDOU_TRAY_ERROR_MESSAGE;
                    break;
                case ScanError.LockUserAuthentication:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SECURESCAN_ACCOUNTLOCK_ERROR;
                    break;
                // This branch covers ScanError.Others, which GetScanErrorInfo passes for any core
                // code it does not list. It also covers any ScanError value added later without
                // its own case.
                default:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SCAN_GENERIC_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for document errors
        /// </summary>
        /// <param name="documentError">The document name error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(DocumentError documentError)
        {
            // Both locals are declared without initial values. Every switch branch, including
            // default, assigns both, and the compiler's definite-assignment check forces any new
            // case to do the same before the return can compile.
            string message;
            string title;

            // PasswordLockedFile and PasswordIsInvalid share the protected-document text.
            // Every other value, including values added later, shows the open-error text.
            switch (documentError)
            {
                // PrintRestricted is the only value with its own restricted-document pair. It is
                // kept separate from the protected-document pair used for the password cases.
                case DocumentError.PrintRestricted:
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE;
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE;
                    break;

                case DocumentError.PasswordLockedFile:
                case DocumentError.PasswordIsInvalid:
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE;
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_DOCUMENT_PROTECTED_ERROR_TITLE;
                    break;

                default:
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .PRT_DOCUMENT_OPEN_ERROR_MESSAGE;
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_DOCUMENT_OPEN_ERROR_TITLE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for drive errors
        /// </summary>
        /// <param name="driveError">The drive error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(DriveError driveError)
        {
            // The drive-not-ready title is used for every DriveError value. Only DriveNotFound
            // also gets a message; any other value returns that title with an empty body.
            var title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_DRIVE_NOT_READY_ERROR_TITLE;
            string message;

            if (driveError == DriveError.DriveNotFound)
            {
                message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_DRIVE_NOT_READY_ERROR_MESSAGE;
            }
            else
            {
                message = string.Empty;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for export file name errors
        /// </summary>
        /// <param name="fileNameError">The file name error</param>
        /// <param name="additionalInvalidChars">The additional invalid char which should check</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(FileNameError fileNameError, Func<char[]> additionalInvalidChars)
        {
            // The title stays empty for every FileNameError value, so callers receive only a
            // message. That suits an inline guide text rather than a titled dialog.
            var title = string.Empty;
            string message;

            switch (fileNameError)
            {
                // An empty name gets the plain input guide, with no character list appended.
                case FileNameError.EmptyFileName:
                    {
                        message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .SCN_GUIDE_INPUT_FILE_MESSAGE;
                    }

                    break;
                case FileNameError.InvalidFileName:
                    {
                        // The message is the unusable-character guide, one space, then the
                        // forbidden characters themselves. Example: if the resource holds x and y
                        // and the delegate returns y and z, the message ends in the guide, a
                        // space, then x, y and z, with y appearing only once.
                        message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                                      .SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE +
                                  " ";
                        var invalidChars = new List<char>();
                        // The OEM resource string is split into characters one by one, so every
                        // character in it, including any space or punctuation, is listed as
                        // forbidden. No separators are expected or removed.
                        invalidChars.AddRange(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .APP_UNUSABLE_CHARACTER_MAC.ToCharArray());
                        // The delegate is optional. It is invoked once, and only for
                        // InvalidFileName. Its array must not be null, because List.AddRange
                        // throws ArgumentNullException on a null collection.
                        if (additionalInvalidChars != null)
                        {
                            invalidChars.AddRange(additionalInvalidChars.Invoke());
                        }

                        // Distinct removes characters that appear both in the resource and in the
                        // delegate's array, so each forbidden character is shown once. The
                        // characters are appended with no separator between them.
                        message += new string(invalidChars.Distinct().ToArray());
                    }

                    break;
                // Any other FileNameError value returns an empty message with the empty title.
                default:
                    message = string.Empty;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for search device
        /// </summary>
        /// <param name="connectionType">The connection type</param>
        /// <param name="deviceSearchError">The search device error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(ConnectionType connectionType, DeviceSearchError deviceSearchError)
        {
            // Only Network and USB produce text; any other ConnectionType returns empty title and
            // message. deviceSearchError is not read, so the wording depends on the connection
            // type alone.
            var title = string.Empty;
            var message = string.Empty;

            if (connectionType == ConnectionType.Network)
            {
                title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE;
                message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                    .DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE;
            }
            else if (connectionType == ConnectionType.USB)
            {
                title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE;
                message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for workflow name errors
        /// </summary>
        /// <param name="workflowNameError">The workflow name error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(WorkflowNameError workflowNameError)
        {
            // Builds the same kind of guide-plus-characters text as FileNameError.InvalidFileName,
            // but with the workflow guide and without caller-supplied characters or duplicate
            // removal. The resource string is appended as it stands.
            var title = string.Empty;
            string message;

            // Only InvalidWorkflowName produces a message. Every other value yields an empty
            // message, and the title is empty in all cases.
            if (workflowNameError == WorkflowNameError.InvalidWorkflowName)
            {
                message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                              .WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE +
                          " " + global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_UNUSABLE_CHARACTER_MAC;
            }
            else
            {
                message = string.Empty;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for Workflow errors
        /// </summary>
        /// <param name="workflowError">The Workflow error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(WorkflowError workflowError)
        {
            // This switch has no default branch. Any value other than Unreadable,
            // SaveWorkflowSetting and DeleteWorkflow keeps both starting empty strings.
            var title = string.Empty;
            var message = string.Empty;

            switch (workflowError)
            {
                case WorkflowError.Unreadable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_READ_WORKFLOW_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_READ_WORKFLOW_ERROR_MESSAGE;
                    break;
                case WorkflowError.SaveWorkflowSetting:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_SAVE_WORKFLOW_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_SAVE_WORKFLOW_ERROR_MESSAGE;
                    break;
                case WorkflowError.DeleteWorkflow:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_DELETE_WORKFLOW_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_DELETE_WORKFLOW_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for Setup errors
        /// </summary>
        /// <param name="setupError">The Setup error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetErrorInfo(SetupError setupError)
        {
            // Unlike the workflow overload, every unlisted SetupError falls to the generic device
            // pair. Callers get device text for new values rather than empty strings.
            var title = string.Empty;
            var message = string.Empty;

            switch (setupError)
            {
                case SetupError.DeviceUnreachable:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE;
                    break;
                case SetupError.CancelUAC:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_CANCEL_UAC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_CANCEL_UAC_ERROR_MESSAGE;
                    break;
                // DriverInstallConfirmation is a confirmation prompt carried in the same ErrorInfo
                // shape. It uses the DEV_SETUP_DEVICE_CONFIRMATION title and message resources
                // rather than an _ERROR_ pair.
                case SetupError.DriverInstallConfirmation:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_SETUP_DEVICE_CONFIRMATION_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE;
                    break;
                default:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_GENERIC_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.DEV_GENERIC_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for copy
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <param name="deviceInfo">The device info</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetCopyErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // deviceInfo is accepted but not read, so the text depends on errorCode alone. The
            // bare case labels are ElravoCoreErrorCode constants, made available without
            // qualification by the using static directive.
            var title = string.Empty;
            var message = string.Empty;
            switch (errorCode)
            {
                case CopyNoPaperError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_NO_PAPER_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_NO_PAPER_ERROR_MESSAGE;
                    break;
                // Copy jams and copy memory-full reuse the print resource pairs rather than CPY_
                // pairs. The wording is therefore identical to the print dialogs.
                case CopyPaperJamError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_PAPER_JAM_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_PAPER_JAM_ERROR_MESSAGE;
                    break;
                case CopyMemoryFullError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_MEMORY_FULL_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_MEMORY_FULL_ERROR_MESSAGE;
                    break;
                // NoCopyError maps to the copy cover-open pair.
                case NoCopyError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_COVEROPEN_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_COVEROPEN_ERROR_MESSAGE;
                    break;
                // PdlRendering and UnsupportedPaperError keep the cannot-copy title but take their
                // messages from HOU_ resources: the restart-PC text and the additional-app text
                // respectively.
                case PdlRendering:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_CANNOT_COPY_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .HOU_RUNFUNCTION_RESTART_PC_MESSAGE;
                    break;
                case UnsupportedPaperError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_CANNOT_COPY_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .HOU_RUNFUNCTION_NEED_ADDITIONAL_APP_MESSAGE;
                    break;
                case WrongMediaError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_WRONG_PAPER_SIZE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .CPY_WRONG_PAPER_SIZE_ERROR_MESSAGE;
                    break;
                // InkOut, CannotDetectInk and CannotDetectCartridge set only a title. Their
                // message is string.Empty, so a dialog built from this ErrorInfo has a heading and
                // an empty body.
                case InkOut:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_NO_INK_ERROR_TITLE;
                    message = string.Empty;
                    break;
                case InkLow:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_REPLACE_INK_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .CPY_REPLACE_INK_ERROR_MESSAGE;
                    break;
                case CannotDetectInk:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .CPY_CANTDETECT_INK_ERROR_TITLE;
                    message = string.Empty;
                    break;
                case CanBlackOnly:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_BLACKONLY_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_BLACKONLY_ERROR_MESSAGE;
                    break;
                case CannotDetectCartridge:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_CANTDETECT_CARTRIDGE_ERROR_TITLE;
                    message = string.Empty;
                    break;
                // Every other core code, including codes from other features, gets the cannot-copy
                // pair.
                default:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_CANNOT_COPY_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.CPY_CANNOT_COPY_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for scan
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <param name="deviceInfo">The device info</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetScanErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Translates a core code into a ScanError and returns that overload's text. deviceInfo
            // is dereferenced only in the jam branches, which read ModelName, and in
            // CommunicationError, which reads ConnectionInfo.Interface; for other codes a null
            // deviceInfo is never touched.
            switch (errorCode)
            {
                case NoPaperError:
                    return GetErrorInfo(ScanError.NoPaper);

                // Both codes share this branch. The braces give the local deviceTable its own
                // scope, so the OTG branch below can declare a variable with the same name.
                case PaperJamError:
                case AlreadyBeginningScanJamError:
                    {
                        // A new DeviceTableService_EF is created for each call and discarded. When
                        // ShouldDisplayEmbossedCardMessage is true for the model name, the
                        // embossed-card variant wins. Otherwise PaperJamError on an unflagged
                        // model returns the SCN_SCAN_PAPER_JAM_OR_TOOLONG pair.
                        var deviceTable = new DeviceTableService_EF();
                        if (deviceTable.ShouldDisplayEmbossedCardMessage(deviceInfo.ModelName))
                        {
                            return GetErrorInfo(ScanError.PaperJamWithLimitedEmbossedCardSupportedDevice);
                        }

                        return GetErrorInfo(ScanError.PaperJamAutoScanDual);
                    }

                // This branch runs the same model check. Its fallback is the bus-power variant, so
                // a flagged model shows the embossed-card line instead of the bus-power line,
                // never both.
                case PaperJamErrorUsingOTG:
                    {
                        var deviceTable = new DeviceTableService_EF();
                        if (deviceTable.ShouldDisplayEmbossedCardMessage(deviceInfo.ModelName))
                        {
                            return GetErrorInfo(ScanError.PaperJamWithLimitedEmbossedCardSupportedDevice);
                        }

                        return GetErrorInfo(ScanError.PaperJamWithBusPowerDevice);
                    }

                // Card-slot jams skip the device-table check entirely. The OTG variant is chosen
                // by the core code itself, not by deviceInfo.
                case PaperJamErrorCard:
                    return GetErrorInfo(ScanError.JamInCardSlot);

                case PaperJamErrorCardUsingOTG:
                    return GetErrorInfo(ScanError.JamInCardSlotWithBusPowerDevice);

                case ScanCanceled:
                    return GetErrorInfo(ScanError.Canceled);

                case ConnectionError:
                    return GetErrorInfo(ScanError.ConnectionFailure);

                case NetworkUnavailableError:
                    return GetErrorInfo(ScanError.NetworkUnavailable);

                // Only ConnectionType.USB selects the USB text; every other interface, network or
                // anything else, gets the network-device text. Example: CommunicationError on a
                // device whose Interface is USB returns the SCN_USB_DEVICE_UNREACHABLE pair.
                case CommunicationError:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo(ScanError.USBDeviceUnreachable);
                    }

                    return GetErrorInfo(ScanError.NetworkDeviceUnreachable);

                case OpenMemoryFullError:
                    return GetErrorInfo(ScanError.LowMemory);

                case ScanTimeoutError:
                    return GetErrorInfo(ScanError.Timeout);

                // PaperUserLenSizeError maps to PaperJamOrTooLong. That case shows the generic
                // scan title with the cannot-scan-long-paper message, not a jam title.
                case PaperUserLenSizeError:
                    return GetErrorInfo(ScanError.PaperJamOrTooLong);

                // AlreadyBeginningScanError reports the device's auto-start mode. The similarly
                // named AlreadyBeginningScanJamError is handled with the jams above.
                case AlreadyBeginningScanError:
                    return GetErrorInfo(ScanError.DeviceInAutoStartScanMode);

                case FullDuplexSettingError:
                    return GetErrorInfo(ScanError.WrongSwitch);

                case BothSettingError:
                    return GetErrorInfo(ScanError.InsertPaperIntoBoth);

                case NoCardError:
                    return GetErrorInfo(ScanError.NoCardInCardSlot);

                // The dual-interface jam goes straight to PaperJamAutoScanDual without the
                // embossed-card check that PaperJamError goes through.
                case DualInterfacePaperJamError:
                    return GetErrorInfo(ScanError.PaperJamAutoScanDual);

                case BlankPageAreNotImported:
                    return GetErrorInfo(ScanError.AllPagesBlank);

                case BigDataError:
                    return GetErrorInfo(ScanError.TooLargeDocumentForDuplex);

                case CloseCardTrayNotice:
                    return GetErrorInfo(ScanError.CardTrayClose);

                case OpenCardTrayNotice:
                    return GetErrorInfo(ScanError.CardTrayOpen);

                case CoverOpenError:
                    return GetErrorInfo(ScanError.FBCoverOpen);

                case PaperJamErrorUsingOTGLowCurrent:
                    return GetErrorInfo(ScanError.PaperJamLowCurrent);

                case YoudouTrayCapacityOver:
                    return GetErrorInfo(ScanError.OverLoaded);

                case AccountLock:
                    return GetErrorInfo(ScanError.LockUserAuthentication);

                // Any code not listed becomes ScanError.Others. The ScanError overload has no case
                // for that value, so it returns the generic scan title and message.
                default:
                    return GetErrorInfo(ScanError.Others);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for scan
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <param name="deviceInfo">The device info</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetScanCapabilityErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Only connection-related codes get specific text here. Everything else, including
            // jams and timeouts, becomes the shared capability text. deviceInfo is read only for
            // CommunicationError.
            switch (errorCode)
            {
                case ConnectionError:
                    return GetErrorInfo(ScanError.ConnectionFailure);
                case NetworkUnavailableError:
                    return GetErrorInfo(ScanError.NetworkUnavailable);
                // The fully qualified label names the same constant as the bare CommunicationError
                // used in GetScanErrorInfo. It resolves through the using static directive either
                // way.
                case Elravo.Common.Error.ElravoCoreErrorCode.CommunicationError:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo(ScanError.USBDeviceUnreachable);
                    }

                    return GetErrorInfo(ScanError.NetworkDeviceUnreachable);
                default:
                    return GetErrorInfo(ScanError.CapabilityOthers);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for print
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <param name="deviceInfo">The device info</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetPrintErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // Translates print core codes to PrintError values in the same way as the scan
            // translator. deviceInfo is read only for PrintCommunicationError, where a USB
            // interface selects the USB text and any other interface the network text.
            switch (errorCode)
            {
                case PrintPaperJamError:
                    return GetErrorInfo(PrintError.PaperJam);
                case PrintMemoryFullError:
                    return GetErrorInfo(PrintError.PrintLowMemory);
                case PrintCanceled:
                    return GetErrorInfo(PrintError.Canceled);
                case PrintCommunicationError:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo(PrintError.USBDeviceUnreachable);
                    }

                    return GetErrorInfo(PrintError.NetworkDeviceUnreachable);
                case PrintConnectionError:
                    return GetErrorInfo(PrintError.ConnectionFailure);
                case PrintNetworkUnavailableError:
                    return GetErrorInfo(PrintError.NetworkUnavailable);
                // PrintError.Others has no case in the PrintError overload, so it reaches that
                // switch's default and returns the generic print title and message.
                default:
                    return GetErrorInfo(PrintError.Others);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for print capability
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <param name="deviceInfo">The device info</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetPrintCapabilityErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo)
        {
            // The jam, memory-full and cancel codes return the same capability text as the
            // default. A capability query reports them as a generic capability error rather than
            // with the job-time wording.
            switch (errorCode)
            {
                case Elravo.Common.Error.ElravoCoreErrorCode.PrintPaperJamError:
                case Elravo.Common.Error.ElravoCoreErrorCode.PrintMemoryFullError:
                case Elravo.Common.Error.ElravoCoreErrorCode.PrintCanceled:
                    return GetErrorInfo(PrintError.CapabilityOthers);
                // Communication, network-unavailable and connection codes keep their specific
                // print wording even during a capability query, so connection problems are still
                // told apart.
                case Elravo.Common.Error.ElravoCoreErrorCode.PrintCommunicationError:
                    if (deviceInfo.ConnectionInfo.Interface == ConnectionType.USB)
                    {
                        return GetErrorInfo(PrintError.USBDeviceUnreachable);
                    }

                    return GetErrorInfo(PrintError.NetworkDeviceUnreachable);
                case Elravo.Common.Error.ElravoCoreErrorCode.PrintNetworkUnavailableError:
                    return GetErrorInfo(PrintError.NetworkUnavailable);
                case Elravo.Common.Error.ElravoCoreErrorCode.PrintConnectionError:
                    return GetErrorInfo(PrintError.ConnectionFailure);
                default:
                    return GetErrorInfo(PrintError.CapabilityOthers);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for save file to local
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetSaveFileToLocalErrorInfo(ElravoCoreErrorCode errorCode)
        {
            // As in the document overload, both locals start unassigned, and each branch,
            // including default, must set both for the method to compile.
            string title;
            string message;

            switch (errorCode)
            {
                // AccessUnauthorized and PathTooLongError use the same APP_*_WRITE_ pairs as the
                // FileSystemError overload, so both save-error paths give the same wording for
                // these causes.
                case AccessUnauthorized:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE;
                    break;
                case PathTooLongError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_PATH_TOO_LONG_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE;
                    break;
                case ObjectNotFoundError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_DIRECTORY_NOT_FOUND_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE;
                    break;
                // The unsupported-image-size pair comes from the SCN_ scan resources. It is shared
                // with FileSystemError.UnsupportedImageSizeError in the other overload.
                case UnsupportedImageSizeError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE;
                    break;
                // The generic write pair is also the default of the FileSystemError overload and
                // the only text GetErrorInfo(ScanActionError) returns.
                default:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for save file to cloud
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetSaveFileToCloudErrorInfo(ElravoCoreErrorCode errorCode)
        {
            string title;
            string message;

            switch (errorCode)
            {
                // A user cancelling authentication gets its own cancel pair, separate from the
                // authentication-failure pair below.
                case AzureAuthenticationCancel:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_AUTH_CANCEL_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_AUTH_CANCEL_MESSAGE;
                    break;
                // AzureRejected further down reuses this same authentication-failure pair.
                case AzureAuthenticationError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_AUTHENTICATION_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_AUTHENTICATION_ERROR_MESSAGE;
                    break;
                case NetworkConnectionFailedError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_COMMUNICATION_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_COMMUNICATION_ERROR_MESSAGE;
                    break;
                // Three codes share the proxy-authentication pair: proxy authentication failure,
                // file not created and file name error.
                case AzureProxyAuthenticationError:
                case AzureFileNotCreated:
                case AzureFileNameError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_PROXY_AUTHENTICATION_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_PROXY_AUTHENTICATION_ERROR_MESSAGE;
                    break;
                // The message joins two server-access resources with Environment.NewLine, so the
                // second part shows on its own line.
                case AccessDeniedError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_SERVER_ACCESS_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_SERVER_ACCESS_ERROR_MESSAGE +
                              Environment.NewLine +
                              global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                                  .APP_SERVER_ACCESS_ERROR_MESSAGE_2;
                    break;
                case AzureNotEnoughCapacityError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE;
                    break;
                case AzureRejected:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_AUTHENTICATION_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_AUTHENTICATION_ERROR_MESSAGE;
                    break;
                case FileSizeTooLargeError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_FILE_SIZE_TOOLARGE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE;
                    break;
                // The internal-error pair is also returned by GetSharePointError and by several
                // one-line members at the end of the class.
                default:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_APPLICATION_INTERNAL_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_APPLICATION_INTERNAL_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for open by application
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetOpenByApplicationErrorInfo(ElravoCoreErrorCode errorCode)
        {
            // Each case builds its ErrorInfo directly instead of going through locals. Codes other
            // than the two listed return empty message and title.
            switch (errorCode)
            {
                case OpenByApplicationError:
                    return new ErrorInfo(
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_LAUNCH_OTHER_APP_MESSAGE,
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_LAUNCH_OTHER_APP_TITLE);
                // This is the same pair that GetAppNotExistsError returns without a code.
                case ApplicationNotExists:
                    return new ErrorInfo(
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE,
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NOT_EXISTS_ERROR_TITLE);
                default:
                    return new ErrorInfo(string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for send email
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetSendEmailErrorInfo(ElravoCoreErrorCode errorCode)
        {
            // Only SendMailerError has text; any other code returns empty strings.
            // GetSendEmailGenericErrorInfo returns the same mailer pair without needing a code.
            switch (errorCode)
            {
                case SendMailerError:
                    return new ErrorInfo(
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_LAUNCH_MAILER_ERROR_MESSAGE,
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_LAUNCH_MAILER_ERROR_TITLE);
                default:
                    return new ErrorInfo(string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for send email generic error
        /// </summary>
        /// <returns>The error information</returns>
        public ErrorInfo GetSendEmailGenericErrorInfo()
        {
            return new ErrorInfo(
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_LAUNCH_MAILER_ERROR_MESSAGE,
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_LAUNCH_MAILER_ERROR_TITLE);
        }

        /// <summary>
        /// Gets the workflow error information (title, message, okButtonTitle, cancelButtonTitle) for confirm dialog
        /// </summary>
        /// <param name="workflowMode">The workflow mode</param>
        /// <param name="displayStringService">The diaply string service</param>
        /// <returns>The error information</returns>
        public ConfirmDialogErrorInfo GetWorkflowConfirmDirlogErrorInfo(WorkflowMode workflowMode,
            IDisplayStringService displayStringService)
        {
            // Unlike the rest of the class, this reads text through displayStringService.GetString
            // with the resource key produced by nameof. The Resources properties supply only their
            // names and are not read here. displayStringService is dereferenced only for Create
            // and Edit.
            switch (workflowMode)
            {
                // Both modes share the not-saved title. They differ in the message and in the two
                // button captions, which are passed after title and message in the order exit,
                // then cancel.
                case WorkflowMode.Create:
                    return new ConfirmDialogErrorInfo(
                        displayStringService.GetString(nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .WFL_USER_NOT_SAVED_ERROR_TITLE)),
                        displayStringService.GetString(nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE)),
                        displayStringService.GetString(nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .WFL_CREATE_EXIT_FUNCTION)),
                        displayStringService.GetString(nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .WFL_CREATE_CANCEL_FUNCTION)));

                case WorkflowMode.Edit:
                    return new ConfirmDialogErrorInfo(
                        displayStringService.GetString(nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .WFL_USER_NOT_SAVED_ERROR_TITLE)),
                        displayStringService.GetString(nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE)),
                        displayStringService.GetString(
                            nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.WFL_EDIT_EXIT_FUNCTION)),
                        displayStringService.GetString(nameof(global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                            .WFL_EDIT_CANCEL_FUNCTION)));

                // Any other mode returns four empty strings without touching displayStringService,
                // so a null service is harmless on this path.
                default:
                    return new ConfirmDialogErrorInfo(string.Empty, string.Empty, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for save file to local
        /// </summary>
        /// <param name="fileSystemError">The file system error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetSaveFileToLocalErrorInfo(FileSystemError fileSystemError)
        {
            // Shares resources with the ElravoCoreErrorCode overload for AccessUnauthorized, path
            // too long, unsupported image size and the default. It adds DiskFull and TooLowDPI,
            // which that overload has no case for.
            string title;
            string message;

            switch (fileSystemError)
            {
                case FileSystemError.AccessUnauthorized:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE;
                    break;
                case FileSystemError.PathTooLongException:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_PATH_TOO_LONG_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE;
                    break;
                // This overload uses the _WRITE_ variants of the directory-not-found resources,
                // which differ from those used for ObjectNotFoundError in the ElravoCoreErrorCode
                // overload.
                case FileSystemError.PathNotFound:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE;
                    break;
                case FileSystemError.DiskFull:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_DISK_FULL_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_DISK_FULL_WRITE_ERROR_MESSAGE;
                    break;
                case FileSystemError.UnsupportedImageSizeError:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE;
                    break;
                // Too-low DPI is reported with the SCN_ scan resources even though it is raised
                // through the save-file path.
                case FileSystemError.TooLowDPI:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DPI_TOO_LOW_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_DPI_TOO_LOW_ERROR_MESSAGE;
                    break;
                default:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for save export file
        /// </summary>
        /// <param name="fileSystemError">The file system error</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetSaveExportFileErrorInfo(FileSystemError fileSystemError)
        {
            // The export title is the same for every value; only the message varies. DiskFull,
            // UnsupportedImageSizeError and TooLowDPI have no export-specific case here and fall
            // to the generic export message.
            var title =
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_EXPORT_WORKFLOW_ERROR_TITLE;
            string message;
            switch (fileSystemError)
            {
                case FileSystemError.AccessUnauthorized:
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_ACCESS_UNAUTHORIZED_EXPORT_ERROR_MESSAGE;
                    break;
                case FileSystemError.PathTooLongException:
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE;
                    break;
                case FileSystemError.PathNotFound:
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE;
                    break;
                default:
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .APP_GENERIC_EXPORT_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for number of copies is zero
        /// </summary>
        /// <returns>The error information</returns>
        public ErrorInfo GetNumberOfCopiesIsZeroErrorInfo()
        {
            // Returns the empty-copies pair with no input, so every caller gets the same text.
            return new ErrorInfo(
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_EMPTY_COPIES_ERROR_MESSAGE,
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_EMPTY_COPIES_ERROR_TITLE);
        }

        /// <summary>
        /// Gets message for no document selected
        /// </summary>
        /// <returns>The error information</returns>
        public string GetNoDocumentSelectedMessage()
        {
            // Returns a bare string rather than an ErrorInfo, so the caller supplies any title or
            // placement.
            return global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE;
        }

        /// <summary>
        /// Gets the scan action error information (title, message)
        /// </summary>
        /// <param name="scanActionError">The scan action error</param>
        /// <returns>The scan action error information</returns>
        public ErrorInfo GetErrorInfo(ScanActionError scanActionError)
        {
            // Only SaveLocalPcGeneric has text, the generic write pair; any other ScanActionError
            // value returns empty title and message.
            var title = string.Empty;
            var message = string.Empty;

            if (scanActionError == ScanActionError.SaveLocalPcGeneric)
            {
                title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_GENERIC_WRITE_ERROR_TITLE;
                message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_GENERIC_WRITE_ERROR_MESSAGE;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for exclusive print setting
        /// </summary>
        /// <param name="invalidSettingCombinationList">The list of setting combination should not be configured simultaneously</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetExclusivePrintSettingErrorInfo(
            IEnumerable<IEnumerable<KeyValuePair<string, string>>> invalidSettingCombinationList)
        {
            // The title comes from the scan setting-validation resource, while the message is the
            // print exclusive-setting text.
            var title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_SETTING_VALIDATION_TITLE;
            // The combination list is rendered first and then substituted into the message through
            // string.Format. It appears only where the resource has a {0} placeholder.
            var invalidSettingCombinationListString =
                this.GetInvalidSettingCombinationListString(invalidSettingCombinationList);
            var message = string.Format(
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE,
                invalidSettingCombinationListString);

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for push scan setting
        /// </summary>
        /// <returns>The error information</returns>
        public ErrorInfo GetPushScanSettingErrorInfo()
        {
            var title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_PUSH_SCAN_SETTING_ERROR_TITLE;
            var message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.SCN_PUSH_SCAN_SETTING_ERROR_MESSAGE;

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Renders each combination as one dash-prefixed line and joins the lines with
        /// Environment.NewLine. There is no trailing newline after the last line.
        /// </summary>
        private string GetInvalidSettingCombinationListString(
            IEnumerable<IEnumerable<KeyValuePair<string, string>>> invalidSettingCombinationList)
        {
            // Example: two combinations, (Duplex: On, Paper: Card) and (Color: Mono, Mode: Fast),
            // render as "- Duplex: On, Paper: Card", a newline, then "- Color: Mono, Mode: Fast".
            var stringList = invalidSettingCombinationList.Select(e =>
                $"- {this.GetInvalidSettingCombinationString(e)}");
            // Aggregate without a seed throws InvalidOperationException on an empty sequence, so
            // the list must hold at least one combination. A single combination is returned as its
            // one line.
            return stringList.Aggregate((now, next) => $"{now}{Environment.NewLine}{next}");
        }

        /// <summary>
        /// Renders one combination as Key: Value pairs joined by a comma and a space, with no
        /// leading or trailing separator.
        /// </summary>
        private string GetInvalidSettingCombinationString(
            IEnumerable<KeyValuePair<string, string>> kvList)
        {
            var stringList = kvList.Select(kv => $"{kv.Key}: {kv.Value}");
            // The same seedless Aggregate applies here, so each combination must contain at least
            // one pair.
            return stringList.Aggregate((now, next) => $"{now}, {next}");
        }

        /// <summary>
        /// Gets the error information (title, message) for deny closing for push scan
        /// </summary>
        /// <returns>The error information</returns>
        public ErrorInfo GetPushScanSettingDenyClosingErrorInfo()
        {
            // Reads the deny-closing pair through the short Resources name instead of the global::
            // path used elsewhere in this class.
            var title = Resources.SCN_DENY_CLOSING_ERROR_TITLE;
            var message = Resources.SCN_DENY_CLOSING_ERROR_MESSAGE;

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for application not exists
        /// </summary>
        /// <returns>The error information</returns>
        public ErrorInfo GetAppNotExistsError()
        {
            // Returns the same pair as the ApplicationNotExists case of
            // GetOpenByApplicationErrorInfo, for callers that have no error code.
            return new ErrorInfo(
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE,
                global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_APPLICATION_NOT_EXISTS_ERROR_TITLE);
        }

        /// <summary>
        /// Gets the error information (title, message) for option setting error
        /// </summary>
        /// <returns>The error information</returns>
        public ErrorInfo GetOptionSettingError(OptionSettingViewModelBase.OptionSettingErrorType errorType)
        {
            // PagesCountInvalid and any unlisted error type share the page-count pair, so a new
            // OptionSettingErrorType shows page-count text until it gets its own case.
            switch (errorType)
            {
                case OptionSettingViewModelBase.OptionSettingErrorType.PasswordEmpty:
                    return new ErrorInfo(
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PASSWORD_EMPTY_ERROR_MESSAGE,
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PASSWORD_EMPTY_ERROR_TITLE);
                case OptionSettingViewModelBase.OptionSettingErrorType.PasswordMismatch:
                    return new ErrorInfo(
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PASSWORD_MISMATCH_ERROR_MESSAGE,
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PASSWORD_MISMATCH_ERROR_TITLE);
                case OptionSettingViewModelBase.OptionSettingErrorType.PagesCountInvalid:
                default:
                    return new ErrorInfo(
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PAGESCOUNT_INVALID_MESSAGE,
                        global::Elravo.UI.Resources.PCL.OEM.Strings.Resources.APP_PAGESCOUNT_INVALID_TITLE);
            }
        }

        /// <summary>
        /// Gets the error information (title, message) for push scan server error
        /// </summary>
        /// <returns>The error information</returns>
        public ErrorInfo GetPushScanServerError(PushScanError pushScanError)
        {
            // Only the three listed values produce text; any other PushScanError returns empty
            // title and message.
            var title = string.Empty;
            var message = string.Empty;

            switch (pushScanError)
            {
                // NotInstalled and AdditionalSoftwareNotInstalled show the same title. Their
                // message comes from a new DisplayNameService created for this call, not from a
                // resource property.
                case PushScanError.NotInstalled:
                case PushScanError.AdditionalSoftwareNotInstalled:
                    var displayNameService = new DisplayNameService();
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE;
                    message = displayNameService.GetConfirmAdditionalSoftwareMessage();
                    break;

                // The not-running case uses a fixed resource pair, so its wording does not go
                // through DisplayNameService.
                case PushScanError.NotRunning:
                    title = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE;
                    message = global::Elravo.UI.Resources.PCL.OEM.Strings.Resources
                        .DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE;
                    break;
            }

            return new ErrorInfo(message, title);
        }

        /// <summary>
        /// Gets the error information (title, message) for SharePoint errors
        /// </summary>
        /// <param name="errorCode">The ElravoError code</param>
        /// <param name="isUpload">The process target operate (upload/download)</param>
        /// <returns>The error information</returns>
        public ErrorInfo GetSharePointError(ElravoCoreErrorCode errorCode, bool isUpload)
        {
            return new ErrorInfo(
                Resources.APP_APPLICATION_INTERNAL_ERROR_MESSAGE,
                Resources.APP_APPLICATION_INTERNAL_ERROR_TITLE);
        }

        // The members below are called through IErrorMessageService: the device-taking forms give the same error
        // as this class's own forms; the jobs this front end has no message of its own for give the internal error.
        public ErrorInfo GetSharePointError(ElravoCoreErrorCode errorCode, bool isUpload, DeviceInfoCapability deviceInfo) => GetSharePointError(errorCode, isUpload);
        public ErrorInfo GetSaveFileToLocalErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => GetSaveFileToLocalErrorInfo(errorCode);
        public ErrorInfo GetSaveFileToCloudErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => GetSaveFileToCloudErrorInfo(errorCode);
        public ErrorInfo GetOpenByApplicationErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => GetOpenByApplicationErrorInfo(errorCode);
        public ErrorInfo GetSendEmailErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => GetSendEmailErrorInfo(errorCode);
        /// <summary>
        /// GetSendToEmailErrorInfo and GetSendEmailErrorInfo both forward to the code-only
        /// send-email method, so both give the mailer text only for SendMailerError and empty
        /// strings otherwise.
        /// </summary>
        public ErrorInfo GetSendToEmailErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => GetSendEmailErrorInfo(errorCode);
        public ErrorInfo GetSaveFileToSharePointOnlineErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => GetSharePointError(errorCode, true);
        /// <summary>
        /// Metadata-area errors reuse the full scan translation, including the device-table and
        /// interface checks. deviceInfo must therefore be non-null for jam and communication codes.
        /// </summary>
        public ErrorInfo GetMetadataAreaSpecifyingErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => GetScanErrorInfo(errorCode, deviceInfo);
        public ConfirmDialogErrorInfo GetWorkflowConfirmDialogErrorInfo(WorkflowMode workflowMode, IDisplayStringService displayStringService) => GetWorkflowConfirmDirlogErrorInfo(workflowMode, displayStringService);
        public ErrorInfo FirmwareUpdateErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => new ErrorInfo(Resources.APP_APPLICATION_INTERNAL_ERROR_MESSAGE, Resources.APP_APPLICATION_INTERNAL_ERROR_TITLE);
        public ErrorInfo GetSaveFileToFTPServerErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => new ErrorInfo(Resources.APP_APPLICATION_INTERNAL_ERROR_MESSAGE, Resources.APP_APPLICATION_INTERNAL_ERROR_TITLE);
        public ErrorInfo GetSeparationSettingErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo) => new ErrorInfo(Resources.APP_APPLICATION_INTERNAL_ERROR_MESSAGE, Resources.APP_APPLICATION_INTERNAL_ERROR_TITLE);
        public ErrorInfo GetSetupServiceErrorInfo(string errorCode, bool isLedModel, IDisplayStringService displayStringService,
            DeviceInfoCapability.Types.BolAuthPanelType bolAuthPanelType = DeviceInfoCapability.Types.BolAuthPanelType.UNKNOWN_PANEL, bool isELLELLeOneLineModel = false)
            => new ErrorInfo(Resources.APP_APPLICATION_INTERNAL_ERROR_MESSAGE, Resources.APP_APPLICATION_INTERNAL_ERROR_TITLE);
    }
}
