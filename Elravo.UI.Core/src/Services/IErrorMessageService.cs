/*
 * Turns the program's error values into ErrorInfo objects for the UI to display. Typed errors from
 * preview, print, scan, document, drive, file name, device search, workflow and setup each have
 * their own GetErrorInfo overload. The Get...ErrorInfo methods that take an ElravoCoreErrorCode
 * with a DeviceInfoCapability choose a message for one operation on one device. A few members take
 * no arguments, and two take an IDisplayStringService from the caller.
 */
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using Elravo.UI.Core.DisplayObjects;
using Elravo.UI.Core.ViewModels.OptionSettingDialog;
using Elravo.UI.Core.ValueObjects;
using System;
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
	public interface IErrorMessageService
	{
		ErrorInfo GetErrorInfo(PrintPreviewError printPreviewError);
		ErrorInfo GetErrorInfo(PrintError printError);
		ErrorInfo GetErrorInfo(ScanError scanError);
		ErrorInfo GetErrorInfo(DocumentError documentError);
		ErrorInfo GetErrorInfo(DriveError driveError);
		/// <summary>
		/// The optional delegate supplies extra invalid characters for the message and is null when
		/// the caller passes none.
		/// </summary>
		ErrorInfo GetErrorInfo(FileNameError fileNameError, Func<char[]> additionalInvalidChars = null);
		/// <summary>
		/// The ConnectionType is passed with the search error, so the same DeviceSearchError can
		/// give a different result for each connection kind.
		/// </summary>
		ErrorInfo GetErrorInfo(ConnectionType connectionType, DeviceSearchError deviceSearchError);
		ErrorInfo GetErrorInfo(WorkflowNameError workflowNameError);
		ErrorInfo GetNumberOfCopiesIsZeroErrorInfo();
		ErrorInfo GetErrorInfo(ScanActionError scanActionError);
		ErrorInfo GetErrorInfo(WorkflowError workflowError);
		ErrorInfo GetErrorInfo(SetupError setupError);
		/// <summary>
		/// Scan has two entry points for the same code type: one for scan errors and one for scan
		/// capability errors.
		/// </summary>
		ErrorInfo GetScanErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetScanCapabilityErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetPrintErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetPrintCapabilityErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		/// <summary>
		/// There are two overloads of this name: this one takes a core error code and the device,
		/// and the one below takes a FileSystemError.
		/// </summary>
		ErrorInfo GetSaveFileToLocalErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetSaveExportFileErrorInfo(FileSystemError fileSystemError);
		ErrorInfo GetSaveFileToLocalErrorInfo(FileSystemError fileSystemError);
		ErrorInfo GetSaveFileToCloudErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetOpenByApplicationErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetSendEmailErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetSendEmailGenericErrorInfo();
		/// <summary>
		/// This returns a ConfirmDialogErrorInfo, not an ErrorInfo, and its strings come from the
		/// IDisplayStringService that the caller passes in.
		/// </summary>
		ConfirmDialogErrorInfo GetWorkflowConfirmDialogErrorInfo(WorkflowMode workflowMode, IDisplayStringService displayStringService);
		/// <summary>
		/// This returns a plain string, not an ErrorInfo.
		/// </summary>
		string GetNoDocumentSelectedMessage();
		/// <summary>
		/// Each inner sequence holds one invalid combination of key/value pairs.
		/// </summary>
		ErrorInfo GetExclusivePrintSettingErrorInfo(IEnumerable<IEnumerable<KeyValuePair<string, string>>> invalidSettingCombinationList);
		ErrorInfo GetPushScanSettingErrorInfo();
		ErrorInfo GetPushScanSettingDenyClosingErrorInfo();
		ErrorInfo GetAppNotExistsError();
		ErrorInfo GetOptionSettingError(OptionSettingViewModelBase.OptionSettingErrorType errorType);
		/// <summary>
		/// The same error code is passed with an upload flag, so one method covers both directions
		/// of a SharePoint transfer.
		/// </summary>
		ErrorInfo GetSharePointError(ElravoCoreErrorCode errorCode, bool isUpload, DeviceInfoCapability deviceInfo);
		ErrorInfo GetCopyErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		/// <summary>
		/// Here errorCode is a string, not a ElravoCoreErrorCode. The last two parameters default
		/// to BolAuthPanelTypeNon and false.
		/// </summary>
		ErrorInfo GetSetupServiceErrorInfo(string errorCode, bool isLedModel, IDisplayStringService displayStringService, DeviceInfoCapability.Types.BolAuthPanelType bolAuthPanelType = DeviceInfoCapability.Types.BolAuthPanelType.UNKNOWN_PANEL, bool isELLELLeOneLineModel = false);
		/// <summary>
		/// Unlike its siblings, this method has no Get prefix, but its signature matches them.
		/// </summary>
		ErrorInfo FirmwareUpdateErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetSaveFileToFTPServerErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetMetadataAreaSpecifyingErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetSeparationSettingErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetSaveFileToSharePointOnlineErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
		ErrorInfo GetSendToEmailErrorInfo(ElravoCoreErrorCode errorCode, DeviceInfoCapability deviceInfo);
	}
}
