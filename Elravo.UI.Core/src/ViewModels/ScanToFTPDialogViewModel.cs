/*
 * Backs the dialog that saves scanned data to an FTP server. The constructor may first apply a
 * changed default file name. It then builds the file-save and FTP setting view models and links
 * their file-name error event to SaveCommand's can-execute state. SaveCommand calls UploadFile,
 * which starts a background task: it writes the scan files into a temporary folder, uploads them
 * through FTPServiceProvider while updating the progress dialog, deletes the folder and dismisses
 * the progress dialog. When UploadFile returns true, the command stores the settings on the
 * current device and shows a success message. CancelSelected cancels the upload through the shared
 * cancellationSource field.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Error;
using Elravo.Common.Log;
using Elravo.Libraries.Common.FTP;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels.FileActionSettingViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Elravo.UI.Core.ViewModels
{
	/// <summary>
	/// FTPスキャン保存ダイアログのViewModel
	/// </summary>
	public class ScanToFTPDialogViewModel : MvxViewModel, IProgressDialogListener, IMessageDialogListener
	{
		/// <summary>
		/// Assigned in the constructor; the listener is fetched from it each time, both for cancel
		/// and for finish.
		/// </summary>
		private IScanActionDialogService scanActionDialogService;
		/// <summary>
		/// These field initializers resolve their services while the object is being constructed,
		/// so the registrations must exist before the view model is created; fileIO comes from a
		/// different container than the others.
		/// </summary>
		private IScanFileTypeService scanFileTypeService = Mvx.Resolve<IScanFileTypeService>();
		private IDisplayNameService displayNameService = Mvx.Resolve<IDisplayNameService>();
		private IMainThreadService mainThreadService = Mvx.Resolve<IMainThreadService>();
		private IDisplayStringService displayStringService = Mvx.Resolve<IDisplayStringService>();
		private IProgressDialogService progressDialogService = Mvx.Resolve<IProgressDialogService>();
		private Common.ExecutionEnvironment.IFileIO fileIO = Common.DI.RDI.Resolve<Common.ExecutionEnvironment.IFileIO>();
		/// <summary>
		/// 設定データ
		/// </summary>
		public FileActionSettingViewModel.SaveFTPActionSettingViewModel FileActionSettingContent { get; }
		/// <summary>
		/// タイトル
		/// </summary>
		public string Title => displayNameService.Get(ScanAction.SaveToFTP);
		private ScannedData scannedData;
		/// <summary>
		/// Replaced on each UploadFile call and read by CancelSelected, so the Cancel button acts
		/// on the most recently started upload.
		/// </summary>
		private System.Threading.CancellationTokenSource cancellationSource;
		/// <summary>
		/// Stays false when no IChangeDefaultService is registered.
		/// </summary>
		private bool shouldChangeDefaultFileName;

        /// <summary>
        /// 全設定を既定値に戻す
        /// </summary>
        public ElravoMvxCommand SetToDefaultCommand
		{
			// The FTP server setting is captured before the reset and written back afterwards, so
			// restoring defaults leaves the server connection details in place.
			get { return this.setToDefaultCommand ?? (this.setToDefaultCommand = new ElravoMvxCommand(() =>
			   {
				   LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceCommand);
				   Common.Descriptor.Element.FtpServerSetting ftpServerSetting = FileActionSettingContent.SettingContainer.FileActionSetting.FtpServerSetting;
				   FileActionSettingContent.SetToDefault(ScanMode.Normal);
				   FileActionSettingContent.FileSaveSettingViewModel.NameRule.ResetToDefault();
				   FileActionSettingContent.SettingContainer.UpdateFileActionSettingFTPServerSetting(ftpServerSetting);
				   // Raised last so bindings read the values after both the reset and the restored
				   // server setting.
				   FileActionSettingContent.FileSaveSettingViewModel.RaiseAllPropertiesChanged();
			   })); }
		}
		private ElravoMvxCommand setToDefaultCommand;

		/// <summary>
		/// 保存する
		/// </summary>
		public ElravoMvxCommand SaveCommand
		{
			get
			{
				// The can-execute predicate allows saving only while FileNameError is None, and it
				// is re-evaluated whenever FileNameErrorChanged fires.
				return this.saveCommand ?? (this.saveCommand = new ElravoMvxCommand(
					async () =>
					{
						// When UploadFile returns false, the command does nothing more here; any
						// error dialog is shown inside UploadFile.
						if (UploadFile())
						{
							// Order matters: the setting is finished, then copied into the current
							// device, and the device context is persisted before the success
							// message appears.
							FileActionSettingContent.FinishSetting();
							ApplicationService.Instance.DeviceManager.CurrentDevice.UpdateScanActionSetting(FileActionSettingContent.SettingContainer.FileActionSetting);
							await ApplicationService.Instance.DeviceManager.UpdateDeviceContextAsync(ApplicationService.Instance.DeviceManager.CurrentDevice);
							var listener = scanActionDialogService.GetListener();
							// The success dialog uses this object as its listener, so a button
							// press reaches MessageDialogButtonSelected, which dismisses it.
							mainThreadService.InvokeOnMainThreadSynchronously(() =>
							{
								var dialogService = Mvx.Resolve<IMessageDialogService>();
								var buttonFinish = new MessageDialogButton
								{
									Title = displayStringService.GetString("APP_OK_FUNCTION")
								};
								dialogService.Show(
									this,
									MessageDialogType.Confirm,
									displayStringService.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_TITLE"),
									displayStringService.GetString("SCN_SAVE_TRANSMISSION_SUCCEED_MESSAGE"),
									new List<MessageDialogButton>
									{
										buttonFinish
									});

								// The action is reported as finished right after Show, without
								// waiting for the user to press OK.
								listener.ActionFinished(scanActionDialogService);
							});
							return;
						}
					},
					() => FileActionSettingContent.FileSaveSettingViewModel.FileNameError == FileNameError.None));
			}
		}
		private ElravoMvxCommand saveCommand;

		/// <summary>
		/// 取消する
		/// </summary>
		public ElravoMvxCommand CancelCommand
		{
			get
			{
				return this.cancelCommand ?? (this.cancelCommand = new ElravoMvxCommand(
					() =>
					{
						this.settingCancel();
					}));
			}
		}
		private ElravoMvxCommand cancelCommand;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dialogService"></param>
		/// <param name="scannedData"></param>
		/// <param name="settingContainer"></param>
		public ScanToFTPDialogViewModel(
			IScanActionDialogService dialogService,
			ScannedData scannedData,
			FileActionSettingContainer settingContainer)
		{
			this.scanActionDialogService = dialogService;
			this.scannedData = scannedData;
			FileSaveSettingViewModel fileSaveSettingViewModel;
			if (Mvx.CanResolve<IChangeDefaultService>())
			{
				// Item1 says whether the default name changed and Item2 holds the new base name,
				// which is applied to every file type and to the base name using the container's
				// advanced-mode flag.
				var changedDefault = Mvx.Resolve<IChangeDefaultService>().GetChangedDefaultStandardFileNameForNormalScan(Common.Descriptor.Application.FileActionSetting.Types.FileActionType.SAVE_TO_FTP);
				shouldChangeDefaultFileName = changedDefault.Item1;
				if (shouldChangeDefaultFileName)
				{
					settingContainer?.UpdateFileSaveSettingBaseFileNameToAllFileType(changedDefault.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
					settingContainer?.UpdateFileSaveSettingBaseName(changedDefault.Item2, settingContainer.FileActionSetting.IsAdvancedMode);
				}
			}
			// Built from the possibly updated container and the current device's scan capability,
			// in normal scan mode.
			fileSaveSettingViewModel = new FileSaveSettingViewModel(scannedData, settingContainer, ApplicationService.Instance.DeviceManager.CurrentDevice.ScanCapability, true, ScanMode.Normal);
			this.FileActionSettingContent = new SaveFTPActionSettingViewModel(settingContainer, fileSaveSettingViewModel);
			this.FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged += this.FileSaveSettingViewModel_FileNameErrorChanged;
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~ScanToFTPDialogViewModel()
		{
			// Guards the case where construction failed before FileActionSettingContent was
			// assigned.
			if (this.FileActionSettingContent == null) return;
			this.FileActionSettingContent.FileSaveSettingViewModel.FileNameErrorChanged -= this.FileSaveSettingViewModel_FileNameErrorChanged;
		}

		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private void settingCancel()
		{
			this.scanActionDialogService.GetListener().ActionCanceled(this.scanActionDialogService);
		}

		private void FileSaveSettingViewModel_FileNameErrorChanged()
		{
			// Reading SaveCommand creates the command if it does not exist yet, then asks bound
			// controls to recheck the file-name condition.
			this.SaveCommand.RaiseCanExecuteChanged();
		}
		private bool UploadFile()
		{
			// The server setting, overwrite flag and name rule are read on the calling thread
			// before the background work starts.
			var ftpServerSetting = FileActionSettingContent.SettingContainer.FileActionSetting.FtpServerSetting;
			bool shouldOverwrite = FileActionSettingContent.SettingContainer.FileActionSetting.ShouldOverwrite;
			var filenamerule = FileActionSettingContent.SettingContainer.FileSaveSetting.FileNameRule;
			bool result = false;
			// The run checks its own local source, so a later call that replaces the field does
			// not change which token this upload observes.
			var cancellationSourceLocal = new System.Threading.CancellationTokenSource();
			cancellationSource = cancellationSourceLocal;
			// Keeps this file-exists code until the background task stores the provider's last
			// error after uploading.
			ElravoCoreErrorCode errorCode = ElravoCoreErrorCode.SaveFileToFTPServerErrorFileExist;
			// Runs on the thread pool and is not awaited here.
			System.Threading.Tasks.Task.Run(async () =>
			{
				try
				{
					string tempDirPath = await CreateTempDirectory().ConfigureAwait(false);
					// An async lambda stored as an Action, so callers do not wait for the deletion
					// to finish; failures are logged inside the lambda rather than thrown.
					Action tempDirDeleteAction = async () =>
					{
						try
						{
							if (await fileIO.DirectoryExists(tempDirPath).ConfigureAwait(false))
							{
								await fileIO.DeleteDirectory(tempDirPath, recursive: true).ConfigureAwait(false);
							}
						}
						catch (Exception e)
						{
							LogOutput.GetInstance().WriteAsync(LogOutput.Event.Exception, "Exception in tempDirDeleteAction", LogOutput.TypeCritical, objects: LogOutput.ObjectContainer(e)).ConfigureAwait(false);
						}
					};

					// CreateTempDirectory returns null when the folder could not be created; the
					// progress dialog is dismissed after a 200 ms delay and nothing is uploaded.
					if (tempDirPath == null)
					{
						mainThreadService.InvokeOnMainThreadSynchronously(async () =>
						{
							await Task.Delay(200);
							progressDialogService.Dismiss();
						});
						return;
					}
					// Same settings as the dialog, except that files are written into the
					// temporary folder.
					var param = this.CreateFileActionParam(tempDirPath);
					var saveResult = await FileActionSettingContent.FileSaveSettingViewModel.SaveToOutputDir(param);
					if (saveResult.Error != FileSystemError.None)
					{
						mainThreadService.InvokeOnMainThreadSynchronously(async () =>
						{
							await Task.Delay(200);
							progressDialogService.Dismiss();
						});
						tempDirDeleteAction();
						return;
					}

					// No dismiss here, because CancelSelected already dismissed the progress
					// dialog when it cancelled.
					if (cancellationSourceLocal.IsCancellationRequested)
					{
						tempDirDeleteAction();
						return;
					}

					mainThreadService.InvokeOnMainThreadSynchronously(() =>
					{
						progressDialogService.UpdateMessage(displayStringService.GetString("APP_UPLOADING"));
						// Starts the count at the first file, e.g. with 4 saved files the dialog
						// shows 25% and "1 / 4".
						UpdateProgressDialog(1, saveResult.Value.Count());
					});

					// Upload is abandoned, and the temporary folder removed, when the FTP server
					// setting is not complete.
					if (!FileActionSettingContent.FileSaveSettingViewModel.IsFTPServerSetCompleted)
					{
						mainThreadService.InvokeOnMainThreadSynchronously(async () =>
						{
							await Task.Delay(200);
							progressDialogService.Dismiss();
						});
						tempDirDeleteAction();
						return;
					}
					var ftpServiceProvider = new FTPServiceProvider(ftpServerSetting);
                    // The callback shows the next file: for (1, 4) it displays 50% and "2 / 4",
                    // while the final call (4, 4) is skipped because the count equals the total.
                    await ftpServiceProvider.UploadAsync(ftpServerSetting, shouldOverwrite, filenamerule, saveResult.Value, (currentNum, totalCount) =>
                    {
                        if (currentNum != totalCount)
                        {
                            mainThreadService.InvokeOnMainThreadSynchronously(() =>
                            {
                                UpdateProgressDialog(currentNum + 1, totalCount);
                            });
                        }
                    }, cancellationSourceLocal).ConfigureAwait(false);

					// The temporary folder is removed whether or not the upload succeeded.
					tempDirDeleteAction();
					errorCode = ftpServiceProvider.GetLastErrorInfo().ElravoCoreErrorCode;
					if (errorCode == ElravoCoreErrorCode.NoError)
					{
						// The macro scan count advances by the number of saved files only on
						// success.
						FileActionSettingContent.FileSaveSettingViewModel.UpdateScanTotalCountForMacro(param.FileSaveSetting.FileNameRule, saveResult.Value.Count());
					}
					mainThreadService.InvokeOnMainThreadSynchronously(async () =>
					{
						await Task.Delay(200);
						progressDialogService.Dismiss();
					});
				}
				catch (Exception e)
				{
					// Any exception from the steps above is logged as critical, and the task ends.
					await LogOutput.GetInstance().WriteAsync(LogOutput.Event.Error, "Exception scind in uploadFile.", LogOutput.TypeCritical, objects: LogOutput.ObjectContainer(e));
					return;
				}
			});
			// This object is the progress listener, so the dialog's cancel button calls
			// CancelSelected.
			progressDialogService.Show(this, displayStringService.GetString("APP_UPLOADING"), displayStringService.GetString("APP_CANCEL_FUNCTION"), displayStringService.GetString("APP_UPLOADING"), "");
			// NoError gives true; a cancelled run gives false silently; any other code is turned
			// into error info for the current device and shown on the main thread.
			if (errorCode == ElravoCoreErrorCode.NoError)
			{
				result = true;
			}
			else if (cancellationSourceLocal.IsCancellationRequested)
			{
				result = false;
			}
			else
			{
				var errorMessageService = Mvx.Resolve<IErrorMessageService>();
				var errorInfo = errorMessageService.GetSaveFileToFTPServerErrorInfo(errorCode, ApplicationService.Instance.CurrentDevice);
				var errorDialogManager = new ErrorDialogManager();
				InvokeOnMainThread(() => errorDialogManager.ShowError(errorInfo, null));
				result = false;
			}
			return result;
        }

        private async Task<string> CreateTempDirectory()
        {
            //出力先直下に一時ディレクトリを作る
            var path = Path.Combine(FileActionSettingContent.SettingContainer.FileSaveSetting.OutputDirectory, Path.GetRandomFileName());
            // Returns the new folder's path, which has a random name directly under the configured
            // output directory, or null if fileIO reports failure.
            var result = await fileIO.CreateDirectory(path).ConfigureAwait(false);
            return result ? path : null;
        }

		/// <summary>
		/// 一時ディレクトリに保存するようにパラメータを作成する
		/// </summary>
		/// <param name="outputDirPath">一時ディレクトリのパス</param>
		/// <returns></returns>
		private FileActionParam CreateFileActionParam(string outputDirPath)
		{
			// Takes the container's updated result, then rebuilds it through builders with only
			// the output directory replaced by the given path.
			var param = this.FileActionSettingContent.SettingContainer.GetUpdatedResult();
			var fileSaveSetting = param.FileSaveSetting.ToBuilder().SetOutputDirectory(outputDirPath).Build();
			return param.ToBuilder().SetFileSaveSetting(fileSaveSetting).Build();
		}

		/// <summary>
		/// 進捗状況を更新する
		/// </summary>
		/// <param name="currentNum"></param>
		/// <param name="totalCount"></param>
		private void UpdateProgressDialog(int currentNum, int totalCount)
		{
			// The percentage is truncated to an integer, e.g. 1 of 3 gives 33.
			progressDialogService.UpdateProgress((int)(((double)currentNum / (double)totalCount) * 100));
			progressDialogService.UpdateSubMessage($"{currentNum} / {totalCount}");
		}

		#region IProgressDialogListener実装

		/// <summary>
		/// ダイアログのCancelが押された
		/// </summary>
		public void CancelSelected()
		{
			// The null check covers a cancel before any upload has assigned a token source.
			cancellationSource?.Cancel();
			progressDialogService.Dismiss();
		}
		#endregion
		#region IMessageDialogListener実装
		/// <summary>
		/// ダイアログのFinishが押された
		/// </summary>
		public void FinishSelected()
		{
		}

		/// <summary>
		/// ダイアログのFinishTwoinOneが押された
		/// </summary>
		public void FinishTwoinoneSelected()
		{
		}

		/// <summary>
		/// ダイアログのNextScanTwoinOneが押された
		/// </summary>
		public void NextScanTwoinoneSelected()
		{
		}

		/// <summary>
		/// ダイアログのボタンが押された
		/// </summary>
		public void MessageDialogButtonSelected(IMessageDialogService dialogService, MessageDialogButton button)
		{
			// Any button on the message dialog only dismisses it, on the main thread.
			mainThreadService.InvokeOnMainThreadSynchronously(() => { dialogService.Dismiss(); });
		}
		#endregion
	}
}
