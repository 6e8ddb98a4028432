/*
 * Shows warning dialogs through services resolved from the MvvmCross container, with every title,
 * message and button label looked up through the display-string service. Single-button errors go
 * to the plain dialog service, and two-button "can continue" prompts go to a separate service.
 * Both services report button presses back to this object, which acts as their listener. The
 * fields hold the close action, the two button actions and the two buttons of the most recent
 * call. Each show call overwrites them, so only the latest dialog's callbacks can run, and
 * MonitorDismiss clears them.
 */
using System;
using System.Collections.Generic;
using MvvmCross.Platform;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.ViewModels
{
	/// <summary>
	/// 오류 등으로 다이얼로그를 표시하기 위한 ViewModel
	/// </summary>
	public class ErrorDialogManager: IMessageDialogListener, ICanContinueMessageDialogListener
	{
		// 다이얼로그를 표시하기 위한 서비스.
		IMessageDialogService service;
		/// <summary>
		/// Shows the two-button dialogs, while the service field above shows only the single-OK
		/// ones.
		/// </summary>
		ICanContinueMessageDialogViewService canContinueService;
		readonly IDisplayStringService displayStringService;
		/// <summary>
		/// Built once in the constructor and reused by every single-button dialog; it has no
		/// PressedAction, so a press is handled only by MessageDialogButtonSelected.
		/// </summary>
		readonly MessageDialogButton okButton;

		// 다이얼로그가 닫힌 다음 수행할 액션
		Action dialogClosedAction;

		/// <summary>
		/// Both actions must be non-null for CanContinueMessageDialogButtonSelected to run either
		/// of them.
		/// </summary>
		Action CopyResetAction;
		Action CopyCancelAction;

		/// <summary>
		/// 이어서 스캔 하기 확인창
		/// </summary>
		MessageDialogButton CanContinueErrorOkButton;
		/// <summary>
		/// A new button is created on every two-button show, and the listener matches buttons by
		/// reference, so a press on a button from an earlier dialog matches neither field.
		/// </summary>
		MessageDialogButton CanContinueErrorCancelButton;

		/// <summary>
		/// The three services must already be registered with Mvx when this runs, because they are
		/// resolved here.
		/// </summary>
		public ErrorDialogManager()
		{
			service = Mvx.Resolve<IMessageDialogService>();
			canContinueService = Mvx.Resolve<ICanContinueMessageDialogViewService>();
			displayStringService = Mvx.Resolve<IDisplayStringService>();
			okButton = new MessageDialogButton
			{ Title = displayStringService.GetString("APP_OK_FUNCTION") };
		}

		/// <summary>
		/// 파일 읽기 오류
		/// </summary>
		/// <param name="error">오류 종류</param>
		public void ShowReadError(FileSystemError error)
		{
			// None means there was no error, so no dialog is shown.
			if (error == FileSystemError.None)
				return;

			string title, message;
			switch (error)
			{
				case FileSystemError.AccessUnauthorized:
				{
					title = displayStringService.GetString("APP_ACCESS_UNAUTHORIZED_ERROR_TITLE");
					message = displayStringService.GetString("APP_ACCESS_UNAUTHORIZED_ERROR_MESSAGE");
					break;
				}
				case FileSystemError.PathTooLongException:
				{
					title = displayStringService.GetString("APP_PATH_TOO_LONG_ERROR_TITLE");
					message = displayStringService.GetString("APP_PATH_TOO_LONG_ERROR_MESSAGE");
					break;
				}
				case FileSystemError.DirectoryNotFoundException:
				{
					title = displayStringService.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE");
					message = displayStringService.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE");
					break;
				}
				case FileSystemError.FileNotFoundException:
				{
					title = displayStringService.GetString("APP_FILE_NOT_FOUND_ERROR_TITLE");
					message = displayStringService.GetString("APP_FILE_NOT_FOUND_ERROR_MESSAGE");
					break;
				}
				case FileSystemError.NotSupportedException:
				{
					title = displayStringService.GetString("APP_FILE_NOT_SUPPORT_ERROR_TITLE");
					message = displayStringService.GetString("APP_FILE_NOT_SUPPORT_ERROR_MESSAGE");
					break;
				}
				// Any error value not listed above gets the generic file-open text.
				default:
				{
					title = displayStringService.GetString("APP_GENERIC_FILE_OPEN_ERROR_TITLE");
					message = displayStringService.GetString("APP_GENERIC_FILE_OPEN_ERROR_MESSAGE");
					break;
				}
			}
			// The empty action keeps the close callback non-null while doing nothing.
			ShowError(title, message, () => { });
		}
		
		/// <summary>
		/// 오류 다이얼로그 표시
		/// </summary>
		/// <param name="errorInfo">다이얼로그에 표시할 오류 정보</param>
		/// <param name="dialogClosed">다이얼로그가 닫힌 다음 실행할 정보</param>
		public void ShowError(ErrorInfo errorInfo, Action dialogClosed = null)
		{
			ShowError(errorInfo.Title, errorInfo.Message, dialogClosed);
		}

		public void ShowCanContinueError(ErrorInfo errorInfo, Action okAction, Action cancelAction, Action dialogClosed = null)
		{
			// Passing false selects the OK/Cancel titles rather than Continue/Finish.
			ShowError(errorInfo.Title, errorInfo.Message, okAction, cancelAction, dialogClosed,false);
		}
		
		/// <summary>
		/// 오류 다이얼로그 표시
		/// </summary>
		/// <param name="title">다이얼로그에 표시할 제목</param>
		/// <param name="message">다이얼로그에 표시할 메시지</param>
		/// <param name="dialogClosed">다이얼로그가 닫힌 다음 실행할 정보</param>
		public void ShowError(string title, string message, Action dialogClosed = null)
		{
			GC.Collect();
			// Stored so MessageDialogButtonSelected can run it; it is also passed straight to
			// service.Show.
			dialogClosedAction = dialogClosed;
			service.Show(this, MessageDialogType.Warning, title, message, new List<MessageDialogButton> { okButton }, false, "", dialogClosed, false, "", null, false, true);
		}

		public void ShowError(string title, string message, Action okAction, Action cancelAction, Action dialogClosed = null, bool forManualContinousScan = false)
		{
			GC.Collect();
			dialogClosedAction = dialogClosed;
			CopyResetAction = okAction;
			CopyCancelAction = cancelAction;
			// With forManualContinousScan true the labels are CPY_CONTINUE_FUNCTION and
			// APP_FINISH_FUNCTION, and with false they are APP_OK_FUNCTION and
			// APP_CANCEL_FUNCTION.
			CanContinueErrorOkButton = new MessageDialogButton
			{ Title = forManualContinousScan ? displayStringService.GetString("CPY_CONTINUE_FUNCTION") : displayStringService.GetString("APP_OK_FUNCTION"), PressedAction = okAction };

			CanContinueErrorCancelButton = new MessageDialogButton
			{ Title = displayStringService.GetString(forManualContinousScan ? "APP_FINISH_FUNCTION" : "APP_CANCEL_FUNCTION"), PressedAction = cancelAction };
			canContinueService.Show(this, MessageDialogType.Warning, title, message, new List<MessageDialogButton> { CanContinueErrorOkButton, CanContinueErrorCancelButton }, false, "", false, null);
		}

		/// <summary>
		/// 오류 다이얼로그 표시
		/// </summary>
		/// <param name="errorInfo">다이얼로그에 표시할 오류 정보</param>
		/// <param name="dialogClosed">다이얼로그가 닫힌 다음 실행할 정보</param>
		public void ShowCanContinueErrorWithButtonTitle(ErrorInfo errorInfo, string continueButtonTitle, string cancelButtonTitle, Action continueAction, Action cancelAction, Action dialogClosed = null, bool isRevertButton = false, bool canClose = false, Action formClosedAction = null, MessageDialogType messageDialogType = MessageDialogType.Warning)
		{
			GC.Collect();
			dialogClosedAction = dialogClosed;
			CopyResetAction = continueAction;
			CopyCancelAction = cancelAction;

			CanContinueErrorOkButton = new MessageDialogButton
			{
				Title = continueButtonTitle,
				PressedAction = continueAction
			};
			CanContinueErrorCancelButton = new MessageDialogButton
			{
				Title = cancelButtonTitle,
				PressedAction = cancelAction
			};

			// When isRevertButton is true, the list becomes [cancel, continue]. Each action still
			// follows its own button object, so the swap changes only the on-screen order.
			canContinueService.Show(this, messageDialogType, errorInfo.Title, errorInfo.Message,
				isRevertButton == false
				? new List<MessageDialogButton> { CanContinueErrorOkButton, CanContinueErrorCancelButton }
				: new List<MessageDialogButton> { CanContinueErrorCancelButton, CanContinueErrorOkButton }, false, "", canClose, formClosedAction);
		}

		/// <summary>
		/// dismiss error dialog
		/// </summary>
		public void MonitorDismiss(bool isCloseUnContinueError)
		{
			// Clearing these turns any late press into a no-op: the can-continue listener needs
			// both actions, and the OK listener uses a null-conditional call.
			dialogClosedAction = null;
			CopyResetAction = null;
			CopyCancelAction = null;

			// false인 경우는 dismiss 불필요함
			if (isCloseUnContinueError)
			{
				// The single-button dialog is dismissed only on request, but the two-button dialog
				// below is dismissed every time.
				service.Dismiss();
			}

			canContinueService.Dismiss();
		}

		#region interface IMessageDialogListener

		/// <summary>
		/// implementation of IMessageDialogListener
		/// </summary>
		/// <param name="dialogService"></param>
		/// <param name="button"></param>
		public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
		{
			// The dialog is closed before the stored action runs, so that action can safely open a
			// new dialog.
			dialogService.Dismiss();
			// 오류 다이얼로그가 닫힌 다음의 작업 설정 있다면 실핸
			dialogClosedAction?.Invoke();
		}

		#endregion

		#region interface ICanContinueMessageDialogListener

		/// <summary>
		/// implementation of ICanContinueMessageDialogListener
		/// </summary>
		/// <param name="dialogService"></param>
		/// <param name="button"></param>
		public void CanContinueMessageDialogButtonSelected(ICanContinueMessageDialogViewService dialogService, MessageDialogButton button)
		{
			// If either action is null, for example after MonitorDismiss, the press is ignored,
			// and this method makes no Dismiss call.
			if ((CopyCancelAction != null) && (CopyResetAction != null))
			{
				if (button == CanContinueErrorOkButton)
				{
					CopyResetAction();
				}
				else if (button == CanContinueErrorCancelButton)
				{
					CopyCancelAction();
				}
			}
		}

		#endregion
	}
}
